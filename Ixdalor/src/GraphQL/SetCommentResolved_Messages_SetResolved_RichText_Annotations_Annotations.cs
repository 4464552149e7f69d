/*
 * Records which inline styles apply to a piece of rich text in the set-resolved result. It holds
 * five independent flags, for bold, italic, strikethrough, underline and code, all fixed at
 * construction. Equality compares all five flags by value, and the hash is built from the same
 * flags. Two instances with identical styling are therefore interchangeable in equality checks and
 * hashed collections.
 */
using System.CodeDom.Compiler;
using System;
using StrawberryShake;
using StrawberryShake.Internal;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_Annotations_Annotations : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_Annotations_Annotations>, ISetCommentResolved_Messages_SetResolved_RichText_Annotations_Annotations
    {
        /// <summary>
        /// Any combination of the five flags is accepted, including all false for unstyled text.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_Annotations_Annotations(global::System.Boolean bold, global::System.Boolean italic, global::System.Boolean strikethrough, global::System.Boolean underline, global::System.Boolean code)
        {
            Bold = bold;
            Italic = italic;
            Strikethrough = strikethrough;
            Underline = underline;
            Code = code;
        }
        
        public global::System.Boolean Bold { get; }
        
        public global::System.Boolean Italic { get; }
        
        public global::System.Boolean Strikethrough { get; }
        
        public global::System.Boolean Underline { get; }
        
        public global::System.Boolean Code { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_RichText_Annotations_Annotations? other)
        {
            if (other is null)
            {
                return false;
            }
    
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }
    
            // Only the exact same runtime type can be equal, so a subclass with the same flags
            // never matches.
            if (other.GetType() != GetType())
            {
                return false;
            }
    
            // Each flag is boxed and compared by value, and all five must match; the chain stops
            // at the first difference.
            return global::System.Object.Equals(Bold, other.Bold) && global::System.Object.Equals(Italic, other.Italic) && global::System.Object.Equals(Strikethrough, other.Strikethrough) && global::System.Object.Equals(Underline, other.Underline) && global::System.Object.Equals(Code, other.Code);
        }
        
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
    
            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }
    
            if (obj.GetType() != GetType())
            {
                return false;
            }
    
            // The type check above guarantees that this cast succeeds before the typed overload
            // runs.
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_Annotations_Annotations) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Boolean.GetHashCode yields 1 for true and 0 for false, so each true flag XORs
                // 397 into the seed of 5. With only Bold set, the hash is 5 ^ 397 = 392. With Bold
                // and Italic set, the two 397s cancel and the hash is 5 again, the same as all
                // false, so only Equals separates those cases.
                int hash = 5;
                hash ^= 397 * Bold.GetHashCode();
                hash ^= 397 * Italic.GetHashCode();
                hash ^= 397 * Strikethrough.GetHashCode();
                hash ^= 397 * Underline.GetHashCode();
                hash ^= 397 * Code.GetHashCode();
                return hash;
            }
        }
    }
}

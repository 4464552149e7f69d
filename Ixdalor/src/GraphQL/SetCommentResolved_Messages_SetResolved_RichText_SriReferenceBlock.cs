/*
 * Represents a reference block in the set-resolved rich text. It carries an Sri string, a display
 * name and a file size, all fixed at construction. These three fields together define equality.
 * GetHashCode mixes the same three fields, so equal blocks hash alike.
 */
using System.CodeDom.Compiler;
using System;
using StrawberryShake;
using StrawberryShake.Internal;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_SriReferenceBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_SriReferenceBlock>, ISetCommentResolved_Messages_SetResolved_RichText_SriReferenceBlock
    {
        /// <summary>
        /// Sri and DisplayName must be non-null, because Equals and GetHashCode call methods on
        /// them without null checks.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_SriReferenceBlock(global::System.String sri, global::System.String displayName, global::System.Int64 fileSize)
        {
            Sri = sri;
            DisplayName = displayName;
            FileSize = fileSize;
        }
        
        public global::System.String Sri { get; }
        
        public global::System.String DisplayName { get; }
        
        public global::System.Int64 FileSize { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_RichText_SriReferenceBlock? other)
        {
            if (other is null)
            {
                return false;
            }
    
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }
    
            if (other.GetType() != GetType())
            {
                return false;
            }
    
            // Both strings are compared ordinally and case-sensitively, and FileSize is boxed and
            // compared by value. The chain stops at the first mismatch.
            return Sri.Equals(other.Sri) && DisplayName.Equals(other.DisplayName) && global::System.Object.Equals(FileSize, other.FileSize);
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
    
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_SriReferenceBlock) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                // Each field's hash is scaled by 397 and XORed into the seed of 5. Unchecked lets
                // 397 times a large string hash wrap instead of throwing.
                hash ^= 397 * Sri.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * FileSize.GetHashCode();
                return hash;
            }
        }
    }
}

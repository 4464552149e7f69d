/*
 * Holds one annotation set from the result of the set-resolved mutation as an immutable value: a
 * version number and a list of shapes. The constructor sets both, and both are exposed through
 * get-only properties. The two Equals overloads and GetHashCode give the type value semantics, so
 * instances built from the same data compare equal and hash alike. Equals(object) filters by exact
 * runtime type and then defers to the typed Equals. The typed Equals compares Version and then
 * passes the two Shapes lists to the library's sequence comparison.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System;
using System.Linq;
using StrawberryShake;
using StrawberryShake.Internal;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_Annotations_AnnotationSet : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_Annotations_AnnotationSet>, ISetCommentResolved_Messages_SetResolved_Annotations_AnnotationSet
    {
        /// <summary>
        /// The shapes list is stored by reference, not copied. It must be non-null, because
        /// GetHashCode enumerates it without a null check.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_Annotations_AnnotationSet(global::System.Int32 version, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> shapes)
        {
            Version = version;
            Shapes = shapes;
        }
        
        public global::System.Int32 Version { get; }
        
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> Shapes { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_Annotations_AnnotationSet? other)
        {
            if (other is null)
            {
                return false;
            }
    
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }
    
            // Requiring the exact runtime type means a derived instance never equals a base
            // instance, which keeps equality symmetric.
            if (other.GetType() != GetType())
            {
                return false;
            }
    
            // Version is boxed and compared by value. The Shapes comparison runs only when the
            // versions already match.
            return global::System.Object.Equals(Version, other.Version) && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Shapes, other.Shapes);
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
    
            return Equals((SetCommentResolved_Messages_SetResolved_Annotations_AnnotationSet) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                // Each value is multiplied by 397 and XORed into the seed of 5. With Version 1 and
                // no shapes, the hash is 5 ^ 397 = 392.
                hash ^= 397 * Version.GetHashCode();
                // Shapes are XORed in one at a time, so their order does not change the hash.
                // Lists that Equals accepts therefore always hash alike.
                foreach (var item_1 in Shapes)
                {
                    hash ^= 397 * item_1.GetHashCode();
                }
                return hash;
            }
        }
    }
}

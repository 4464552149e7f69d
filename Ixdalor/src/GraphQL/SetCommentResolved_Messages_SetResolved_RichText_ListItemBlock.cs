/*
 * Represents a list block in the set-resolved rich text. It holds an Ordered flag and the sequence
 * of its items, both fixed at construction. Two blocks are equal when the flag matches and the
 * item lists pass the library's sequence comparison. The hash combines the flag with each item's
 * hash, so equal blocks always hash alike.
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
    public partial class SetCommentResolved_Messages_SetResolved_RichText_ListItemBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_ListItemBlock>, ISetCommentResolved_Messages_SetResolved_RichText_ListItemBlock
    {
        /// <summary>
        /// The items list is kept by reference, not copied. It must be non-null because GetHashCode
        /// enumerates it; an empty list is accepted.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_ListItemBlock(global::System.Boolean ordered, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> items)
        {
            Ordered = ordered;
            Items = items;
        }
        
        public global::System.Boolean Ordered { get; }
        
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> Items { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_RichText_ListItemBlock? other)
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
    
            // Ordered is boxed and compared by value first, so the item lists are compared only
            // when the flags agree.
            return global::System.Object.Equals(Ordered, other.Ordered) && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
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
    
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_ListItemBlock) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Ordered.GetHashCode();
                // Items are XORed in one at a time, so their order does not affect the hash. With
                // Ordered true and no items, the hash is 5 ^ 397 = 392; with Ordered false, 397 *
                // 0 leaves it at 5.
                foreach (var item_1 in Items)
                {
                    hash ^= 397 * item_1.GetHashCode();
                }
                return hash;
            }
        }
    }
}

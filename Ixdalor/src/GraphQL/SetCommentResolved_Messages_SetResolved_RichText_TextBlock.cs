/*
 * Represents a run of text in the set-resolved rich text. It holds required content, an optional
 * link target and optional inline style annotations, all fixed at construction. Two blocks are
 * equal when the content matches and, for each optional part, both are missing or both are present
 * and equal. The hash skips missing optional parts so that it stays consistent with that rule.
 */
using System.CodeDom.Compiler;
using System;
using StrawberryShake;
using StrawberryShake.Internal;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_TextBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_TextBlock>, ISetCommentResolved_Messages_SetResolved_RichText_TextBlock
    {
        /// <summary>
        /// Content must be non-null, because Equals and GetHashCode use it without a check. Href
        /// and Annotations may be null for text with no link or styling.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_TextBlock(global::System.String content, global::System.String? href, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? annotations)
        {
            Content = content;
            Href = href;
            Annotations = annotations;
        }
        
        public global::System.String Content { get; }
        
        public global::System.String? Href { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations? Annotations { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_RichText_TextBlock? other)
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
    
            // Content is compared ordinally first. A null Href against a set one fails both
            // branches of its clause, so a link and no link are unequal, while two null Href
            // values are equal. Annotations follows the same rule, using the nested object's own
            // Equals.
            return Content.Equals(other.Content) && (Href is not null && other.Href is not null && Href.Equals(other.Href) || Href is null && other.Href is null) && (Annotations is not null && other.Annotations is not null && Annotations.Equals(other.Annotations) || Annotations is null && other.Annotations is null);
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
    
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_TextBlock) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Content.GetHashCode();
                // A null Href adds nothing to the hash, matching Equals, where two missing links
                // are equal.
                if (Href is not null)
                {
                    hash ^= 397 * Href.GetHashCode();
                }
                // A null Annotations likewise adds nothing, so a block with neither a link nor
                // annotations hashes from Content alone.
                if (Annotations is not null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
                return hash;
            }
        }
    }
}

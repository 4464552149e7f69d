/*
 * Represents a mention of a user inside the set-resolved rich text. It holds the mentioned user's
 * identifier plus an optional nested user object, both fixed at construction. Two mentions are
 * equal when they share the identifier and have either two missing user objects or two equal ones.
 * The hash includes the user object only when it is present, which matches that rule.
 */
using System.CodeDom.Compiler;
using System;
using StrawberryShake;
using StrawberryShake.Internal;
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class SetCommentResolved_Messages_SetResolved_RichText_MentionBlock : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_RichText_MentionBlock>, ISetCommentResolved_Messages_SetResolved_RichText_MentionBlock
    {
        /// <summary>
        /// UserId is always set. User may be null even though its declared type is not nullable,
        /// and both Equals and GetHashCode check for that case.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_RichText_MentionBlock(global::System.Guid userId, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User user)
        {
            UserId = userId;
            User = user;
        }
        
        public global::System.Guid UserId { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User User { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_RichText_MentionBlock? other)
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
    
            // UserId is checked first, so mentions with different identifiers are rejected before
            // the nested user objects are compared. A null User equals only another null User.
            return UserId.Equals(other.UserId) && (User is not null && other.User is not null && User.Equals(other.User) || User is null && other.User is null);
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
    
            return Equals((SetCommentResolved_Messages_SetResolved_RichText_MentionBlock) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * UserId.GetHashCode();
                // A missing User adds nothing, so the hash then depends on UserId alone.
                if (User is not null)
                {
                    hash ^= 397 * User.GetHashCode();
                }
                return hash;
            }
        }
    }
}

/*
 * Holds one message as returned by the set-resolved mutation, as an immutable value. It carries
 * identifiers, optional start and end times in milliseconds, creation, update and resolution
 * timestamps, nested creator, resolver and channel objects, annotations, and lists of rich-text
 * blocks and seen-by entries. Only the constructor sets values; every property is get-only. The
 * typed Equals compares every field and treats a nullable field as equal only when both sides are
 * missing or both hold equal values. GetHashCode folds the same fields together, skipping missing
 * ones, so equal messages always hash alike.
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
    public partial class SetCommentResolved_Messages_SetResolved_Message : global::System.IEquatable<SetCommentResolved_Messages_SetResolved_Message>, ISetCommentResolved_Messages_SetResolved_Message
    {
        /// <summary>
        /// Nested objects and lists are stored as passed, not copied. Creator, RichText and SeenBy
        /// must be non-null, because Equals and GetHashCode use them without null checks.
        /// ResolvedBy, Channel and Annotations may be null.
        /// </summary>
        public SetCommentResolved_Messages_SetResolved_Message(global::System.Guid id, global::System.Guid? parentId, global::System.Guid? channelId, global::System.Guid createdById, global::System.Int32? startTimeMs, global::System.Int32? endTimeMs, global::System.DateTimeOffset createdAt, global::System.DateTimeOffset updatedAt, global::System.DateTimeOffset? resolvedAt, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy resolvedBy, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator creator, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel channel, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> richText, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations annotations, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> seenBy)
        {
            Id = id;
            ParentId = parentId;
            ChannelId = channelId;
            CreatedById = createdById;
            StartTimeMs = startTimeMs;
            EndTimeMs = endTimeMs;
            CreatedAt = createdAt;
            UpdatedAt = updatedAt;
            ResolvedAt = resolvedAt;
            ResolvedBy = resolvedBy;
            Creator = creator;
            Channel = channel;
            RichText = richText;
            Annotations = annotations;
            SeenBy = seenBy;
        }
        
        public global::System.Guid Id { get; }
        
        public global::System.Guid? ParentId { get; }
        
        public global::System.Guid? ChannelId { get; }
        
        public global::System.Guid CreatedById { get; }
        
        /// <summary>
        /// The start and end offsets are independent and optional; neither is checked against the
        /// other here.
        /// </summary>
        public global::System.Int32? StartTimeMs { get; }
        
        public global::System.Int32? EndTimeMs { get; }
        
        public global::System.DateTimeOffset CreatedAt { get; }
        
        public global::System.DateTimeOffset UpdatedAt { get; }
        
        /// <summary>
        /// ResolvedAt and ResolvedBy are separate fields, and this type does not tie them together,
        /// so either may be set without the other.
        /// </summary>
        public global::System.DateTimeOffset? ResolvedAt { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy ResolvedBy { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator Creator { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel Channel { get; }
        
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> RichText { get; }
        
        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations Annotations { get; }
        
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> SeenBy { get; }
        // <summary>
        // Determines whether the specified object is equal to the current object.
        // </summary>
        public virtual bool Equals(global::Ixdalor.GraphQL.SetCommentResolved_Messages_SetResolved_Message? other)
        {
            if (other is null)
            {
                return false;
            }
    
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }
    
            // Only the exact same runtime type can be equal, so a derived instance with identical
            // fields is still rejected.
            if (other.GetType() != GetType())
            {
                return false;
            }
    
            // Fields are compared left to right, and the && chain stops at the first mismatch. For
            // a nullable field such as ParentId, two missing values count as equal. One missing
            // against a Guid is unequal, because it fails the HasValue test on one side and the
            // both-null test on the other. StartTimeMs and EndTimeMs reach the same result through
            // Object.Equals on the boxed values, where two nulls are equal. ResolvedBy, Channel
            // and Annotations follow the same both-null rule, while Creator is compared directly.
            return Id.Equals(other.Id) && (ParentId.HasValue && other.ParentId.HasValue && ParentId.Equals(other.ParentId) || !ParentId.HasValue && !other.ParentId.HasValue) && (ChannelId.HasValue && other.ChannelId.HasValue && ChannelId.Equals(other.ChannelId) || !ChannelId.HasValue && !other.ChannelId.HasValue) && CreatedById.Equals(other.CreatedById) && global::System.Object.Equals(StartTimeMs, other.StartTimeMs) && global::System.Object.Equals(EndTimeMs, other.EndTimeMs) && CreatedAt.Equals(other.CreatedAt) && UpdatedAt.Equals(other.UpdatedAt) && (ResolvedAt.HasValue && other.ResolvedAt.HasValue && ResolvedAt.Equals(other.ResolvedAt) || !ResolvedAt.HasValue && !other.ResolvedAt.HasValue) && (ResolvedBy is not null && other.ResolvedBy is not null && ResolvedBy.Equals(other.ResolvedBy) || ResolvedBy is null && other.ResolvedBy is null) && Creator.Equals(other.Creator) && (Channel is not null && other.Channel is not null && Channel.Equals(other.Channel) || Channel is null && other.Channel is null) && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(RichText, other.RichText) && (Annotations is not null && other.Annotations is not null && Annotations.Equals(other.Annotations) || Annotations is null && other.Annotations is null) && global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(SeenBy, other.SeenBy);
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
    
            // The runtime type matched just above, so this cast always succeeds.
            return Equals((SetCommentResolved_Messages_SetResolved_Message) obj);
        }
        
        // <summary>
        // Serves as the default hash function.
        // </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // The hash starts from a fixed seed of 5 and XORs in 397 times each field's hash.
                // Unchecked lets the multiplication wrap on overflow instead of throwing in a
                // checked build.
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                // A nullable value field contributes only when it holds a value. This matches
                // Equals, where two missing values are equal and must therefore hash alike.
                if (ParentId is not null)
                {
                    hash ^= 397 * ParentId.GetHashCode();
                }
                if (ChannelId is not null)
                {
                    hash ^= 397 * ChannelId.GetHashCode();
                }
                hash ^= 397 * CreatedById.GetHashCode();
                if (StartTimeMs is not null)
                {
                    hash ^= 397 * StartTimeMs.GetHashCode();
                }
                if (EndTimeMs is not null)
                {
                    hash ^= 397 * EndTimeMs.GetHashCode();
                }
                hash ^= 397 * CreatedAt.GetHashCode();
                hash ^= 397 * UpdatedAt.GetHashCode();
                if (ResolvedAt is not null)
                {
                    hash ^= 397 * ResolvedAt.GetHashCode();
                }
                if (ResolvedBy is not null)
                {
                    hash ^= 397 * ResolvedBy.GetHashCode();
                }
                // Creator is hashed without a null check, so it must always be set.
                hash ^= 397 * Creator.GetHashCode();
                if (Channel is not null)
                {
                    hash ^= 397 * Channel.GetHashCode();
                }
                // Rich-text items are XORed in one by one, so their order does not change the
                // hash, and equal lists give equal contributions.
                foreach (var item_4 in RichText)
                {
                    hash ^= 397 * item_4.GetHashCode();
                }
                if (Annotations is not null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
                // SeenBy is folded in the same way, and an empty list leaves the hash unchanged.
                foreach (var item_11 in SeenBy)
                {
                    hash ^= 397 * item_11.GetHashCode();
                }
                return hash;
            }
        }
    }
}

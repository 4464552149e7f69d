using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateComment_Messages_CreateComment_Message : global::System.IEquatable<CreateComment_Messages_CreateComment_Message>, ICreateComment_Messages_CreateComment_Message, ICreateComment_Messages_CreateComment, ICommentFields
    {
        public CreateComment_Messages_CreateComment_Message(global::System.Guid id, global::System.Guid? parentId, global::System.Guid? channelId, global::System.Guid createdById, global::System.Int32? startTimeMs, global::System.Int32? endTimeMs, global::System.DateTimeOffset createdAt, global::System.DateTimeOffset updatedAt, global::System.DateTimeOffset? resolvedAt, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy? resolvedBy, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator creator, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel? channel, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> richText, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations? annotations, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> seenBy)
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

        public global::System.Int32? StartTimeMs { get; }

        public global::System.Int32? EndTimeMs { get; }

        public global::System.DateTimeOffset CreatedAt { get; }

        public global::System.DateTimeOffset UpdatedAt { get; }

        public global::System.DateTimeOffset? ResolvedAt { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy? ResolvedBy { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator Creator { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel? Channel { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> RichText { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations? Annotations { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> SeenBy { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Message? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            return GetType() == other.GetType() &&
                Id.Equals(other.Id) &&
                ((ParentId is null && other.ParentId is null) || (ParentId is not null && ParentId.Equals(other.ParentId))) &&
                ((ChannelId is null && other.ChannelId is null) || (ChannelId is not null && ChannelId.Equals(other.ChannelId))) &&
                CreatedById.Equals(other.CreatedById) &&
                global::System.Object.Equals(StartTimeMs, other.StartTimeMs) &&
                global::System.Object.Equals(EndTimeMs, other.EndTimeMs) &&
                CreatedAt.Equals(other.CreatedAt) &&
                UpdatedAt.Equals(other.UpdatedAt) &&
                ((ResolvedAt is null && other.ResolvedAt is null) || (ResolvedAt is not null && ResolvedAt.Equals(other.ResolvedAt))) &&
                ((ResolvedBy is null && other.ResolvedBy is null) || (ResolvedBy is not null && ResolvedBy.Equals(other.ResolvedBy))) &&
                Creator.Equals(other.Creator) &&
                ((Channel is null && other.Channel is null) || (Channel is not null && Channel.Equals(other.Channel))) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(RichText, other.RichText) &&
                ((Annotations is null && other.Annotations is null) || (Annotations is not null && Annotations.Equals(other.Annotations))) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(SeenBy, other.SeenBy);
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == GetType() && Equals((global::Ixdalor.GraphQL.CreateComment_Messages_CreateComment_Message)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * Id.GetHashCode();
                if (ParentId is not null)
                {
                    hashCode ^= 397 * ParentId.GetHashCode();
                }
                if (ChannelId is not null)
                {
                    hashCode ^= 397 * ChannelId.GetHashCode();
                }
                hashCode ^= 397 * CreatedById.GetHashCode();
                if (StartTimeMs is not null)
                {
                    hashCode ^= 397 * StartTimeMs.GetHashCode();
                }
                if (EndTimeMs is not null)
                {
                    hashCode ^= 397 * EndTimeMs.GetHashCode();
                }
                hashCode ^= 397 * CreatedAt.GetHashCode();
                hashCode ^= 397 * UpdatedAt.GetHashCode();
                if (ResolvedAt is not null)
                {
                    hashCode ^= 397 * ResolvedAt.GetHashCode();
                }
                if (ResolvedBy is not null)
                {
                    hashCode ^= 397 * ResolvedBy.GetHashCode();
                }
                hashCode ^= 397 * Creator.GetHashCode();
                if (Channel is not null)
                {
                    hashCode ^= 397 * Channel.GetHashCode();
                }
                foreach (var item in RichText)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                if (Annotations is not null)
                {
                    hashCode ^= 397 * Annotations.GetHashCode();
                }
                foreach (var item in SeenBy)
                {
                    hashCode ^= 397 * item.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}

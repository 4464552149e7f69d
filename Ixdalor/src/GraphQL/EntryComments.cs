/*
 * Defines value objects for an entry's comment data: a folder entry with its id, SRI string,
 * optional hash state and comment threads, and a message carrying ids, timing, resolution, author,
 * channel, rich text, annotations, viewers and replies. Each type compares field by field, treats
 * two nulls in a nullable field as equal, and hands list fields to StrawberryShake's sequence
 * comparison. GetHashCode in both starts from 5 and XORs in 397 times each field's hash. It skips
 * null fields so that a field left null adds nothing to the hash.
 */
using Ixdalor.GraphQL;
using System;
using System.Collections.Generic;
using System.Linq;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;
using IOperationResult = StrawberryShake.IOperationResult;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// File or folder entry with comments
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_FolderEntry : global::System.IEquatable<EntryComments_Entry_FolderEntry>
        , IEntryComments_Entry_FolderEntry
    {
        /// <summary>
        /// Takes the values exactly as passed; Id, Sri and Comments are read without null checks by
        /// Equals and GetHashCode, so they need to be non-null, while hashState may be null.
        /// </summary>
        public EntryComments_Entry_FolderEntry(global::System.String id, global::System.String sri, global::System.Nullable<Ixdalor.GraphQL.FileHashState> hashState, global::System.Collections.Generic.IReadOnlyList<IEntryComments_Entry_Comments> comments)
        {
            Id = id;
            Sri = sri;
            HashState = hashState;
            Comments = comments;
        }

        public global::System.String Id { get; }

        public global::System.String Sri { get; }

        public global::System.Nullable<Ixdalor.GraphQL.FileHashState> HashState { get; }

        /// <summary>
        /// Comment threads on this entry
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<IEntryComments_Entry_Comments> Comments { get; }

        /// <summary>
        /// Returns true only when the exact runtime types match and every field agrees; the
        /// reference check short-circuits comparing an instance with itself.
        /// </summary>
        public virtual global::System.Boolean Equals(EntryComments_Entry_FolderEntry other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // The && chain stops at the first mismatch, so the string checks run before the
            // comment list is walked; HashState matches when both are null or both hold the same
            // value.
            if (Id.Equals(other.Id) &&
                Sri.Equals(other.Sri) &&
                ((HashState is null && other.HashState is null) || (HashState is not null && HashState.Equals(other.HashState))) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Comments, other.Comments))
            {
                return true;
            }

            return false;
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast cannot fail because the runtime type was just checked to equal this
            // instance's type.
            return Equals((EntryComments_Entry_FolderEntry)obj);
        }

        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Sri.GetHashCode();
                // A null HashState contributes nothing, in line with Equals, where two null hash
                // states count as equal.
                if (HashState != null)
                {
                    hash ^= 397 * HashState.GetHashCode();
                }

                // Each comment thread's hash is mixed in as 397 times its value, with unchecked
                // arithmetic letting the product wrap around the int range.
                foreach (var item in Comments)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }

    /// <summary>
    /// Root message in a thread, with its replies
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_Message : global::System.IEquatable<EntryComments_Entry_Comments_Message_Message>
        , IEntryComments_Entry_Comments_Message_Message
    {
        /// <summary>
        /// Stores each argument unchanged; parentId, channelId, the timing values, resolvedAt,
        /// resolvedBy, channel and annotations may be null, but creator and the richText, seenBy
        /// and replies lists are used without null checks in Equals and GetHashCode.
        /// </summary>
        public EntryComments_Entry_Comments_Message_Message(global::System.Guid id, global::System.Nullable<global::System.Guid> parentId, global::System.Nullable<global::System.Guid> channelId, global::System.Guid createdById, global::System.Nullable<global::System.Int32> startTimeMs, global::System.Nullable<global::System.Int32> endTimeMs, global::System.DateTimeOffset createdAt, global::System.DateTimeOffset updatedAt, global::System.Nullable<global::System.DateTimeOffset> resolvedAt, Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy resolvedBy, Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator creator, Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel channel, global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> richText, Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations annotations, global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> seenBy, global::System.Collections.Generic.IReadOnlyList<IEntryComments_Entry_Comments_Message_Replies> replies)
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
            Replies = replies;
        }

        public global::System.Guid Id { get; }

        /// <summary>
        /// Parent ID for threaded messages (null if this is a root message)
        /// </summary>
        public global::System.Nullable<global::System.Guid> ParentId { get; }

        public global::System.Nullable<global::System.Guid> ChannelId { get; }

        public global::System.Guid CreatedById { get; }

        public global::System.Nullable<global::System.Int32> StartTimeMs { get; }

        public global::System.Nullable<global::System.Int32> EndTimeMs { get; }

        /// <summary>
        /// Timestamp when this message was created
        /// </summary>
        public global::System.DateTimeOffset CreatedAt { get; }

        public global::System.DateTimeOffset UpdatedAt { get; }

        public global::System.Nullable<global::System.DateTimeOffset> ResolvedAt { get; }

        public Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy ResolvedBy { get; }

        public Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator Creator { get; }

        public Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel Channel { get; }

        public global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> RichText { get; }

        public Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations Annotations { get; }

        public global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> SeenBy { get; }

        public global::System.Collections.Generic.IReadOnlyList<IEntryComments_Entry_Comments_Message_Replies> Replies { get; }

        /// <summary>
        /// Compares Id first and returns false at once when the ids differ; only then does it walk
        /// the remaining fields in declaration order, returning false at the first that differs.
        /// </summary>
        public virtual global::System.Boolean Equals(EntryComments_Entry_Comments_Message_Message other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Guid equality is by value, so two distinct objects carrying the same Id pass this
            // test.
            if (Id.Equals(other.Id))
            {
                // Each empty branch stands for a match and lets control fall to the next field;
                // the else covers one side null with the other set, or two different values.
                if (ParentId is null && other.ParentId is null)
                {
                }
                else if (ParentId is not null && ParentId.Equals(other.ParentId))
                {
                }
                else
                {
                    return false;
                }

                if (ChannelId is null && other.ChannelId is null)
                {
                }
                else if (ChannelId is not null && ChannelId.Equals(other.ChannelId))
                {
                }
                else
                {
                    return false;
                }

                // StartTimeMs and EndTimeMs use the lifted == on int?, which is true for two nulls
                // and false when only one side has a value, so they need no separate null branch;
                // for example 1500 against null gives false.
                if (CreatedById.Equals(other.CreatedById) &&
                    StartTimeMs == other.StartTimeMs &&
                    EndTimeMs == other.EndTimeMs &&
                    CreatedAt.Equals(other.CreatedAt) &&
                    UpdatedAt.Equals(other.UpdatedAt))
                {
                }
                else
                {
                    return false;
                }

                if (ResolvedAt is null && other.ResolvedAt is null)
                {
                }
                else if (ResolvedAt is not null && ResolvedAt.Equals(other.ResolvedAt))
                {
                }
                else
                {
                    return false;
                }

                // ResolvedBy, Channel and Annotations follow the same null-or-Equals pattern and
                // defer to the member type's own Equals when set.
                if (ResolvedBy is null && other.ResolvedBy is null)
                {
                }
                else if (ResolvedBy is not null && ResolvedBy.Equals(other.ResolvedBy))
                {
                }
                else
                {
                    return false;
                }

                // Creator has no null branch, so it must be set on this instance, or the call
                // throws.
                if (Creator.Equals(other.Creator))
                {
                }
                else
                {
                    return false;
                }

                if (Channel is null && other.Channel is null)
                {
                }
                else if (Channel is not null && Channel.Equals(other.Channel))
                {
                }
                else
                {
                    return false;
                }

                // RichText and SeenBy are compared as whole sequences by the StrawberryShake
                // helper, element against element.
                if (StrawberryShake.Internal.ComparisonHelper.SequenceEqual(RichText, other.RichText))
                {
                }
                else
                {
                    return false;
                }

                if (Annotations is null && other.Annotations is null)
                {
                }
                else if (Annotations is not null && Annotations.Equals(other.Annotations))
                {
                }
                else
                {
                    return false;
                }

                if (StrawberryShake.Internal.ComparisonHelper.SequenceEqual(SeenBy, other.SeenBy))
                {
                }
                else
                {
                    return false;
                }

                // Replies comes last, so its sequence comparison decides the result once every
                // other field has matched.
                return StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Replies, other.Replies);
            }

            return false;
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_Message)obj);
        }

        /// <summary>
        /// Uses the same seed of 5 and the same XOR of 397 times each field hash as the folder
        /// entry, covering every field that Equals compares.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                if (ParentId != null)
                {
                    hash ^= 397 * ParentId.GetHashCode();
                }

                if (ChannelId != null)
                {
                    hash ^= 397 * ChannelId.GetHashCode();
                }

                hash ^= 397 * CreatedById.GetHashCode();
                // StartTimeMs and EndTimeMs add to the hash only when set, in line with the ==
                // comparison in Equals, which treats two nulls as equal.
                if (StartTimeMs != null)
                {
                    hash ^= 397 * StartTimeMs.GetHashCode();
                }

                if (EndTimeMs != null)
                {
                    hash ^= 397 * EndTimeMs.GetHashCode();
                }

                hash ^= 397 * CreatedAt.GetHashCode();
                hash ^= 397 * UpdatedAt.GetHashCode();
                if (ResolvedAt != null)
                {
                    hash ^= 397 * ResolvedAt.GetHashCode();
                }

                if (ResolvedBy != null)
                {
                    hash ^= 397 * ResolvedBy.GetHashCode();
                }

                // Creator is hashed without a null check, matching Equals, which requires it to be
                // non-null.
                hash ^= 397 * Creator.GetHashCode();
                if (Channel != null)
                {
                    hash ^= 397 * Channel.GetHashCode();
                }

                foreach (var item in RichText)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                if (Annotations != null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }

                foreach (var item in SeenBy)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                // Each reply's hash is folded in; with no rich text, no seen-by entries and no
                // replies, these loops leave the hash unchanged.
                foreach (var item in Replies)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }
}

/*
 * Holds immutable result objects for comment messages: text runs with an optional link and
 * formatting flags, attachments, lists, user mentions, Sri references, annotation sets and reply
 * messages. Each class takes all its values through the constructor and exposes them as get-only
 * properties, so an instance cannot change after it is built. Equality follows one pattern in
 * every class: a typed Equals that checks for null, the same reference and the exact runtime type
 * before comparing fields, and an object Equals that repeats those guards and then delegates.
 * GetHashCode starts at 5 and XORs in 397 times each field's hash, skipping null optional fields.
 * No state is shared between instances and no call order is required.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Ixdalor.GraphQL;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// One run of text inside a comment's rich text, with an optional Href and an optional
    /// Annotations object; Content is the only member treated as required by Equals and
    /// GetHashCode.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_RichText_TextBlock
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_TextBlock>
        , IEntryComments_Entry_Comments_Message_RichText_TextBlock
    {
        /// <summary>
        /// Stores the three arguments exactly as passed, without validation; a null Content is
        /// accepted here but makes Equals and GetHashCode throw later.
        /// </summary>
        public EntryComments_Entry_Comments_Message_RichText_TextBlock(global::System.String content, global::System.String href, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations annotations)
        {
            Content = content;
            Href = href;
            Annotations = annotations;
        }

        public global::System.String Content { get; }

        public global::System.String Href { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations Annotations { get; }

        /// <summary>
        /// Checks run from cheapest to most specific: null, then identity, then exact type, then
        /// the field values.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_RichText_TextBlock? other)
        {
            if (other == null)
            {
                return false;
            }

            // The same instance is always equal to itself, so field comparison is skipped.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the exact same runtime type, so an instance of a derived class never equals
            // an instance of this class; this keeps a.Equals(b) and b.Equals(a) in agreement.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Content is dereferenced without a null check, so this comparison assumes a non-null
            // Content; string Equals compares ordinally and is case-sensitive.
            if (Content.Equals(other.Content))
            {
                // Each optional member is equal when both sides are null or when this side is
                // non-null and equal to the other; for example, Href null against "x" fails the
                // first test, and the second test is skipped because this side is null.
                if (((Href == null && other.Href == null) || (Href != null && Href.Equals(other.Href))) &&
                    ((Annotations == null && other.Annotations == null) || (Annotations != null && Annotations.Equals(other.Annotations))))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Guards against non-matching objects before casting, so the cast below cannot throw.
        /// </summary>
        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Cast is safe because the runtime types were just found to be identical.
            return Equals((EntryComments_Entry_Comments_Message_RichText_TextBlock)obj);
        }

        /// <summary>
        /// XOR is order-independent, so the fields could be combined in any order with the same
        /// result; equal objects always get equal hashes because the same fields and the same null
        /// rules are used as in Equals.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            // Lets 397 times a large hash wrap around instead of throwing an overflow exception.
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Content.GetHashCode();
                // A null Href adds nothing, matching Equals, where two null Hrefs are equal; both
                // such objects therefore keep the same hash.
                if (Href != null)
                {
                    hash ^= 397 * Href.GetHashCode();
                }
                if (Annotations != null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
                return hash;
            }
        }
    }

    /// <summary>
    /// Describes a file attached to a comment by Id, name, type, size in bytes and S3Key; every
    /// field takes part in equality.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_RichText_AttachmentBlock
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_AttachmentBlock>
        , IEntryComments_Entry_Comments_Message_RichText_AttachmentBlock
    {
        /// <summary>
        /// Assigns the five values as given; none of them is checked here.
        /// </summary>
        public EntryComments_Entry_Comments_Message_RichText_AttachmentBlock(global::System.Guid id, global::System.String filename, global::System.String filetype, global::System.Int64 sizeBytes, global::System.String s3Key)
        {
            Id = id;
            Filename = filename;
            Filetype = filetype;
            SizeBytes = sizeBytes;
            S3Key = s3Key;
        }

        public global::System.Guid Id { get; }

        public global::System.String Filename { get; }

        public global::System.String Filetype { get; }

        /// <summary>
        /// Size is kept as a 64-bit count, so values above 2 GB fit without overflow.
        /// </summary>
        public global::System.Int64 SizeBytes { get; }

        public global::System.String S3Key { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_RichText_AttachmentBlock? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // The && chain stops at the first difference; Filename, Filetype and S3Key are
            // dereferenced directly, so both objects must have non-null strings in those fields or
            // a NullReferenceException is thrown.
            return Id.Equals(other.Id) &&
                Filename.Equals(other.Filename) &&
                Filetype.Equals(other.Filetype) &&
                SizeBytes.Equals(other.SizeBytes) &&
                S3Key.Equals(other.S3Key);
        }

        /// <summary>
        /// Same guard sequence as the typed overload, then delegates to it.
        /// </summary>
        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_RichText_AttachmentBlock)obj);
        }

        /// <summary>
        /// Every field is hashed unconditionally, so the same non-null precondition as Equals
        /// applies here.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Filename.GetHashCode();
                hash ^= 397 * Filetype.GetHashCode();
                hash ^= 397 * SizeBytes.GetHashCode();
                hash ^= 397 * S3Key.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// A list inside rich text; Ordered distinguishes numbered from bulleted lists, and Items holds
    /// the entries as state-layer interfaces.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_RichText_ListItemBlock
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_ListItemBlock>
        , IEntryComments_Entry_Comments_Message_RichText_ListItemBlock
    {
        /// <summary>
        /// The Items list reference is stored as passed, not copied, so the instance sees whatever
        /// that list object contains.
        /// </summary>
        public EntryComments_Entry_Comments_Message_RichText_ListItemBlock(global::System.Boolean ordered, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> items)
        {
            Ordered = ordered;
            Items = items;
        }

        public global::System.Boolean Ordered { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> Items { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_RichText_ListItemBlock? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Ordered is compared first because it is cheapest; the lists are then compared
            // through ComparisonHelper.SequenceEqual.
            return Ordered.Equals(other.Ordered) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_RichText_ListItemBlock)obj);
        }

        /// <summary>
        /// For an empty Items list the hash depends only on Ordered: false gives 5, and true gives
        /// 5 ^ 397, which is 392.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Ordered.GetHashCode();
                // foreach dereferences Items, so hashing requires a non-null list even where
                // SequenceEqual might accept null.
                foreach (var item in Items)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }

    /// <summary>
    /// A reference to a user inside rich text, by UserId plus an optional User object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_RichText_MentionBlock
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_MentionBlock>
        , IEntryComments_Entry_Comments_Message_RichText_MentionBlock
    {
        /// <summary>
        /// Stores the Guid and the User object without checks; User may be null.
        /// </summary>
        public EntryComments_Entry_Comments_Message_RichText_MentionBlock(global::System.Guid userId, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User user)
        {
            UserId = userId;
            User = user;
        }

        public global::System.Guid UserId { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User User { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_RichText_MentionBlock? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // UserId is a value type and is compared directly; User uses the both-null-or-equal
            // rule, so two mentions with the same UserId and no User object are equal.
            return UserId.Equals(other.UserId) &&
                ((User == null && other.User == null) || (User != null && User.Equals(other.User)));
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_RichText_MentionBlock)obj);
        }

        /// <summary>
        /// The User hash is mixed in only when present, matching the null handling in Equals.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * UserId.GetHashCode();
                if (User != null)
                {
                    hash ^= 397 * User.GetHashCode();
                }
                return hash;
            }
        }
    }

    /// <summary>
    /// A rich-text block that refers to content by its Sri string, with a display name and a size.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_RichText_SriReferenceBlock
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_SriReferenceBlock>
        , IEntryComments_Entry_Comments_Message_RichText_SriReferenceBlock
    {
        /// <summary>
        /// Assigns the three values directly; the two strings are later used without null checks.
        /// </summary>
        public EntryComments_Entry_Comments_Message_RichText_SriReferenceBlock(global::System.String sri, global::System.String displayName, global::System.Int64 fileSize)
        {
            Sri = sri;
            DisplayName = displayName;
            FileSize = fileSize;
        }

        public global::System.String Sri { get; }

        public global::System.String DisplayName { get; }

        public global::System.Int64 FileSize { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_RichText_SriReferenceBlock? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Sri and DisplayName are dereferenced here, so both must be non-null; FileSize is
            // compared as a 64-bit value.
            return Sri.Equals(other.Sri) &&
                DisplayName.Equals(other.DisplayName) &&
                FileSize.Equals(other.FileSize);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_RichText_SriReferenceBlock)obj);
        }

        /// <summary>
        /// All three fields are always hashed, so a null Sri or DisplayName throws here as well.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Sri.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * FileSize.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// Groups annotation shapes under a Version number; two sets are equal only when both the
    /// version and the shapes list match.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_Annotations_AnnotationSet
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_Annotations_AnnotationSet>
        , IEntryComments_Entry_Comments_Message_Annotations_AnnotationSet
    {
        /// <summary>
        /// Keeps the Shapes list reference as passed; it is not copied.
        /// </summary>
        public EntryComments_Entry_Comments_Message_Annotations_AnnotationSet(global::System.Int32 version, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> shapes)
        {
            Version = version;
            Shapes = shapes;
        }

        public global::System.Int32 Version { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> Shapes { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_Annotations_AnnotationSet? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Version is compared before the shapes so that a version mismatch returns without
            // walking the list.
            return Version.Equals(other.Version) &&
                StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Shapes, other.Shapes);
        }

        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_Annotations_AnnotationSet)obj);
        }

        /// <summary>
        /// Starts from 5, mixes in Version, then every shape; with Version 0 and no shapes the
        /// result is 5, because 0.GetHashCode() is 0 and 397 * 0 is 0.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Version.GetHashCode();
                // Requires a non-null Shapes list, because foreach dereferences it.
                foreach (var item in Shapes)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }

    /// <summary>
    /// A full reply message: its identifiers, optional time range, timestamps, resolution state,
    /// creator, channel, rich text content, annotations and the list of who has seen it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_Replies_Message
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_Replies_Message>
        , IEntryComments_Entry_Comments_Message_Replies_Message
    {
        /// <summary>
        /// Assigns all fifteen values as passed; nullable parameters may be null, and the two lists
        /// are stored by reference.
        /// </summary>
        public EntryComments_Entry_Comments_Message_Replies_Message(global::System.Guid id, global::System.Guid? parentId, global::System.Guid? channelId, global::System.Guid createdById, global::System.Int32? startTimeMs, global::System.Int32? endTimeMs, global::System.DateTimeOffset createdAt, global::System.DateTimeOffset updatedAt, global::System.DateTimeOffset? resolvedAt, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy resolvedBy, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator creator, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel channel, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> richText, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations annotations, global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> seenBy)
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

        /// <summary>
        /// ParentId and ChannelId are nullable; the equality and hash code below treat two missing
        /// values as equal.
        /// </summary>
        public global::System.Guid? ParentId { get; }

        public global::System.Guid? ChannelId { get; }

        public global::System.Guid CreatedById { get; }

        /// <summary>
        /// StartTimeMs and EndTimeMs are nullable int millisecond values; either may be absent
        /// independently of the other.
        /// </summary>
        public global::System.Int32? StartTimeMs { get; }

        public global::System.Int32? EndTimeMs { get; }

        public global::System.DateTimeOffset CreatedAt { get; }

        public global::System.DateTimeOffset UpdatedAt { get; }

        /// <summary>
        /// ResolvedAt is nullable, and ResolvedBy is a separate reference that may also be null;
        /// Equals and GetHashCode handle each on its own.
        /// </summary>
        public global::System.DateTimeOffset? ResolvedAt { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy ResolvedBy { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator Creator { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel Channel { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> RichText { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations Annotations { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> SeenBy { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_Replies_Message? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Id is compared first so that messages with different ids are rejected before the
            // long field comparison.
            if (Id.Equals(other.Id))
            {
                // Nullable Guids and dates use the both-null-or-equal rule; the nullable ints are
                // compared with Nullable Equals directly, which also treats two nulls as equal;
                // CreatedById, CreatedAt and UpdatedAt are value types and are always compared.
                if (((ParentId == null && other.ParentId == null) || (ParentId != null && ParentId.Equals(other.ParentId))) &&
                    ((ChannelId == null && other.ChannelId == null) || (ChannelId != null && ChannelId.Equals(other.ChannelId))) &&
                    CreatedById.Equals(other.CreatedById) &&
                    StartTimeMs.Equals(other.StartTimeMs) &&
                    EndTimeMs.Equals(other.EndTimeMs) &&
                    CreatedAt.Equals(other.CreatedAt) &&
                    UpdatedAt.Equals(other.UpdatedAt) &&
                    ((ResolvedAt == null && other.ResolvedAt == null) || (ResolvedAt != null && ResolvedAt.Equals(other.ResolvedAt))) &&
                    ((ResolvedBy == null && other.ResolvedBy == null) || (ResolvedBy != null && ResolvedBy.Equals(other.ResolvedBy))) &&
                    Creator.Equals(other.Creator) &&
                    ((Channel == null && other.Channel == null) || (Channel != null && Channel.Equals(other.Channel))) &&
                    StrawberryShake.Internal.ComparisonHelper.SequenceEqual(RichText, other.RichText) &&
                    ((Annotations == null && other.Annotations == null) || (Annotations != null && Annotations.Equals(other.Annotations))) &&
                    StrawberryShake.Internal.ComparisonHelper.SequenceEqual(SeenBy, other.SeenBy))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies the shared null, identity and exact-type guards, then casts and delegates to the
        /// typed overload.
        /// </summary>
        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_Replies_Message)obj);
        }

        /// <summary>
        /// Follows the same field order and null rules as Equals, so messages that compare equal
        /// always produce the same hash.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Id.GetHashCode();
                // Optional fields contribute only when present; for example, a message with no
                // ParentId and one with no ChannelId but otherwise identical values get the same
                // hash, which is allowed because equal hashes do not imply equality.
                if (ParentId != null)
                {
                    hash ^= 397 * ParentId.GetHashCode();
                }
                if (ChannelId != null)
                {
                    hash ^= 397 * ChannelId.GetHashCode();
                }
                hash ^= 397 * CreatedById.GetHashCode();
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
                // Creator is hashed unconditionally, so a null Creator throws here.
                hash ^= 397 * Creator.GetHashCode();
                if (Channel != null)
                {
                    hash ^= 397 * Channel.GetHashCode();
                }
                // foreach requires RichText to be non-null; each element's own GetHashCode is
                // mixed in.
                foreach (var item in RichText)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                if (Annotations != null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
                // SeenBy must also be non-null for hashing; an empty list adds nothing to the
                // hash.
                foreach (var item in SeenBy)
                {
                    hash ^= 397 * item.GetHashCode();
                }

                return hash;
            }
        }
    }

    /// <summary>
    /// Five formatting flags for a text run; every flag takes part in equality and hashing.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_RichText_Annotations_Annotations
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_Annotations_Annotations>
        , IEntryComments_Entry_Comments_Message_RichText_Annotations_Annotations
    {
        /// <summary>
        /// Stores the five booleans exactly as given.
        /// </summary>
        public EntryComments_Entry_Comments_Message_RichText_Annotations_Annotations(global::System.Boolean bold, global::System.Boolean italic, global::System.Boolean strikethrough, global::System.Boolean underline, global::System.Boolean code)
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

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_RichText_Annotations_Annotations? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Compares the flags in declaration order and stops at the first difference.
            return Bold.Equals(other.Bold) &&
                Italic.Equals(other.Italic) &&
                Strikethrough.Equals(other.Strikethrough) &&
                Underline.Equals(other.Underline) &&
                Code.Equals(other.Code);
        }

        /// <summary>
        /// Shared guard sequence before delegating to the typed overload.
        /// </summary>
        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_RichText_Annotations_Annotations)obj);
        }

        /// <summary>
        /// Boolean GetHashCode is 1 for true and 0 for false, so all flags false gives 5, and only
        /// Bold true gives 5 ^ 397, which is 392.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Bold.GetHashCode();
                hash ^= 397 * Italic.GetHashCode();
                hash ^= 397 * Strikethrough.GetHashCode();
                hash ^= 397 * Underline.GetHashCode();
                hash ^= 397 * Code.GetHashCode();
                return hash;
            }
        }
    }

    /// <summary>
    /// A text run that appears as an entry inside a list; its fields, equality and hashing match
    /// the top-level text block.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryComments_Entry_Comments_Message_RichText_Items_TextBlock
        : global::System.IEquatable<EntryComments_Entry_Comments_Message_RichText_Items_TextBlock>
        , IEntryComments_Entry_Comments_Message_RichText_Items_TextBlock
    {
        /// <summary>
        /// Assigns Content, Href and Annotations without checks; Content must be non-null for the
        /// later comparisons.
        /// </summary>
        public EntryComments_Entry_Comments_Message_RichText_Items_TextBlock(global::System.String content, global::System.String href, global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations annotations)
        {
            Content = content;
            Href = href;
            Annotations = annotations;
        }

        public global::System.String Content { get; }

        public global::System.String Href { get; }

        public global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_Annotations Annotations { get; }

        /// <summary>
        /// Same check order as the other typed Equals methods: null, identity, exact type, then
        /// fields.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.EntryComments_Entry_Comments_Message_RichText_Items_TextBlock? other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Content must be non-null here; Href and Annotations are optional and are compared
            // only after Content matches.
            if (Content.Equals(other.Content))
            {
                if (((Href == null && other.Href == null) || (Href != null && Href.Equals(other.Href))) &&
                    ((Annotations == null && other.Annotations == null) || (Annotations != null && Annotations.Equals(other.Annotations))))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Guards and then casts, so the cast cannot fail.
        /// </summary>
        public override global::System.Boolean Equals(System.Object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((EntryComments_Entry_Comments_Message_RichText_Items_TextBlock)obj);
        }

        /// <summary>
        /// Hash starts at 5; Content is required, and the two optional members contribute only when
        /// non-null.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                global::System.Int32 hash = 5;
                hash ^= 397 * Content.GetHashCode();
                
                // Skipping a null Href keeps the hash in step with Equals, where two null Hrefs
                // count as equal.
                if (Href != null)
                {
                    hash ^= 397 * Href.GetHashCode();
                }
                if (Annotations != null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
                return hash;
            }
        }
    }
}

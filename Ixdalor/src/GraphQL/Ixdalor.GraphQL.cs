using StrawberryShake;
using System;
using System.Text.Json;
using System.CodeDom.Compiler;
using StrawberryShake.Serialization;
using StrawberryShake.Internal;
using global::System.Runtime.CompilerServices;
using global::System.Threading.Tasks;
using global::System.Collections.Generic;
using global::System.Threading;
using global::System.Linq;

#nullable enable

#pragma warning disable

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_Message
        : System.IEquatable<UpdateComment_Messages_Update_Message>
        , IUpdateComment_Messages_Update_Message
    {
        public UpdateComment_Messages_Update_Message(
            System.Guid id,
            System.Guid? parentId,
            System.Guid? channelId,
            System.Guid createdById,
            int? startTimeMs,
            int? endTimeMs,
            System.DateTimeOffset createdAt,
            System.DateTimeOffset updatedAt,
            System.DateTimeOffset? resolvedAt,
            ICreateComment_Messages_CreateComment_ResolvedBy? resolvedBy,
            ICreateComment_Messages_CreateComment_Creator creator,
            ICreateComment_Messages_CreateComment_Channel? channel,
            IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> richText,
            ICreateComment_Messages_CreateComment_Annotations? annotations,
            IReadOnlyList<ICreateComment_Messages_CreateComment_SeenBy> seenBy)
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

        public System.Guid Id { get; }

        public System.Guid? ParentId { get; }

        public System.Guid? ChannelId { get; }

        public System.Guid CreatedById { get; }

        public int? StartTimeMs { get; }

        public int? EndTimeMs { get; }

        public System.DateTimeOffset CreatedAt { get; }

        public System.DateTimeOffset UpdatedAt { get; }

        public System.DateTimeOffset? ResolvedAt { get; }

        public ICreateComment_Messages_CreateComment_ResolvedBy? ResolvedBy { get; }

        public ICreateComment_Messages_CreateComment_Creator Creator { get; }

        public ICreateComment_Messages_CreateComment_Channel? Channel { get; }

        public IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> RichText { get; }

        public ICreateComment_Messages_CreateComment_Annotations? Annotations { get; }

        public IReadOnlyList<ICreateComment_Messages_CreateComment_SeenBy> SeenBy { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_Message? other)
        {
            if (other is null)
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

            return Id.Equals(other.Id)
                && (ParentId.HasValue && other.ParentId.HasValue
                    ? ParentId.Equals(other.ParentId)
                    : !ParentId.HasValue && !other.ParentId.HasValue)
                && (ChannelId.HasValue && other.ChannelId.HasValue
                    ? ChannelId.Equals(other.ChannelId)
                    : !ChannelId.HasValue && !other.ChannelId.HasValue)
                && CreatedById.Equals(other.CreatedById)
                && StartTimeMs.Equals(other.StartTimeMs)
                && EndTimeMs.Equals(other.EndTimeMs)
                && CreatedAt.Equals(other.CreatedAt)
                && UpdatedAt.Equals(other.UpdatedAt)
                && (ResolvedAt.HasValue && other.ResolvedAt.HasValue
                    ? ResolvedAt.Equals(other.ResolvedAt)
                    : !ResolvedAt.HasValue && !other.ResolvedAt.HasValue)
                && (ResolvedBy is null && other.ResolvedBy is null
                    ? true
                    : (ResolvedBy?.Equals(other.ResolvedBy) == true))
                && Creator.Equals(other.Creator)
                && (Channel is null && other.Channel is null
                    ? true
                    : (Channel?.Equals(other.Channel) == true))
                && ComparisonHelper.SequenceEqual(RichText, other.RichText)
                && (Annotations is null && other.Annotations is null
                    ? true
                    : (Annotations?.Equals(other.Annotations) == true))
                && ComparisonHelper.SequenceEqual(SeenBy, other.SeenBy);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_Message)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                if (ParentId.HasValue)
                {
                    hash ^= 397 * ParentId.GetHashCode();
                }
            
                if (ChannelId.HasValue)
                {
                    hash ^= 397 * ChannelId.GetHashCode();
                }
            
                hash ^= 397 * CreatedById.GetHashCode();
                if (StartTimeMs.HasValue)
                {
                    hash ^= 397 * StartTimeMs.GetHashCode();
                }
            
                if (EndTimeMs.HasValue)
                {
                    hash ^= 397 * EndTimeMs.GetHashCode();
                }
            
                hash ^= 397 * CreatedAt.GetHashCode();
                hash ^= 397 * UpdatedAt.GetHashCode();
                if (ResolvedAt.HasValue)
                {
                    hash ^= 397 * ResolvedAt.GetHashCode();
                }
            
                if (ResolvedBy is not null)
                {
                    hash ^= 397 * ResolvedBy.GetHashCode();
                }
            
                hash ^= 397 * Creator.GetHashCode();
                if (Channel is not null)
                {
                    hash ^= 397 * Channel.GetHashCode();
                }
            
                foreach (var item in RichText)
                {
                    hash ^= 397 * item.GetHashCode();
                }
            
                if (Annotations is not null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
            
                foreach (var item in SeenBy)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                return hash;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_TextBlock
        : System.IEquatable<UpdateComment_Messages_Update_RichText_TextBlock>
        , IUpdateComment_Messages_Update_RichText_TextBlock
    {
        public UpdateComment_Messages_Update_RichText_TextBlock(
            string content,
            string? href,
            ICreateComment_Messages_CreateComment_RichText_Annotations? annotations)
        {
            Content = content;
            Href = href;
            Annotations = annotations;
        }

        public string Content { get; }

        public string? Href { get; }

        public ICreateComment_Messages_CreateComment_RichText_Annotations? Annotations { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_RichText_TextBlock? other)
        {
            if (other is null)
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

            return Content.Equals(other.Content)
                && (Href is null && other.Href is null
                    ? true
                    : (Href?.Equals(other.Href) == true))
                && (Annotations is null && other.Annotations is null
                    ? true
                    : (Annotations?.Equals(other.Annotations) == true));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_RichText_TextBlock)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Content.GetHashCode();
                if (Href is not null)
                {
                    hash ^= 397 * Href.GetHashCode();
                }
            
                if (Annotations is not null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
                return hash;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_AttachmentBlock
        : System.IEquatable<UpdateComment_Messages_Update_RichText_AttachmentBlock>
        , IUpdateComment_Messages_Update_RichText_AttachmentBlock
    {
        public UpdateComment_Messages_Update_RichText_AttachmentBlock(
            System.Guid id,
            string filename,
            string filetype,
            long sizeBytes,
            string s3Key)
        {
            Id = id;
            Filename = filename;
            Filetype = filetype;
            SizeBytes = sizeBytes;
            S3Key = s3Key;
        }

        public System.Guid Id { get; }

        public string Filename { get; }

        public string Filetype { get; }

        public long SizeBytes { get; }

        public string S3Key { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_RichText_AttachmentBlock? other)
        {
            if (other is null)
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

            return Id.Equals(other.Id)
                && Filename.Equals(other.Filename)
                && Filetype.Equals(other.Filetype)
                && SizeBytes.Equals(other.SizeBytes)
                && S3Key.Equals(other.S3Key);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_RichText_AttachmentBlock)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * Filename.GetHashCode();
                hash ^= 397 * Filetype.GetHashCode();
                hash ^= 397 * SizeBytes.GetHashCode();
                hash ^= 397 * S3Key.GetHashCode();
                return hash;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_ListItemBlock
        : System.IEquatable<UpdateComment_Messages_Update_RichText_ListItemBlock>
        , IUpdateComment_Messages_Update_RichText_ListItemBlock
    {
        public UpdateComment_Messages_Update_RichText_ListItemBlock(
            bool ordered,
            IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> items)
        {
            Ordered = ordered;
            Items = items;
        }

        public bool Ordered { get; }

        public IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText_Items> Items { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_RichText_ListItemBlock? other)
        {
            if (other is null)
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

            return Ordered.Equals(other.Ordered)
                && ComparisonHelper.SequenceEqual(Items, other.Items);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_RichText_ListItemBlock)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Ordered.GetHashCode();
                foreach (var item in Items)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                return hash;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_MentionBlock
        : System.IEquatable<UpdateComment_Messages_Update_RichText_MentionBlock>
        , IUpdateComment_Messages_Update_RichText_MentionBlock
    {
        public UpdateComment_Messages_Update_RichText_MentionBlock(
            System.Guid userId,
            ICreateComment_Messages_CreateComment_RichText_User? user)
        {
            UserId = userId;
            User = user;
        }

        public System.Guid UserId { get; }

        public ICreateComment_Messages_CreateComment_RichText_User? User { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_RichText_MentionBlock? other)
        {
            if (other is null)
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

            return UserId.Equals(other.UserId)
                && (User is null && other.User is null
                    ? true
                    : (User?.Equals(other.User) == true));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_RichText_MentionBlock)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * UserId.GetHashCode();
                if (User is not null)
                {
                    hash ^= 397 * User.GetHashCode();
                }
                return hash;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_SriReferenceBlock
        : System.IEquatable<UpdateComment_Messages_Update_RichText_SriReferenceBlock>
        , IUpdateComment_Messages_Update_RichText_SriReferenceBlock
    {
        public UpdateComment_Messages_Update_RichText_SriReferenceBlock(
            string sri,
            string displayName,
            long fileSize)
        {
            Sri = sri;
            DisplayName = displayName;
            FileSize = fileSize;
        }

        public string Sri { get; }

        public string DisplayName { get; }

        public long FileSize { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_RichText_SriReferenceBlock? other)
        {
            if (other is null)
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

            return Sri.Equals(other.Sri)
                && DisplayName.Equals(other.DisplayName)
                && FileSize.Equals(other.FileSize);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_RichText_SriReferenceBlock)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Sri.GetHashCode();
                hash ^= 397 * DisplayName.GetHashCode();
                hash ^= 397 * FileSize.GetHashCode();
                return hash;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_Annotations_AnnotationSet
        : System.IEquatable<UpdateComment_Messages_Update_Annotations_AnnotationSet>
        , IUpdateComment_Messages_Update_Annotations_AnnotationSet
    {
        public UpdateComment_Messages_Update_Annotations_AnnotationSet(
            int version,
            IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> shapes)
        {
            Version = version;
            Shapes = shapes;
        }

        public int Version { get; }

        public IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> Shapes { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_Annotations_AnnotationSet? other)
        {
            if (other is null)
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

            return Version.Equals(other.Version)
                && ComparisonHelper.SequenceEqual(Shapes, other.Shapes);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_Annotations_AnnotationSet)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Version.GetHashCode();
                foreach (var item in Shapes)
                {
                    hash ^= 397 * item.GetHashCode();
                }
                return hash;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_Annotations_Annotations
        : System.IEquatable<UpdateComment_Messages_Update_RichText_Annotations_Annotations>
        , IUpdateComment_Messages_Update_RichText_Annotations_Annotations
    {
        public UpdateComment_Messages_Update_RichText_Annotations_Annotations(
            bool bold,
            bool italic,
            bool strikethrough,
            bool underline,
            bool code)
        {
            Bold = bold;
            Italic = italic;
            Strikethrough = strikethrough;
            Underline = underline;
            Code = code;
        }

        public bool Bold { get; }

        public bool Italic { get; }

        public bool Strikethrough { get; }

        public bool Underline { get; }

        public bool Code { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_RichText_Annotations_Annotations? other)
        {
            if (other is null)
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

            return Bold.Equals(other.Bold)
                && Italic.Equals(other.Italic)
                && Strikethrough.Equals(other.Strikethrough)
                && Underline.Equals(other.Underline)
                && Code.Equals(other.Code);
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_RichText_Annotations_Annotations)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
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

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateComment_Messages_Update_RichText_Items_TextBlock
        : System.IEquatable<UpdateComment_Messages_Update_RichText_Items_TextBlock>
        , IUpdateComment_Messages_Update_RichText_Items_TextBlock
    {
        public UpdateComment_Messages_Update_RichText_Items_TextBlock(
            string content,
            string? href,
            ICreateComment_Messages_CreateComment_RichText_Annotations? annotations)
        {
            Content = content;
            Href = href;
            Annotations = annotations;
        }

        public string Content { get; }

        public string? Href { get; }

        public ICreateComment_Messages_CreateComment_RichText_Annotations? Annotations { get; }

        public virtual bool Equals(UpdateComment_Messages_Update_RichText_Items_TextBlock? other)
        {
            if (other is null)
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

            return Content.Equals(other.Content)
                && (Href is null && other.Href is null
                    ? true
                    : (Href?.Equals(other.Href) == true))
                && (Annotations is null && other.Annotations is null
                    ? true
                    : (Annotations?.Equals(other.Annotations) == true));
        }

        public override bool Equals(object? obj)
        {
            if (obj is null)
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

            return Equals((UpdateComment_Messages_Update_RichText_Items_TextBlock)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 5;
                hash ^= 397 * Content.GetHashCode();
                if (Href is not null)
                {
                    hash ^= 397 * Href.GetHashCode();
                }
            
                if (Annotations is not null)
                {
                    hash ^= 397 * Annotations.GetHashCode();
                }
                return hash;
            }
        }
    }
}

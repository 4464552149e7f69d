#pragma warning disable 1591

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class InvoiceData
    {
        public InvoiceData(
            string __typename,
            string? id = default,
            global::Ixdalor.GraphQL.InvoiceStatus? status = default,
            int? total = default,
            int? amountDue = default,
            int? amountPaid = default,
            global::System.DateTimeOffset? paymentDate = default,
            string? paymentMethodLast4 = default,
            string? pdfDownloadUrl = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.InvoiceLineItemData>? lineItems = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Id = id;
            Status = status;
            Total = total;
            AmountDue = amountDue;
            AmountPaid = amountPaid;
            PaymentDate = paymentDate;
            PaymentMethodLast4 = paymentMethodLast4;
            PdfDownloadUrl = pdfDownloadUrl;
            LineItems = lineItems;
        }

        public string __typename { get; }

        public string? Id { get; }

        public global::Ixdalor.GraphQL.InvoiceStatus? Status { get; }

        public int? Total { get; }

        public int? AmountDue { get; }

        public int? AmountPaid { get; }

        public global::System.DateTimeOffset? PaymentDate { get; }

        public string? PaymentMethodLast4 { get; }

        public string? PdfDownloadUrl { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.InvoiceLineItemData>? LineItems { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class InvoiceLineItemData
    {
        public InvoiceLineItemData(
            string __typename,
            string? id = default,
            string? description = default,
            int? quantity = default,
            int? amount = default,
            string? currency = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Id = id;
            Description = description;
            Quantity = quantity;
            Amount = amount;
            Currency = currency;
        }

        public string __typename { get; }

        public string? Id { get; }

        public string? Description { get; }

        public int? Quantity { get; }

        public int? Amount { get; }

        public string? Currency { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class PendingWorkspaceInviteData
    {
        public PendingWorkspaceInviteData(
            string __typename,
            global::System.Guid? id = default,
            string? email = default,
            global::Ixdalor.GraphQL.WorkspaceUserRole? role = default,
            string? priceId = default,
            global::System.DateTimeOffset? createdAt = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Id = id;
            Email = email;
            Role = role;
            PriceId = priceId;
            CreatedAt = createdAt;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public string? Email { get; }

        public global::Ixdalor.GraphQL.WorkspaceUserRole? Role { get; }

        public string? PriceId { get; }

        public global::System.DateTimeOffset? CreatedAt { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class MessageMutationsData
    {
        public MessageMutationsData(
            string __typename,
            global::Ixdalor.GraphQL.State.MessageData? createComment = default,
            global::Ixdalor.GraphQL.State.MessageData? createReply = default,
            global::Ixdalor.GraphQL.State.MessageData? delete = default,
            bool? markSeen = default,
            global::Ixdalor.GraphQL.State.MessageData? setResolved = default,
            global::Ixdalor.GraphQL.State.MessageData? update = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            CreateComment = createComment;
            CreateReply = createReply;
            Delete = delete;
            MarkSeen = markSeen;
            SetResolved = setResolved;
            Update = update;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.MessageData? CreateComment { get; }

        public global::Ixdalor.GraphQL.State.MessageData? CreateReply { get; }

        public global::Ixdalor.GraphQL.State.MessageData? Delete { get; }

        public bool? MarkSeen { get; }

        public global::Ixdalor.GraphQL.State.MessageData? SetResolved { get; }

        public global::Ixdalor.GraphQL.State.MessageData? Update { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class MessageData : global::Ixdalor.GraphQL.State.IMessageResultData
    {
        public MessageData(
            string __typename,
            global::System.Guid? id = default,
            global::System.Guid? parentId = default,
            global::System.Guid? channelId = default,
            global::System.Guid? createdById = default,
            int? startTimeMs = default,
            int? endTimeMs = default,
            global::System.DateTimeOffset? createdAt = default,
            global::System.DateTimeOffset? updatedAt = default,
            global::System.DateTimeOffset? resolvedAt = default,
            global::Ixdalor.GraphQL.State.PublicUserData? resolvedBy = default,
            global::Ixdalor.GraphQL.State.PublicUserData? creator = default,
            global::Ixdalor.GraphQL.State.ChannelData? channel = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData?>? richText = default,
            global::Ixdalor.GraphQL.State.AnnotationSetData? annotations = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>? seenBy = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageData>? replies = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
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

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public global::System.Guid? ParentId { get; }

        public global::System.Guid? ChannelId { get; }

        public global::System.Guid? CreatedById { get; }

        public int? StartTimeMs { get; }

        public int? EndTimeMs { get; }

        public global::System.DateTimeOffset? CreatedAt { get; }

        public global::System.DateTimeOffset? UpdatedAt { get; }

        public global::System.DateTimeOffset? ResolvedAt { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? ResolvedBy { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? Creator { get; }

        public global::Ixdalor.GraphQL.State.ChannelData? Channel { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData?>? RichText { get; }

        public global::Ixdalor.GraphQL.State.AnnotationSetData? Annotations { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>? SeenBy { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageData>? Replies { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class ChannelData
    {
        public ChannelData(
            string __typename,
            global::System.Guid? id = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? members = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Id = id;
            Members = members;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData>? Members { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class TextBlockData : global::Ixdalor.GraphQL.State.IRichTextBlockData
    {
        public TextBlockData(
            string __typename,
            string? content = default,
            string? href = default,
            global::Ixdalor.GraphQL.State.AnnotationsData? annotations = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Content = content;
            Href = href;
            Annotations = annotations;
        }

        public string __typename { get; }

        public string? Content { get; }

        public string? Href { get; }

        public global::Ixdalor.GraphQL.State.AnnotationsData? Annotations { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AttachmentBlockData : global::Ixdalor.GraphQL.State.IRichTextBlockData
    {
        public AttachmentBlockData(
            string __typename,
            global::System.Guid? id = default,
            string? filename = default,
            string? filetype = default,
            long? sizeBytes = default,
            string? s3Key = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Id = id;
            Filename = filename;
            Filetype = filetype;
            SizeBytes = sizeBytes;
            S3Key = s3Key;
        }

        public string __typename { get; }

        public global::System.Guid? Id { get; }

        public string? Filename { get; }

        public string? Filetype { get; }

        public long? SizeBytes { get; }

        public string? S3Key { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class ListItemBlockData : global::Ixdalor.GraphQL.State.IRichTextBlockData
    {
        public ListItemBlockData(
            string __typename,
            bool? ordered = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? items = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Ordered = ordered;
            Items = items;
        }

        public string __typename { get; }

        public bool? Ordered { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData>? Items { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class MentionBlockData : global::Ixdalor.GraphQL.State.IRichTextBlockData
    {
        public MentionBlockData(
            string __typename,
            global::System.Guid? userId = default,
            global::Ixdalor.GraphQL.State.PublicUserData? user = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            UserId = userId;
            User = user;
        }

        public string __typename { get; }

        public global::System.Guid? UserId { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? User { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class SriReferenceBlockData : global::Ixdalor.GraphQL.State.IRichTextBlockData
    {
        public SriReferenceBlockData(
            string __typename,
            string? sri = default,
            string? displayName = default,
            long? fileSize = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Sri = sri;
            DisplayName = displayName;
            FileSize = fileSize;
        }

        public string __typename { get; }

        public string? Sri { get; }

        public string? DisplayName { get; }

        public long? FileSize { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AnnotationSetData
    {
        public AnnotationSetData(
            string __typename,
            int? version = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData>? shapes = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Version = version;
            Shapes = shapes;
        }

        public string __typename { get; }

        public int? Version { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData>? Shapes { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class MessageSeenReceiptData
    {
        public MessageSeenReceiptData(
            string __typename,
            global::System.DateTimeOffset? seenAt = default,
            global::Ixdalor.GraphQL.State.PublicUserData? user = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            SeenAt = seenAt;
            User = user;
        }

        public string __typename { get; }

        public global::System.DateTimeOffset? SeenAt { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? User { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AnnotationsData
    {
        public AnnotationsData(
            string __typename,
            bool? bold = default,
            bool? italic = default,
            bool? strikethrough = default,
            bool? underline = default,
            bool? code = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Bold = bold;
            Italic = italic;
            Strikethrough = strikethrough;
            Underline = underline;
            Code = code;
        }

        public string __typename { get; }

        public bool? Bold { get; }

        public bool? Italic { get; }

        public bool? Strikethrough { get; }

        public bool? Underline { get; }

        public bool? Code { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AnnotationShapeData
    {
        public AnnotationShapeData(
            string __typename,
            global::Ixdalor.GraphQL.AnnotationTool? tool = default,
            string? color = default,
            double? strokeWidth = default,
            global::Ixdalor.GraphQL.State.IAnnotationGeometryData? geometry = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Tool = tool;
            Color = color;
            StrokeWidth = strokeWidth;
            Geometry = geometry;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.AnnotationTool? Tool { get; }

        public string? Color { get; }

        public double? StrokeWidth { get; }

        public global::Ixdalor.GraphQL.State.IAnnotationGeometryData? Geometry { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class PathGeometryData : global::Ixdalor.GraphQL.State.IAnnotationGeometryData
    {
        public PathGeometryData(
            string __typename,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData>? points = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Points = points;
        }

        public string __typename { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData>? Points { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class SegmentGeometryData : global::Ixdalor.GraphQL.State.IAnnotationGeometryData
    {
        public SegmentGeometryData(
            string __typename,
            global::Ixdalor.GraphQL.State.AnnotationPointData? start = default,
            global::Ixdalor.GraphQL.State.AnnotationPointData? end = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Start = start;
            End = end;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.AnnotationPointData? Start { get; }

        public global::Ixdalor.GraphQL.State.AnnotationPointData? End { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class BoxGeometryData : global::Ixdalor.GraphQL.State.IAnnotationGeometryData
    {
        public BoxGeometryData(
            string __typename,
            double? x = default,
            double? y = default,
            double? width = default,
            double? height = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public string __typename { get; }

        public double? X { get; }

        public double? Y { get; }

        public double? Width { get; }

        public double? Height { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class AnnotationPointData
    {
        public AnnotationPointData(
            string __typename,
            double? x = default,
            double? y = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            X = x;
            Y = y;
        }

        public string __typename { get; }

        public double? X { get; }

        public double? Y { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class FolderEntryCommentData
    {
        public FolderEntryCommentData(
            string __typename,
            global::Ixdalor.GraphQL.CommentCurrency? currency = default,
            global::Ixdalor.GraphQL.State.MessageData? message = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            Currency = currency;
            Message = message;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.CommentCurrency? Currency { get; }

        public global::Ixdalor.GraphQL.State.MessageData? Message { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public class NetworkMemberData
    {
        public NetworkMemberData(
            string __typename,
            global::Ixdalor.GraphQL.State.PublicUserData? user = default,
            bool? hasAccessToContext = default)
        {
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            User = user;
            HasAccessToContext = hasAccessToContext;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData? User { get; }

        public bool? HasAccessToContext { get; }
    }
}

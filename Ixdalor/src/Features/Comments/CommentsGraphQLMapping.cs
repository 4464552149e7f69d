/*
 * Converts between the generated GraphQL result and input types and the Comment domain model in
 * both directions, and holds no state. Reading starts at SnapshotFrom, which maps each thread's
 * root message and its replies through CommentFrom. CommentFrom in turn walks the rich-text
 * blocks, annotation shapes and enum values. Unrecognised blocks, shapes and geometries become
 * null and are filtered out rather than failing. Writing goes the other way: the attrs builders
 * serialize blocks through InputBlock and annotations through AnnotationSetInput, and there an
 * unrecognised kind throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalor.Features.Comments.Core;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.Comments;

/// <summary>
/// The mapper between the generated GraphQL documents (<see cref="Ixdalor.GraphQL"/>) and the native
/// <see cref="Comment"/> domain tree, plus serialization back into the GraphQL input types for the
/// create/update message mutations. Pure + static.
/// </summary>
internal static class CommentsGraphQLMapping
{
    /// <summary>
    /// A re-read of a file's comment threads. `hashState` is read from this entry.
    /// Undeterminable hashState → null.
    /// </summary>
    public static EntryCommentsSnapshot SnapshotFrom(IEntryComments_Entry entry)
    {
        // Threads keep the order of entry.Comments, and each becomes a root comment with its
        // currency and replies.
        var threads = entry.Comments.Select(ThreadFrom).ToArray();
        // HashStatusFrom yields null for a missing or unrecognised state, so the snapshot's status
        // can be null even though the entry itself was returned.
        return new EntryCommentsSnapshot(entry.Sri, HashStatusFrom(entry.HashState), threads);
    }

    /// <summary>
    /// The root comment comes from comment.Message and the replies from comment.Message.Replies, so
    /// both pass through the same CommentFrom mapping.
    /// </summary>
    private static CommentThread ThreadFrom(IEntryComments_Entry_Comments comment) =>
        new(CommentFrom(comment.Message), CurrencyFrom(comment.Currency),
            comment.Message.Replies.Select(r => CommentFrom(r)).ToArray());

    /// <summary>The comment a mutation returned for the just-posted reply.</summary>
    public static Comment RequireComment(ICommentFields fields) => CommentFrom(fields);

    /// <summary>The canonical comment mapping (mutation-returned + query-embedded share this one selection set).</summary>
    public static Comment CommentFrom(ICommentFields fields) =>
        new(fields.Id, fields.ParentId, fields.ChannelId, fields.CreatedById,
            AuthorFrom(fields.Creator), fields.CreatedAt, fields.UpdatedAt,
            fields.StartTimeMs, fields.EndTimeMs, fields.ResolvedAt, fields.ResolvedBy is { } resolver ? AuthorFrom(resolver) : null,
            fields.RichText.Select(BlockFrom).OfType<CommentBlock>().ToArray(),
            fields.Annotations is { } envelope ? EnvelopeFrom(envelope) : null,
            fields.SeenBy.Select(r => new CommentSeenReceipt(r.User.Id, r.User.DisplayName, r.SeenAt)).ToArray(),
            fields.Channel is { } channel ? channel.Members.Select(AuthorFrom).ToArray() : []);

    /// <summary>
    /// Shared by the creator, the resolver, mention users and channel members, so every author row
    /// carries the same three fields.
    /// </summary>
    private static CommentAuthor AuthorFrom(ICommentAuthorFields fields) =>
        new(fields.Id, fields.DisplayName, fields.ProfilePictureUrl);

    /// <summary>
    /// networkSearch results: GraphQL Network -> native member rows.
    /// </summary>
    public static IReadOnlyList<NetworkMemberResult> NetworkResultsFrom(IReadOnlyList<INetworkSearch_Network> members) =>
        members.Select(m => new NetworkMemberResult(
            new CommentAuthor(m.User.Id, m.User.DisplayName, m.User.ProfilePictureUrl),
            m.User.PrimaryEmail, m.HasAccessToContext)).ToArray();

    /// <summary>
    /// Maps one rich-text block to its domain block. A block type not matched here yields null and
    /// is dropped by the OfType filter in CommentFrom, so a comment holding only unknown blocks
    /// ends up with an empty block list.
    /// </summary>
    private static CommentBlock? BlockFrom(IRichTextBlockFields block) => block switch
    {
        ICommentTextBlockFields t => TextBlock(t.Content, t.Href, t.Annotations),
        ICommentAttachmentBlockFields a => AttachmentBlock(a.Id, a.Filename, a.Filetype, a.SizeBytes, a.S3Key),
        ICommentMentionBlockFields m => MentionBlock(m.UserId, m.User is { } u ? AuthorFrom(u) : null),
        ICommentSriReferenceBlockFields r => SriReferenceBlock(r.Sri, r.DisplayName, r.FileSize),
        ICommentListItemBlockFields l => new CommentBlock.ListBlock(l.Ordered, l.Items.Select(ListItemFrom).OfType<CommentBlock>().ToArray()),
        _ => null,
    };

    /// <summary>
    /// Takes object and matches only text, mention, attachment and SRI reference items. Any other
    /// item, including a nested list, yields null and is dropped by the OfType filter in BlockFrom.
    /// </summary>
    private static CommentBlock? ListItemFrom(object item) => item switch
    {
        ICommentTextBlockFields t => TextBlock(t.Content, t.Href, t.Annotations),
        ICommentMentionBlockFields m => MentionBlock(m.UserId, m.User is { } u ? AuthorFrom(u) : null),
        ICommentAttachmentBlockFields a => AttachmentBlock(a.Id, a.Filename, a.Filetype, a.SizeBytes, a.S3Key),
        ICommentSriReferenceBlockFields r => SriReferenceBlock(r.Sri, r.DisplayName, r.FileSize),
        _ => null,
    };

    /// <summary>
    /// Used by both BlockFrom and ListItemFrom, so top-level text and list-item text get the same
    /// style mapping.
    /// </summary>
    private static CommentBlock TextBlock(string content, string? href, ICommentTextAnnotations? ann) =>
        new CommentBlock.Text(content, href, StyleFrom(ann));

    /// <summary>
    /// Wraps the fields in a single CommentAttachment value, which InputBlock later unpacks from
    /// a.Value.
    /// </summary>
    private static CommentBlock AttachmentBlock(Guid id, string filename, string filetype, long sizeBytes, string s3Key) =>
        new CommentBlock.Attachment(new CommentAttachment(id, filename, filetype, sizeBytes, s3Key));

    /// <summary>
    /// The author is null when the query returned no user for the mention, but the user id is kept
    /// either way.
    /// </summary>
    private static CommentBlock MentionBlock(Guid userId, CommentAuthor? author) =>
        new CommentBlock.Mention(userId, author);

    private static CommentBlock SriReferenceBlock(string sri, string displayName, long fileSize) =>
        new CommentBlock.SriReference(sri, displayName, fileSize);

    /// <summary>
    /// Absent annotations mean Plain. InputBlock applies the inverse rule and sends null
    /// annotations for a Plain style, so the two directions agree on Plain.
    /// </summary>
    private static CommentTextStyle StyleFrom(ICommentTextAnnotations? ann) =>
        ann is null ? CommentTextStyle.Plain : new CommentTextStyle(ann.Bold, ann.Italic, ann.Strikethrough, ann.Underline, ann.Code);

    /// <summary>
    /// The version is copied unchanged, and shapes that fail to map are dropped, so the envelope
    /// can hold fewer shapes than the server returned.
    /// </summary>
    private static AnnotationEnvelope EnvelopeFrom(IAnnotationSetFields fields) => new(
        fields.Version, fields.Shapes.Select(ShapeFrom).OfType<AnnotationShapeValue>().ToArray());

    private static AnnotationShapeValue? ShapeFrom(IAnnotationShapeFields shape)
    {
        var tool = ToolFrom(shape.Tool);
        var geometry = GeometryFrom(shape.Geometry);
        // A shape is kept only when both its tool and its geometry were recognised. For example, a
        // known Arrow tool with an unrecognised geometry type yields null.
        return tool is { } t && geometry is not null ? new AnnotationShapeValue(t, shape.Color, shape.StrokeWidth, geometry) : null;
    }

    /// <summary>
    /// Geometry arrives as object and is matched by interface. A path keeps every point in order, a
    /// segment becomes two points, a box keeps its origin and size, and anything else is null.
    /// </summary>
    private static AnnotationGeometryValue? GeometryFrom(object geometry) => geometry switch
    {
        IAnnotationPathGeometryFields path => new AnnotationGeometryValue.Path(
            path.Points.Select(pt => new AnnotationPointValue(pt.X, pt.Y)).ToArray()),
        IAnnotationSegmentGeometryFields seg => new AnnotationGeometryValue.Segment(
            new AnnotationPointValue(seg.Start.X, seg.Start.Y), new AnnotationPointValue(seg.End.X, seg.End.Y)),
        IAnnotationBoxGeometryFields box => new AnnotationGeometryValue.Box(box.X, box.Y, box.Width, box.Height),
        _ => null,
    };

    /// <summary>
    /// A null input, or an enum value outside the four listed, gives null rather than a guessed
    /// status.
    /// </summary>
    public static FileHashStatus? HashStatusFrom(FileHashState? state) => state switch
    {
        FileHashState.Unhashed => FileHashStatus.Unhashed,
        FileHashState.Hashing => FileHashStatus.Hashing,
        FileHashState.Hashed => FileHashStatus.Hashed,
        FileHashState.Failed => FileHashStatus.Failed,
        _ => null,
    };

    // Explicit value maps between generated and domain enums; unknown members map to a fallback / null.
    private static CommentCurrencyStatus CurrencyFrom(CommentCurrency value) => value switch
    {
        CommentCurrency.Current => CommentCurrencyStatus.Current,
        CommentCurrency.Outdated => CommentCurrencyStatus.Outdated,
        _ => CommentCurrencyStatus.MayBeOutdated,
    };

    /// <summary>
    /// Returns null instead of throwing, and ShapeFrom relies on this to drop shapes with unknown
    /// tools; ToolInput, its inverse, throws instead.
    /// </summary>
    private static AnnotationToolKind? ToolFrom(AnnotationTool value) => value switch
    {
        AnnotationTool.Freehand => AnnotationToolKind.Freehand,
        AnnotationTool.Line => AnnotationToolKind.Line,
        AnnotationTool.Arrow => AnnotationToolKind.Arrow,
        AnnotationTool.Rect => AnnotationToolKind.Rect,
        AnnotationTool.Ellipse => AnnotationToolKind.Ellipse,
        _ => null,
    };

    // --- Serialization back into the GraphQL input types ---

    /// <summary>createMessage attrs: the reply shape (rich text blocks).</summary>
    public static MessageCreateAttrs CreateReplyAttrs(IReadOnlyList<CommentBlock> blocks) =>
        new() { RichText = blocks.Select(InputBlock).ToList() };

    /// <summary>createComment attrs: the channel-creating first message (timecode / annotations).</summary>
    public static CommentCreateAttrs CreateCommentAttrs(
        IReadOnlyList<CommentBlock> blocks, int? startTimeMs, int? endTimeMs, AnnotationEnvelope? annotations) =>
        new()
        {
            RichText = blocks.Select(InputBlock).ToList(),
            StartTimeMs = startTimeMs,
            EndTimeMs = endTimeMs,
            Annotations = annotations is null ? null : AnnotationSetInput(annotations),
        };

    /// <summary>updateMessage attrs: rich text replaced when given; annotations kept, cleared or replaced.</summary>
    public static MessageUpdateAttrs UpdateAttrs(
        IReadOnlyList<CommentBlock>? richText, CommentAnnotationsUpdate annotations)
    {
        // Starts from a fresh attrs object, and a property is assigned only when the caller asks
        // for a change.
        var attrs = new MessageUpdateAttrs();
        // A null richText leaves the text unassigned, while an empty list is assigned and sends
        // zero blocks.
        if (richText is not null)
        {
            attrs.RichText = richText.Select(InputBlock).ToList();
        }
        // A subtype other than the three listed matches no case and leaves annotations untouched,
        // just as Keep does.
        switch (annotations)
        {
            case CommentAnnotationsUpdate.Keep:
                break;
            // Clear assigns null explicitly; it differs from Keep only in that the Annotations
            // setter is called.
            case CommentAnnotationsUpdate.Clear:
                attrs.Annotations = null;
                break;
            // Replace serializes the whole new envelope through AnnotationSetInput and assigns it
            // without merging existing shapes.
            case CommentAnnotationsUpdate.Replace r:
                attrs.Annotations = AnnotationSetInput(r.Envelope);
                break;
        }
        return attrs;
    }

    /// <summary>
    /// create/edit comment-alert recipients: a channel input with the given users, or
    /// no channel at all when nobody was added.
    /// </summary>
    public static ChannelInput? ChannelInputFor(IReadOnlyList<Guid> recipientUserIds) =>
        recipientUserIds.Count == 0 ? null : new ChannelInput { UserIds = [.. recipientUserIds] };

    /// <summary>
    /// Serializes one domain block into the input union by setting exactly one member of
    /// RichTextInputBlock. List items recurse through this same switch, so nested content follows
    /// the same rules. An unhandled kind throws, where the read direction would drop it.
    /// </summary>
    public static RichTextInputBlock InputBlock(CommentBlock block) => block switch
    {
        CommentBlock.Text t => new RichTextInputBlock
        {
            Text = new TextInputBlock
            {
                Content = t.Content,
                Annotations = t.Style == CommentTextStyle.Plain ? null : AnnotationsInput(t.Style),
                Href = t.Href,
            },
        },
        CommentBlock.Attachment a => new RichTextInputBlock
        {
            Attachment = new AttachmentInputBlock
            {
                Id = a.Value.Id,
                Filename = a.Value.Filename,
                Filetype = a.Value.Filetype,
                SizeBytes = a.Value.SizeBytes,
                S3Key = a.Value.S3Key,
            },
        },
        CommentBlock.ListBlock l => new RichTextInputBlock
        {
            ListItem = new ListItemInputBlock { Items = l.Items.Select(InputBlock).ToList(), Ordered = l.Ordered },
        },
        CommentBlock.Mention m => new RichTextInputBlock { Mention = new MentionInputBlock { UserId = m.UserId } },
        CommentBlock.SriReference r => new RichTextInputBlock
        {
            SriReference = new SriReferenceInputBlock { Sri = r.Sri, DisplayName = r.DisplayName, FileSize = r.FileSize },
        },
        _ => throw new ArgumentOutOfRangeException(nameof(block), block, "unhandled block kind"),
    };

    /// <summary>
    /// Copies the five style flags one to one, the inverse of the constructor call in StyleFrom.
    /// </summary>
    private static AnnotationsInput AnnotationsInput(CommentTextStyle style) => new()
    {
        Bold = style.Bold,
        Italic = style.Italic,
        Strikethrough = style.Strikethrough,
        Underline = style.Underline,
        Code = style.Code,
    };

    /// <summary>
    /// Used by both CreateCommentAttrs and UpdateAttrs. Shapes keep their order, and the version is
    /// passed through unchanged.
    /// </summary>
    public static AnnotationSetInput AnnotationSetInput(AnnotationEnvelope envelope) =>
        new() { Version = envelope.Version, Shapes = envelope.Shapes.Select(ShapeInput).ToList() };

    /// <summary>
    /// Color and stroke width are copied as they are, and only the tool and geometry need
    /// converting.
    /// </summary>
    private static AnnotationShapeInput ShapeInput(AnnotationShapeValue shape) => new()
    {
        Tool = ToolInput(shape.Tool),
        Color = shape.Color,
        StrokeWidth = shape.StrokeWidth,
        Geometry = GeometryInput(shape.Geometry),
    };

    /// <summary>
    /// Each known tool maps one to one, and an unknown value throws, so no shape is built with a
    /// tool the input enum lacks.
    /// </summary>
    private static AnnotationTool ToolInput(AnnotationToolKind tool) => tool switch
    {
        AnnotationToolKind.Freehand => AnnotationTool.Freehand,
        AnnotationToolKind.Line => AnnotationTool.Line,
        AnnotationToolKind.Arrow => AnnotationTool.Arrow,
        AnnotationToolKind.Rect => AnnotationTool.Rect,
        AnnotationToolKind.Ellipse => AnnotationTool.Ellipse,
        _ => throw new ArgumentOutOfRangeException(nameof(tool), tool, "unhandled tool"),
    };

    /// <summary>
    /// Sets exactly one geometry member per shape, mirroring GeometryFrom. For example, a path with
    /// three points gives a three-element Points list in the same order, and an unhandled geometry
    /// subtype throws.
    /// </summary>
    private static AnnotationGeometryInput GeometryInput(AnnotationGeometryValue geometry) => geometry switch
    {
        AnnotationGeometryValue.Path p => new AnnotationGeometryInput
        {
            Path = new PathGeometryInput { Points = p.Points.Select(pt => new AnnotationPointInput { X = pt.X, Y = pt.Y }).ToList() },
        },
        AnnotationGeometryValue.Segment s => new AnnotationGeometryInput
        {
            Segment = new SegmentGeometryInput
            {
                Start = new AnnotationPointInput { X = s.Start.X, Y = s.Start.Y },
                End = new AnnotationPointInput { X = s.End.X, Y = s.End.Y },
            },
        },
        AnnotationGeometryValue.Box b => new AnnotationGeometryInput
        {
            Box = new BoxGeometryInput { X = b.X, Y = b.Y, Width = b.Width, Height = b.Height },
        },
        _ => throw new ArgumentOutOfRangeException(nameof(geometry), geometry, "unhandled geometry"),
    };
}

using System.CodeDom.Compiler;
using System.Text;
using StrawberryShake;
using StrawberryShake.Serialization;
using System.Net.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateCommentMutationDocument
        : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } = new("md5Hash", "917f11d8851598f62517a2abfdd47805");

        private CreateCommentMutationDocument() { }

        public static global::Ixdalor.GraphQL.CreateCommentMutationDocument Instance { get; } = new global::Ixdalor.GraphQL.CreateCommentMutationDocument();

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        public global::System.ReadOnlySpan<byte> Body => System.Text.Encoding.UTF8.GetBytes("mutation CreateComment($sri: String!, $channel: ChannelInput, $attrs: CommentCreateAttrs!) { messages { __typename createComment(sri: $sri, channel: $channel, attrs: $attrs) { __typename ...CommentFields } } } fragment CommentFields on Message { id parentId channelId createdById startTimeMs endTimeMs createdAt updatedAt resolvedAt resolvedBy { __typename ...CommentAuthorFields } creator { __typename ...CommentAuthorFields } channel { __typename id members { __typename ...CommentAuthorFields } } richText { __typename ...RichTextBlockFields } annotations { __typename ...AnnotationSetFields } seenBy { __typename seenAt user { __typename id displayName } } } fragment CommentAuthorFields on PublicUser { id displayName profilePictureUrl } fragment RichTextBlockFields on RichTextBlock { ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields ...CommentListItemBlockFields } fragment CommentTextBlockFields on TextBlock { content href annotations { __typename ...CommentTextAnnotations } } fragment CommentTextAnnotations on Annotations { bold italic strikethrough underline code } fragment CommentAttachmentBlockFields on AttachmentBlock { id filename filetype sizeBytes s3Key } fragment CommentMentionBlockFields on MentionBlock { userId user { __typename ...CommentAuthorFields } } fragment CommentSriReferenceBlockFields on SriReferenceBlock { sri displayName fileSize } fragment CommentListItemBlockFields on ListItemBlock { ordered items { __typename ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields } } fragment AnnotationSetFields on AnnotationSet { version shapes { __typename ...AnnotationShapeFields } } fragment AnnotationShapeFields on AnnotationShape { tool color strokeWidth geometry { __typename ...AnnotationPathGeometryFields ...AnnotationSegmentGeometryFields ...AnnotationBoxGeometryFields } } fragment AnnotationPathGeometryFields on PathGeometry { points { __typename ...AnnotationPointFields } } fragment AnnotationPointFields on AnnotationPoint { x y } fragment AnnotationSegmentGeometryFields on SegmentGeometry { start { __typename ...AnnotationPointFields } end { __typename ...AnnotationPointFields } } fragment AnnotationBoxGeometryFields on BoxGeometry { x y width height }");

        public override string ToString() => Encoding.UTF8.GetString(this.Body);
    }
}

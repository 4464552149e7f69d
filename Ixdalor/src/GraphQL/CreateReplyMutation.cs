using System;
using System.Net.Http;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Transport;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;
using Ixdalor.GraphQL;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateReplyMutationDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "1a767dd9d180046650ca3e70dabbb988");

        private CreateReplyMutationDocument()
        {
        }

        public OperationKind Kind => OperationKind.Mutation;

        public ReadOnlySpan<byte> Body => "mutation CreateReply($parentId: UUID!, $viewingSri: String, $attrs: MessageCreateAttrs!) { messages { __typename createReply(parentId: $parentId, viewingSri: $viewingSri, attrs: $attrs) { __typename ...CommentFields } } } fragment CommentFields on Message { id parentId channelId createdById startTimeMs endTimeMs createdAt updatedAt resolvedAt resolvedBy { __typename ...CommentAuthorFields } creator { __typename ...CommentAuthorFields } channel { __typename id members { __typename ...CommentAuthorFields } } richText { __typename ...RichTextBlockFields } annotations { __typename ...AnnotationSetFields } seenBy { __typename seenAt user { __typename id displayName } } } fragment CommentAuthorFields on PublicUser { id displayName profilePictureUrl } fragment RichTextBlockFields on RichTextBlock { ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields ...CommentListItemBlockFields } fragment CommentTextBlockFields on TextBlock { content href annotations { __typename ...CommentTextAnnotations } } fragment CommentTextAnnotations on Annotations { bold italic strikethrough underline code } fragment CommentAttachmentBlockFields on AttachmentBlock { id filename filetype sizeBytes s3Key } fragment CommentMentionBlockFields on MentionBlock { userId user { __typename ...CommentAuthorFields } } fragment CommentSriReferenceBlockFields on SriReferenceBlock { sri displayName fileSize } fragment CommentListItemBlockFields on ListItemBlock { ordered items { __typename ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields } } fragment AnnotationSetFields on AnnotationSet { version shapes { __typename ...AnnotationShapeFields } } fragment AnnotationShapeFields on AnnotationShape { tool color strokeWidth geometry { __typename ...AnnotationPathGeometryFields ...AnnotationSegmentGeometryFields ...AnnotationBoxGeometryFields } } fragment AnnotationPathGeometryFields on PathGeometry { points { __typename ...AnnotationPointFields } } fragment AnnotationPointFields on AnnotationPoint { x y } fragment AnnotationSegmentGeometryFields on SegmentGeometry { start { __typename ...AnnotationPointFields } end { __typename ...AnnotationPointFields } } fragment AnnotationBoxGeometryFields on BoxGeometry { x y width height }"u8;

        public override string ToString() => System.Text.Encoding.UTF8.GetString(Body);

        public static CreateReplyMutationDocument Instance { get; } = new CreateReplyMutationDocument();
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateReplyMutation : ICreateReplyMutation, IOperationRequestFactory
    {
        private readonly IOperationExecutor<ICreateReplyResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly IInputValueFormatter _stringFormatter;
        private readonly IInputValueFormatter _messageCreateAttrsFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public CreateReplyMutation(IOperationExecutor<ICreateReplyResult> operationExecutor, ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _messageCreateAttrsFormatter = serializerResolver.GetInputValueFormatter("MessageCreateAttrs");
        }

        private CreateReplyMutation(IOperationExecutor<ICreateReplyResult> operationExecutor, ImmutableArray<Action<OperationRequest>> configure, IInputValueFormatter messageCreateAttrsFormatter, IInputValueFormatter uUIDFormatter, IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _messageCreateAttrsFormatter = messageCreateAttrsFormatter;
            _uUIDFormatter = uUIDFormatter;
            _stringFormatter = stringFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(ICreateReplyResult);

        public ICreateReplyMutation With(Action<OperationRequest> configure)
        {
            return new CreateReplyMutation(_operationExecutor, _configure.Add(configure), _messageCreateAttrsFormatter, _uUIDFormatter, _stringFormatter);
        }

        public ICreateReplyMutation WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public ICreateReplyMutation WithHttpClient(HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async Task<IOperationResult<ICreateReplyResult>> ExecuteAsync(Guid parentId, string? viewingSri, MessageCreateAttrs attrs, CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(parentId, viewingSri, attrs);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public IObservable<IOperationResult<ICreateReplyResult>> Watch(Guid parentId, string? viewingSri, MessageCreateAttrs attrs, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(parentId, viewingSri, attrs);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(Guid parentId, string? viewingSri, MessageCreateAttrs attrs)
        {
            var variables = new Dictionary<string, object?>();
            variables.Add("parentId", FormatParentId(parentId));
            variables.Add("viewingSri", FormatViewingSri(viewingSri));
            variables.Add("attrs", FormatAttrs(attrs));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: CreateReplyMutationDocument.Instance.Hash.Value,
                name: "CreateReply",
                document: CreateReplyMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: RequestStrategy.Default);
        }

        private object? FormatParentId(Guid value)
            => _uUIDFormatter.Format(value);

        private object? FormatViewingSri(string? value)
        {
            if (value is null)
            {
                return value;
            }

            return _stringFormatter.Format(value);
        }

        private object? FormatAttrs(MessageCreateAttrs value)
        {
            if (value is null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return _messageCreateAttrsFormatter.Format(value);
        }

        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

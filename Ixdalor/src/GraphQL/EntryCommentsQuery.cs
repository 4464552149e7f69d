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
    public class EntryCommentsQueryDocument : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "d4579f44945fcb28188721f44fc0fc33");

        private EntryCommentsQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;

        public ReadOnlySpan<byte> Body => "query EntryComments($agentId: UUID!, $path: String!) { entry(agentId: $agentId, path: $path) { __typename id sri hashState comments { __typename currency message { __typename ...CommentFields replies { __typename ...CommentFields } } } } } fragment CommentFields on Message { id parentId channelId createdById startTimeMs endTimeMs createdAt updatedAt resolvedAt resolvedBy { __typename ...CommentAuthorFields } creator { __typename ...CommentAuthorFields } channel { __typename id members { __typename ...CommentAuthorFields } } richText { __typename ...RichTextBlockFields } annotations { __typename ...AnnotationSetFields } seenBy { __typename seenAt user { __typename id displayName } } } fragment CommentAuthorFields on PublicUser { id displayName profilePictureUrl } fragment RichTextBlockFields on RichTextBlock { ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields ...CommentListItemBlockFields } fragment CommentTextBlockFields on TextBlock { content href annotations { __typename ...CommentTextAnnotations } } fragment CommentTextAnnotations on Annotations { bold italic strikethrough underline code } fragment CommentAttachmentBlockFields on AttachmentBlock { id filename filetype sizeBytes s3Key } fragment CommentMentionBlockFields on MentionBlock { userId user { __typename ...CommentAuthorFields } } fragment CommentSriReferenceBlockFields on SriReferenceBlock { sri displayName fileSize } fragment CommentListItemBlockFields on ListItemBlock { ordered items { __typename ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields } } fragment AnnotationSetFields on AnnotationSet { version shapes { __typename ...AnnotationShapeFields } } fragment AnnotationShapeFields on AnnotationShape { tool color strokeWidth geometry { __typename ...AnnotationPathGeometryFields ...AnnotationSegmentGeometryFields ...AnnotationBoxGeometryFields } } fragment AnnotationPathGeometryFields on PathGeometry { points { __typename ...AnnotationPointFields } } fragment AnnotationPointFields on AnnotationPoint { x y } fragment AnnotationSegmentGeometryFields on SegmentGeometry { start { __typename ...AnnotationPointFields } end { __typename ...AnnotationPointFields } } fragment AnnotationBoxGeometryFields on BoxGeometry { x y width height }"u8;

        public override string ToString() => System.Text.Encoding.UTF8.GetString(Body);

        public static EntryCommentsQueryDocument Instance { get; } = new EntryCommentsQueryDocument();
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class EntryCommentsQuery : IEntryCommentsQuery, IOperationRequestFactory
    {
        private readonly IOperationExecutor<IEntryCommentsResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly IInputValueFormatter _stringFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public EntryCommentsQuery(IOperationExecutor<IEntryCommentsResult> operationExecutor, ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        private EntryCommentsQuery(IOperationExecutor<IEntryCommentsResult> operationExecutor, ImmutableArray<Action<OperationRequest>> configure, IInputValueFormatter uUIDFormatter, IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
            _stringFormatter = stringFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IEntryCommentsResult);

        public IEntryCommentsQuery With(Action<OperationRequest> configure)
        {
            return new EntryCommentsQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter, _stringFormatter);
        }

        public IEntryCommentsQuery WithRequestUri(Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public IEntryCommentsQuery WithHttpClient(HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async Task<IOperationResult<IEntryCommentsResult>> ExecuteAsync(Guid agentId, string path, CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(agentId, path);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IEntryCommentsResult>> Watch(Guid agentId, string path, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(agentId, path);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(Guid agentId, string path)
        {
            var variables = new Dictionary<string, object?>();
            variables.Add("agentId", FormatAgentId(agentId));
            variables.Add("path", FormatPath(path));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            return new OperationRequest(
                id: EntryCommentsQueryDocument.Instance.Hash.Value,
                name: "EntryComments",
                document: EntryCommentsQueryDocument.Instance,
                variables: variables,
                files: null,
                strategy: RequestStrategy.Default);
        }

        private object? FormatAgentId(Guid value)
            => _uUIDFormatter.Format(value);

        private object? FormatPath(string value)
        {
            if (value is null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return _stringFormatter.Format(value);
        }

        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

/*
 * Holds the operation texts and typed client wrappers for three mutations: marking messages as
 * seen, requesting a file hash, and setting a comment's resolved flag. Each document class is a
 * single shared instance that carries the operation text as UTF-8 bytes, its kind, and a labelled
 * hash. The mutation classes turn typed arguments into a variables dictionary, passing each value
 * through an input-value formatter looked up by GraphQL type name, and wrap it in an
 * OperationRequest for an injected executor. With, WithRequestUri and WithHttpClient return a new
 * wrapper with a longer action list, and ExecuteAsync applies those actions to each request before
 * sending it.
 */
using System;
using System.Buffers;
using System.Text;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL {
    /// <summary>
    /// Carries the MarkCommentsSeen mutation text. The private constructor and static Instance make
    /// every request share one object for its hash, name lookup and body.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class MarkCommentsSeenMutationDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// CreateRequest sends Hash.Value as the request id alongside Body. If the operation text
        /// changes without this value changing, the two no longer describe the same document.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "b2c727c1a998acc7aad265add18c268b");

        private MarkCommentsSeenMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// The operation takes a required list of non-null UUIDs and an optional viewingSri string.
        /// It selects only __typename and the scalar result of markSeen under messages.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "mutation MarkCommentsSeen($messageIds: [UUID!]!, $viewingSri: String) { messages { __typename markSeen(messageIds: $messageIds, viewingSri: $viewingSri) } }"u8;

        public static global::Ixdalor.GraphQL.MarkCommentsSeenMutationDocument Instance { get; } = new global::Ixdalor.GraphQL.MarkCommentsSeenMutationDocument();

        public override string ToString()
        {
            // Decodes the byte span on every call, so each call builds a new string.
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }
    }
}
namespace Ixdalor.GraphQL {
    /// <summary>
    /// Typed wrapper for MarkCommentsSeen. Instances are never changed after construction:
    /// configuration calls return copies, so one instance can be shared across callers.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class MarkCommentsSeenMutation
        : IMarkCommentsSeenMutation, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMarkCommentsSeenResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Starts empty. It is an immutable array, so With can extend it without affecting any
        /// other wrapper that shares this instance's state.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public MarkCommentsSeenMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMarkCommentsSeenResult> operationExecutor, global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Only the executor is null-checked. A null serializerResolver fails on the next line
            // with a NullReferenceException instead.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // The formatters are resolved once, by the scalar names "UUID" and "String", to match
            // the variable types declared in the operation text.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Used only by With, which copies the executor and formatters so they are not resolved
        /// again.
        /// </summary>
        private MarkCommentsSeenMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IMarkCommentsSeenResult> operationExecutor, global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure, global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter, global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
            _stringFormatter = stringFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IMarkCommentsSeenResult);

        /// <summary>
        /// ImmutableArray.Add returns a new array. For example, calling WithRequestUri and then
        /// WithHttpClient on a fresh wrapper gives an instance with two actions, run in that order.
        /// The original instance still has zero actions.
        /// </summary>
        public global::Ixdalor.GraphQL.IMarkCommentsSeenMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new MarkCommentsSeenMutation(_operationExecutor, _configure.Add(configure), _uUIDFormatter, _stringFormatter);
        }

        public global::Ixdalor.GraphQL.IMarkCommentsSeenMutation WithRequestUri(global::System.Uri requestUri)
        {
            // The lambda captures requestUri and writes it into ContextData only when ExecuteAsync
            // runs the action. The key string has to match the one the HTTP connection reads.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.IMarkCommentsSeenMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IMarkCommentsSeenResult>> ExecuteAsync(global::System.Collections.Generic.IReadOnlyList<global::System.Guid> messageIds, string? viewingSri, global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The request is built first and the actions run afterwards, in the order they were
            // added. If two actions write the same ContextData key, the later one wins: for
            // example, two WithRequestUri calls leave the second URI in place.
            var request = CreateRequest(messageIds, viewingSri);
            foreach (var requestAction in _configure) {
                requestAction(request);
            }

            // ConfigureAwait(false) keeps the continuation off any captured synchronization
            // context.
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IMarkCommentsSeenResult>> Watch(global::System.Collections.Generic.IReadOnlyList<global::System.Guid> messageIds, string? viewingSri, global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = null)
        {
            var request = CreateRequest(messageIds, viewingSri);
            // The optional strategy is forwarded unchanged. Passing null leaves the choice of
            // strategy to the executor.
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyList<global::System.Guid> messageIds, string? viewingSri)
        {
            // The keys must match $messageIds and $viewingSri in Body. Dictionary.Add would throw
            // on a duplicate key, but each key is added exactly once.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("messageIds", FormatMessageIds(messageIds));
            variables.Add("viewingSri", FormatViewingSri(viewingSri));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.MarkCommentsSeenMutationDocument.Instance.Hash.Value,
                "MarkCommentsSeen",
                global::Ixdalor.GraphQL.MarkCommentsSeenMutationDocument.Instance,
                variables,
                default(global::System.Collections.Generic.IReadOnlyDictionary<string, global::StrawberryShake.Upload?>),
                global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Builds a new list with one formatted value per id, in input order. Two Guids give a
        /// two-element list, and an empty input gives an empty list. A null list throws a
        /// NullReferenceException when the foreach begins.
        /// </summary>
        private object? FormatMessageIds(global::System.Collections.Generic.IReadOnlyList<global::System.Guid> value)
        {
            var list = new global::System.Collections.Generic.List<object?>();
            foreach (var item in value) {
                list.Add(_uUIDFormatter.Format(item));
            }

            return list;
        }

        private object? FormatViewingSri(string? value)
        {
            // A null viewingSri is passed through as a null variable without being formatted,
            // matching the nullable String in the operation.
            if (value is null) {
                return value;
            }

            return _stringFormatter.Format(value);
        }

        /// <summary>
        /// Uses the variables exactly as given. No formatter runs on them, and none of the
        /// _configure actions are applied.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return CreateRequest(variables);
        }
    }
}
namespace Ixdalor.GraphQL {
    /// <summary>
    /// Carries the RequestFileHash mutation text, shared through the static Instance in the same
    /// way as the other document classes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class RequestFileHashMutationDocument : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "44c63d02ba47f1f4d1faf302431d6748");

        private RequestFileHashMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// $sri is declared as a non-null AgentTargetGraphqlWrapper and the selection returns only
        /// the requestFileHash scalar. On the C# side the argument is a plain string.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "mutation RequestFileHash($sri: AgentTargetGraphqlWrapper!) { files { __typename requestFileHash(sri: $sri) } }"u8;

        public static global::Ixdalor.GraphQL.RequestFileHashMutationDocument Instance { get; } = new global::Ixdalor.GraphQL.RequestFileHashMutationDocument();

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }
    }
}
namespace Ixdalor.GraphQL {
    /// <summary>
    /// Typed wrapper for RequestFileHash. It has one required input, so it needs only a single
    /// formatter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class RequestFileHashMutation
        : IRequestFileHashMutation, global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRequestFileHashResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _agentTargetGraphqlWrapperFormatter;
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public RequestFileHashMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRequestFileHashResult> operationExecutor, global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // The string sri is formatted by whatever serializer is registered under
            // "AgentTargetGraphqlWrapper", not by the String formatter.
            _agentTargetGraphqlWrapperFormatter = serializerResolver.GetInputValueFormatter("AgentTargetGraphqlWrapper");
        }

        private RequestFileHashMutation(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IRequestFileHashResult> operationExecutor, global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure, global::StrawberryShake.Serialization.IInputValueFormatter agentTargetGraphqlWrapperFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _agentTargetGraphqlWrapperFormatter = agentTargetGraphqlWrapperFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IRequestFileHashResult);

        public global::Ixdalor.GraphQL.IRequestFileHashMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Returns a new wrapper with the action appended and the same executor and formatter.
            // This instance keeps its own action list.
            return new RequestFileHashMutation(_operationExecutor, _configure.Add(configure), _agentTargetGraphqlWrapperFormatter);
        }

        public global::Ixdalor.GraphQL.IRequestFileHashMutation WithRequestUri(global::System.Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        public global::Ixdalor.GraphQL.IRequestFileHashMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRequestFileHashResult>> ExecuteAsync(string sri, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(sri);
            // The actions run in the order they were added, after the request and its variables
            // already exist.
            foreach (var requestAction in _configure) {
                requestAction(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IRequestFileHashResult>> Watch(string sri, global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = null)
        {
            var request = CreateRequest(sri);
            return _operationExecutor.Watch(request, strategy);
        }

        /// <summary>
        /// Formats sri before the request object exists. A null argument therefore throws before
        /// the executor is reached.
        /// </summary>
        private global::StrawberryShake.OperationRequest CreateRequest(string sri)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("sri", FormatSri(sri));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                global::Ixdalor.GraphQL.RequestFileHashMutationDocument.Instance.Hash.Value,
                "RequestFileHash",
                global::Ixdalor.GraphQL.RequestFileHashMutationDocument.Instance,
                variables,
                default(global::System.Collections.Generic.IReadOnlyDictionary<string, global::StrawberryShake.Upload?>),
                global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Because the variable is non-null in the operation, null throws ArgumentNullException,
        /// reported under the parameter name "value". An empty string is still formatted and sent.
        /// </summary>
        private object? FormatSri(string value)
        {
            if (value is null) {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            return _agentTargetGraphqlWrapperFormatter.Format(value);
        }

        /// <summary>
        /// Reuses the shared request builder with the caller's variables as given, without
        /// formatting them.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return CreateRequest(variables);
        }
    }
}
namespace Ixdalor.GraphQL {
    /// <summary>
    /// Carries the SetCommentResolved mutation text, exposed through a single static Instance like
    /// the other documents.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class SetCommentResolvedMutationDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// This hash must change together with the long Body below. Any edit to a fragment changes
        /// the text that this value identifies.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "c48ad53e8d6d0788f60edca66d3723e4");

        private SetCommentResolvedMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// The mutation takes a required id and resolved flag and an optional viewingSri, and
        /// returns the updated message through CommentFields. That fragment pulls in nested
        /// fragments for authors, rich-text blocks, list items, and annotation shapes and their
        /// geometry. All the fragments follow the operation within the same text.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => 
            "mutation SetCommentResolved($id: UUID!, $resolved: Boolean!, $viewingSri: String) { messages { __typename setResolved(id: $id, resolved: $resolved, viewingSri: $viewingSri) { __typename ...CommentFields } } } fragment CommentFields on Message { id parentId channelId createdById startTimeMs endTimeMs createdAt updatedAt resolvedAt resolvedBy { __typename ...CommentAuthorFields } creator { __typename ...CommentAuthorFields } channel { __typename id members { __typename ...CommentAuthorFields } } richText { __typename ...RichTextBlockFields } annotations { __typename ...AnnotationSetFields } seenBy { __typename seenAt user { __typename id displayName } } } fragment CommentAuthorFields on PublicUser { id displayName profilePictureUrl } fragment RichTextBlockFields on RichTextBlock { ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields ...CommentListItemBlockFields } fragment CommentTextBlockFields on TextBlock { content href annotations { __typename ...CommentTextAnnotations } } fragment CommentTextAnnotations on Annotations { bold italic strikethrough underline code } fragment CommentAttachmentBlockFields on AttachmentBlock { id filename filetype sizeBytes s3Key } fragment CommentMentionBlockFields on MentionBlock { userId user { __typename ...CommentAuthorFields } } fragment CommentSriReferenceBlockFields on SriReferenceBlock { sri displayName fileSize } fragment CommentListItemBlockFields on ListItemBlock { ordered items { __typename ...CommentTextBlockFields ...CommentAttachmentBlockFields ...CommentMentionBlockFields ...CommentSriReferenceBlockFields } } fragment AnnotationSetFields on AnnotationSet { version shapes { __typename ...AnnotationShapeFields } } fragment AnnotationShapeFields on AnnotationShape { tool color strokeWidth geometry { __typename ...AnnotationPathGeometryFields ...AnnotationSegmentGeometryFields ...AnnotationBoxGeometryFields } } fragment AnnotationPathGeometryFields on PathGeometry { points { __typename ...AnnotationPointFields } } fragment AnnotationPointFields on AnnotationPoint { x y } fragment AnnotationSegmentGeometryFields on SegmentGeometry { start { __typename ...AnnotationPointFields } end { __typename ...AnnotationPointFields } } fragment AnnotationBoxGeometryFields on BoxGeometry { x y width height }"u8;

        public static global::Ixdalor.GraphQL.SetCommentResolvedMutationDocument Instance { get; } = new global::Ixdalor.GraphQL.SetCommentResolvedMutationDocument();

        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }
    }
}

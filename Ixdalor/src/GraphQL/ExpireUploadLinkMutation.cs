/*
 * Defines and sends the ExpireUploadLink GraphQL mutation, which takes one UUID and selects the
 * upload link's id and expiresAt. ExpireUploadLinkMutationDocument is a singleton that carries the
 * fixed operation text and hash. ExpireUploadLinkMutation turns a Guid into the formatted $id
 * variable and wraps it with that singleton in an OperationRequest for a StrawberryShake executor.
 * Per-request settings such as URI or HttpClient are added as actions through With. Each With call
 * returns a new object, and ExecuteAsync replays the actions on each request.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Immutable;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using System.Runtime.CompilerServices;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ExpireUploadLinkMutationDocument
        : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// The hash is a fixed string, separate from Body. Changing one does not change the other.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash(
                "md5Hash",
                "e60c90e44370ec61ab4d3cdbd1774d73");

        /// <summary>
        /// Construction is private, so all users share the single Instance.
        /// </summary>
        private ExpireUploadLinkMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// The u8 suffix yields a ReadOnlySpan&lt;byte&gt; over static UTF-8 data. Unlike
        /// ExpireLink, this mutation also selects expiresAt.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "mutation ExpireUploadLink($id: UUID!) { uploadLinks { __typename expire(id: $id) { __typename id expiresAt } } }"u8;
        public override string ToString()
        {
            // Allocates a new string from Body on each call.
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        public static ExpireUploadLinkMutationDocument Instance { get; } = new ExpireUploadLinkMutationDocument();
    }
}
namespace Ixdalor.GraphQL
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ExpireUploadLinkMutation
        : IExpireUploadLinkMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IExpireUploadLinkResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Holds the request actions for this instance only. With never edits it in place.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        /// <inheritdoc />
        public ExpireUploadLinkMutation(
            IOperationExecutor<IExpireUploadLinkResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            // A null executor fails here at construction instead of at the first request.
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private ExpireUploadLinkMutation(
            IOperationExecutor<IExpireUploadLinkResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            // All three values come from an existing instance, so no formatter lookup happens
            // again.
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IExpireUploadLinkResult);

        /// <inheritdoc />
        public IExpireUploadLinkMutation With(Action<OperationRequest> configure)
        {
            // For example, base.WithRequestUri(u) yields a new object with one action, while base
            // still has none and sends requests without that URI.
            return new ExpireUploadLinkMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        /// <inheritdoc />
        public IExpireUploadLinkMutation WithRequestUri(Uri requestUri)
        {
            return With(r =>
            {
                // The same key is reused, so applying two URI actions to one request leaves the
                // second value.
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri;
            });
        }

        /// <inheritdoc />
        public IExpireUploadLinkMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r =>
            {
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient;
            });
        }

        /// <inheritdoc />
        public async Task<IOperationResult<IExpireUploadLinkResult>> ExecuteAsync(System.Guid id, CancellationToken cancellationToken = default)
        {
            OperationRequest request = CreateRequest(id);

            // The request object is new for each call. Actions therefore start from a fresh
            // request and do not see changes made by earlier executions.
            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<IExpireUploadLinkResult>> Watch(System.Guid id, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(id);
            // The configured actions are not applied on this path.
            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(System.Guid id)
        {
            var variables = new Dictionary<string, object?>();
            // The formatter turns the Guid into the value sent for $id. The key must match that
            // variable name.
            variables.Add("id", FormatId(id));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            // The operation name passed here must match the name in Body.
            return new OperationRequest(
                ExpireUploadLinkMutationDocument.Instance.Hash.Value,
                "ExpireUploadLink",
                ExpireUploadLinkMutationDocument.Instance,
                variables,
                null,
                StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatId(System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        /// <summary>
        /// This path skips formatting and actions, so the caller must supply values already in wire
        /// form under the key "id".
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}

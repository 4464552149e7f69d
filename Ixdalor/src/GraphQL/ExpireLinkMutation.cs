/*
 * Defines and sends the ExpireLink GraphQL mutation, which takes one UUID and selects the expired
 * link's id. ExpireLinkMutationDocument is a singleton that holds the fixed operation text and its
 * hash. ExpireLinkMutation formats the Guid argument and puts it in a variables dictionary. It
 * then wraps that dictionary with the singleton in an OperationRequest and passes it to a
 * StrawberryShake executor. Copies made through With gather request actions, and ExecuteAsync
 * applies them before execution.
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
    public class ExpireLinkMutationDocument
        : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// This is a fixed literal, not computed from Body, so editing the operation text does not
        /// update it.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash(
                "md5Hash",
                "a1057924b678fc9034c3827894b7654f");

        /// <summary>
        /// The private constructor leaves Instance as the only object of this type.
        /// </summary>
        private ExpireLinkMutationDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// The u8 literal gives a span over UTF-8 bytes stored with the assembly, so reading Body
        /// allocates nothing. Every selection includes __typename.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "mutation ExpireLink($id: UUID!) { links { __typename expire(id: $id) { __typename id } } }"u8;
        public override string ToString()
        {
            // Decodes Body into a new string on every call.
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        public static ExpireLinkMutationDocument Instance { get; } = new ExpireLinkMutationDocument();
    }
}
namespace Ixdalor.GraphQL
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ExpireLinkMutation
        : IExpireLinkMutation
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IExpireLinkResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Starts empty and is replaced, never mutated, when With builds a copy.
        /// </summary>
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        /// <inheritdoc />
        public ExpireLinkMutation(
            IOperationExecutor<IExpireLinkResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            // Looks up the formatter by GraphQL scalar name once, and copies from With reuse it.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private ExpireLinkMutation(
            IOperationExecutor<IExpireLinkResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        Type IOperationRequestFactory.ResultType => typeof(IExpireLinkResult);

        /// <inheritdoc />
        public IExpireLinkMutation With(Action<OperationRequest> configure)
        {
            // The original instance keeps its shorter action list. Configurations derived from one
            // base therefore do not affect each other.
            return new ExpireLinkMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        /// <inheritdoc />
        public IExpireLinkMutation WithRequestUri(Uri requestUri)
        {
            return With(r =>
            {
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri;
            });
        }

        /// <inheritdoc />
        public IExpireLinkMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            return With(r =>
            {
                // The client is stored in the request's context data when the action runs, so it
                // is set separately on each request.
                r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient;
            });
        }

        /// <inheritdoc />
        public async Task<IOperationResult<IExpireLinkResult>> ExecuteAsync(System.Guid id, CancellationToken cancellationToken = default)
        {
            OperationRequest request = CreateRequest(id);

            // These actions run after the variables are set. An action may therefore read or
            // replace them before the executor sees the request.
            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<IExpireLinkResult>> Watch(System.Guid id, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(id);
            // This request is passed on without the With actions, so a URI or client set through
            // With is not attached here.
            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(System.Guid id)
        {
            var variables = new Dictionary<string, object?>();
            // The key "id" must match $id in the mutation text.
            variables.Add("id", FormatId(id));
            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(IReadOnlyDictionary<string, object?> variables)
        {
            // The document's hash value is passed first, followed by the operation name, the
            // document itself, and the variables.
            return new OperationRequest(
                ExpireLinkMutationDocument.Instance.Hash.Value,
                "ExpireLink",
                ExpireLinkMutationDocument.Instance,
                variables,
                null,
                StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatId(System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        /// <summary>
        /// Takes pre-formatted variables and skips both FormatId and the configured actions.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(IReadOnlyDictionary<string, object?> variables) => CreateRequest(variables);
    }
}

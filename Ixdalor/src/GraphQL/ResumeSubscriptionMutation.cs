/*
 * Sends the billing resumeSubscription mutation for a workspace and selects id, status, cancelAt
 * and cancelAtPeriodEnd. ResumeSubscriptionMutationDocument keeps the query text and hash in one
 * static instance. ResumeSubscriptionMutation formats only a workspace id and an idempotency key,
 * wraps them with that document in an OperationRequest and runs the request through its executor.
 * The With methods return new objects that carry request-editing actions, which ExecuteAsync
 * applies before execution.
 */
#pragma warning disable 1591
#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResumeSubscriptionMutationDocument : StrawberryShake.IDocument
    {
        /// <summary>
        /// Passed as the request id by CreateRequest.
        /// </summary>
        public StrawberryShake.DocumentHash Hash { get; } = new(
            "md5Hash",
            "d49d0aabe8738e35d2a633be78b6f36f");

        private ResumeSubscriptionMutationDocument()
        {
        }
        public StrawberryShake.OperationKind Kind => StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// A new byte array is produced on every read. Only $workspaceId and $idempotencyKey are
        /// declared, which matches the two keys added in CreateRequest.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation ResumeSubscription($workspaceId: UUID!, $idempotencyKey: String!) { billing { __typename resumeSubscription(workspaceId: $workspaceId, idempotencyKey: $idempotencyKey) { __typename id status cancelAt cancelAtPeriodEnd } } }");
        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);
        public static ResumeSubscriptionMutationDocument Instance { get; } = new ResumeSubscriptionMutationDocument();
    }
}
#pragma warning restore 1591

#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResumeSubscriptionMutation
        : IResumeSubscriptionMutation
        , StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Every copy made by With reuses this executor.
        /// </summary>
        private readonly StrawberryShake.IOperationExecutor<IResumeSubscriptionResult> _operationExecutor;
        /// <summary>
        /// Only two formatters are needed because the mutation takes no input object.
        /// </summary>
        private readonly StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Applied in the order added; an object from the public constructor has an empty list.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> _configure
                                    = global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>>.Empty;

        public ResumeSubscriptionMutation(
            StrawberryShake.IOperationExecutor<IResumeSubscriptionResult> operationExecutor,
            StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null executor throws ArgumentNullException; the UUID and String formatters are
            // then resolved by type name.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Reached only through With. It takes the string formatter before the UUID formatter, and
        /// the call in With passes them in that order.
        /// </summary>
        private ResumeSubscriptionMutation(
            StrawberryShake.IOperationExecutor<IResumeSubscriptionResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> configure,
            StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _uUIDFormatter = uUIDFormatter;
        }


        global::System.Type StrawberryShake.IOperationRequestFactory.ResultType => typeof(IResumeSubscriptionResult);

        /// <summary>
        /// Leaves this object unchanged. For example, r.WithHttpClient(c) has one action while r
        /// still has none.
        /// </summary>
        public IResumeSubscriptionMutation With(global::System.Action<StrawberryShake.OperationRequest> configure)
            => new ResumeSubscriptionMutation(_operationExecutor, _configure.Add(configure), _stringFormatter, _uUIDFormatter);

        public IResumeSubscriptionMutation WithRequestUri(global::System.Uri requestUri)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.RequestUri] = requestUri);

        public IResumeSubscriptionMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.HttpClient] = httpClient);

        /// <summary>
        /// CreateRequest throws for a null idempotencyKey before any action or executor call. The
        /// await uses ConfigureAwait(false), so it does not resume on the caller's context.
        /// </summary>
        public async global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<IResumeSubscriptionResult>> ExecuteAsync(global::System.Guid workspaceId, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, idempotencyKey);
            foreach (var configure in _configure) configure(request);
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Forwards the built request and the optional strategy to the executor's Watch.
        /// </summary>
        public global::System.IObservable<StrawberryShake.IOperationResult<IResumeSubscriptionResult>> Watch(global::System.Guid workspaceId, string idempotencyKey, global::System.Nullable<StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request = CreateRequest(workspaceId, idempotencyKey);
            return _operationExecutor.Watch(request, strategy);
        }

        /// <summary>
        /// workspaceId is a Guid and cannot be null, so only the key can fail here.
        /// </summary>
        private StrawberryShake.OperationRequest CreateRequest(global::System.Guid workspaceId, string idempotencyKey)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("idempotencyKey", FormatIdempotencyKey(idempotencyKey));
            return CreateRequest(variables);
        }

        /// <summary>
        /// Sets the id to the document hash and the name to ResumeSubscription, as declared in
        /// Body, and attaches no files.
        /// </summary>
        private StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new StrawberryShake.OperationRequest(
                id: ResumeSubscriptionMutationDocument.Instance.Hash.Value,
                name: "ResumeSubscription",
                document: ResumeSubscriptionMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatWorkspaceId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// A null key throws ArgumentNullException naming value before the formatter runs.
        /// </summary>
        private object? FormatIdempotencyKey(string value)
            =>
              value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _stringFormatter.Format(value);

        /// <summary>
        /// Builds a request from caller-supplied variables, skipping the Format methods.
        /// </summary>
        StrawberryShake.OperationRequest StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

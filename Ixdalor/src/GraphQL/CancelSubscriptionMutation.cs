/*
 * Sends the billing cancelSubscription mutation for one workspace and selects the subscription's
 * id, status, cancelAt and cancelAtPeriodEnd. CancelSubscriptionMutationDocument holds the fixed
 * query text and its hash in one shared instance. CancelSubscriptionMutation formats the three
 * arguments into variables, wraps them with that document in an OperationRequest and hands the
 * request to the injected executor. With, WithRequestUri and WithHttpClient each return a new
 * object carrying one more request-editing action, and ExecuteAsync runs those actions just before
 * execution.
 */
#pragma warning disable 1591
#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CancelSubscriptionMutationDocument : StrawberryShake.IDocument
    {
        /// <summary>
        /// CreateRequest uses Hash.Value as the request id, so each request carries this hash
        /// together with the text from Body.
        /// </summary>
        public StrawberryShake.DocumentHash Hash { get; } = new(
            "md5Hash",
            "fbb6b2c8c020b4d6a1dbd8bda2ade277");

        /// <summary>
        /// Private, so the static Instance is the only object of this type.
        /// </summary>
        private CancelSubscriptionMutationDocument()
        {
        }
        public StrawberryShake.OperationKind Kind => StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Each read encodes the query to a new UTF-8 byte array. The names $workspaceId, $params
        /// and $idempotencyKey must match the keys CreateRequest adds, and CancelSubscription must
        /// match the name sent with the request.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation CancelSubscription($workspaceId: UUID!, $params: CancellationParams!, $idempotencyKey: String!) { billing { __typename cancelSubscription(workspaceId: $workspaceId, params: $params, idempotencyKey: $idempotencyKey) { __typename id status cancelAt cancelAtPeriodEnd } } }");
        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);
        public static CancelSubscriptionMutationDocument Instance { get; } = new CancelSubscriptionMutationDocument();
    }
}
#pragma warning restore 1591

#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CancelSubscriptionMutation
        : ICancelSubscriptionMutation
        , StrawberryShake.IOperationRequestFactory
    {
        private readonly StrawberryShake.IOperationExecutor<ICancelSubscriptionResult> _operationExecutor;
        /// <summary>
        /// The public constructor fetches each formatter once by GraphQL type name, and every copy
        /// that With makes reuses it unchanged.
        /// </summary>
        private readonly StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _cancellationParamsFormatter;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Holds the request-editing actions, which run in the order they were added; an object
        /// from the public constructor starts with none.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> _configure
                                    = global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>>.Empty;

        public CancelSubscriptionMutation(
            StrawberryShake.IOperationExecutor<ICancelSubscriptionResult> operationExecutor,
            StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null operationExecutor throws ArgumentNullException before any formatter is looked
            // up.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _cancellationParamsFormatter = serializerResolver.GetInputValueFormatter("CancellationParams");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Reached only through With, so it copies the fields without checks. Its parameter order
        /// differs from the field order, and With has to pass its arguments in exactly this order.
        /// </summary>
        private CancelSubscriptionMutation(
            StrawberryShake.IOperationExecutor<ICancelSubscriptionResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> configure,
            StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            StrawberryShake.Serialization.IInputValueFormatter cancellationParamsFormatter,
            StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _cancellationParamsFormatter = cancellationParamsFormatter;
            _uUIDFormatter = uUIDFormatter;
        }


        global::System.Type StrawberryShake.IOperationRequestFactory.ResultType => typeof(ICancelSubscriptionResult);

        /// <summary>
        /// ImmutableArray.Add returns a new array, so this object keeps its own actions. For
        /// example, m.WithRequestUri(a).WithRequestUri(b) holds two actions while m still holds
        /// none; both actions run in order, so the request URI ends up as b.
        /// </summary>
        public ICancelSubscriptionMutation With(global::System.Action<StrawberryShake.OperationRequest> configure)
            => new CancelSubscriptionMutation(_operationExecutor, _configure.Add(configure), _stringFormatter, _cancellationParamsFormatter, _uUIDFormatter);

        public ICancelSubscriptionMutation WithRequestUri(global::System.Uri requestUri)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.RequestUri] = requestUri);

        public ICancelSubscriptionMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.HttpClient] = httpClient);

        /// <summary>
        /// A null params or idempotencyKey throws ArgumentNullException while the request is built,
        /// before any action runs and before anything reaches the executor.
        /// </summary>
        public async global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<ICancelSubscriptionResult>> ExecuteAsync(global::System.Guid workspaceId, global::Ixdalor.GraphQL.CancellationParams @params, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, @params, idempotencyKey);
            foreach (var configure in _configure) configure(request);
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<StrawberryShake.IOperationResult<ICancelSubscriptionResult>> Watch(global::System.Guid workspaceId, global::Ixdalor.GraphQL.CancellationParams @params, string idempotencyKey, global::System.Nullable<StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request = CreateRequest(workspaceId, @params, idempotencyKey);
            return _operationExecutor.Watch(request, strategy);
        }

        /// <summary>
        /// Formats in argument order, so a null params throws before idempotencyKey is checked; the
        /// three keys are distinct, so Add cannot meet a duplicate.
        /// </summary>
        private StrawberryShake.OperationRequest CreateRequest(global::System.Guid workspaceId, global::Ixdalor.GraphQL.CancellationParams @params, string idempotencyKey)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("params", FormatParams(@params));
            variables.Add("idempotencyKey", FormatIdempotencyKey(idempotencyKey));
            return CreateRequest(variables);
        }

        /// <summary>
        /// Also serves IOperationRequestFactory.Create. The id is the document hash, the name
        /// matches the operation in Body, and no files are attached.
        /// </summary>
        private StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new StrawberryShake.OperationRequest(
                id: CancelSubscriptionMutationDocument.Instance.Hash.Value,
                name: "CancelSubscription",
                document: CancelSubscriptionMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatWorkspaceId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// A null argument throws an exception that names value, not the caller's params argument.
        /// </summary>
        private object? FormatParams(global::Ixdalor.GraphQL.CancellationParams value)
            =>
              value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _cancellationParamsFormatter.Format(value);

        private object? FormatIdempotencyKey(string value)
            =>
              value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _stringFormatter.Format(value);

        /// <summary>
        /// Takes a ready variables dictionary, so its values bypass the Format methods and their
        /// null checks.
        /// </summary>
        StrawberryShake.OperationRequest StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

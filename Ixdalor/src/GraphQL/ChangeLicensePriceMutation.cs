/*
 * Sends the licenses changePrice mutation for a workspace and selects the resulting quantity,
 * assigned, invited and unassigned counts. ChangeLicensePriceMutationDocument keeps the query text
 * and an md5-labelled hash in a single static instance. ChangeLicensePriceMutation converts the
 * workspace id, the ChangePriceIntent and the idempotency key into formatted variables, combines
 * them with that document into an OperationRequest, and hands the request to its executor.
 * Configuration calls never change the receiver: they return copies with a longer action list,
 * which ExecuteAsync applies to the request before running it.
 */
#pragma warning disable 1591
#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ChangeLicensePriceMutationDocument : StrawberryShake.IDocument
    {
        /// <summary>
        /// This value is sent as the request id by CreateRequest and travels with the query text on
        /// each request.
        /// </summary>
        public StrawberryShake.DocumentHash Hash { get; } = new(
            "md5Hash",
            "62d7e5df9058878c74ad0522f2c5c2c3");

        private ChangeLicensePriceMutationDocument()
        {
        }
        public StrawberryShake.OperationKind Kind => StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Builds a new UTF-8 array on every read. The variables $workspaceId, $intent and
        /// $idempotencyKey correspond to the dictionary keys in CreateRequest, and the operation
        /// name ChangeLicensePrice is the same name given to OperationRequest.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation ChangeLicensePrice($workspaceId: UUID!, $intent: ChangePriceIntent!, $idempotencyKey: String!) { licenses { __typename changePrice(workspaceId: $workspaceId, intent: $intent, idempotencyKey: $idempotencyKey) { __typename quantity assigned invited unassigned } } }");
        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);
        /// <summary>
        /// Created once when the type initializes; the mutation class reads both the hash and the
        /// document from here.
        /// </summary>
        public static ChangeLicensePriceMutationDocument Instance { get; } = new ChangeLicensePriceMutationDocument();
    }
}
#pragma warning restore 1591

#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ChangeLicensePriceMutation
        : IChangeLicensePriceMutation
        , StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// A single executor that every copy produced by With shares.
        /// </summary>
        private readonly StrawberryShake.IOperationExecutor<IChangeLicensePriceResult> _operationExecutor;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _changePriceIntentFormatter;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// Starts empty; only the private constructor, called from With, supplies a longer list.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> _configure
                                    = global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>>.Empty;

        /// <summary>
        /// Throws ArgumentNullException for a null executor. The formatter lookups use the type
        /// names UUID, ChangePriceIntent and String, as declared for the variables in Body.
        /// </summary>
        public ChangeLicensePriceMutation(
            StrawberryShake.IOperationExecutor<IChangeLicensePriceResult> operationExecutor,
            StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _changePriceIntentFormatter = serializerResolver.GetInputValueFormatter("ChangePriceIntent");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Trusts its arguments because With passes fields that the public constructor already set.
        /// The formatter parameters come string first and UUID last, and the call in With follows
        /// that order.
        /// </summary>
        private ChangeLicensePriceMutation(
            StrawberryShake.IOperationExecutor<IChangeLicensePriceResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> configure,
            StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            StrawberryShake.Serialization.IInputValueFormatter changePriceIntentFormatter,
            StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _changePriceIntentFormatter = changePriceIntentFormatter;
            _uUIDFormatter = uUIDFormatter;
        }


        global::System.Type StrawberryShake.IOperationRequestFactory.ResultType => typeof(IChangeLicensePriceResult);

        /// <summary>
        /// For example, x.WithRequestUri(u).WithHttpClient(c) yields an object with two actions,
        /// one per context key, while x keeps an empty list.
        /// </summary>
        public IChangeLicensePriceMutation With(global::System.Action<StrawberryShake.OperationRequest> configure)
            => new ChangeLicensePriceMutation(_operationExecutor, _configure.Add(configure), _stringFormatter, _changePriceIntentFormatter, _uUIDFormatter);

        public IChangeLicensePriceMutation WithRequestUri(global::System.Uri requestUri)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.RequestUri] = requestUri);

        /// <summary>
        /// Stores the client in the request's ContextData under the key that HttpConnection defines
        /// for it.
        /// </summary>
        public IChangeLicensePriceMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.HttpClient] = httpClient);

        /// <summary>
        /// Request creation comes first, so null argument checks happen there; the configure
        /// actions then edit the request in order, and the executor is awaited without resuming on
        /// the caller's context.
        /// </summary>
        public async global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<IChangeLicensePriceResult>> ExecuteAsync(global::System.Guid workspaceId, global::Ixdalor.GraphQL.ChangePriceIntent intent, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, intent, idempotencyKey);
            foreach (var configure in _configure) configure(request);
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Passes strategy, which is null unless given, straight to the executor's Watch together
        /// with a freshly built request.
        /// </summary>
        public global::System.IObservable<StrawberryShake.IOperationResult<IChangeLicensePriceResult>> Watch(global::System.Guid workspaceId, global::Ixdalor.GraphQL.ChangePriceIntent intent, string idempotencyKey, global::System.Nullable<StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request = CreateRequest(workspaceId, intent, idempotencyKey);
            return _operationExecutor.Watch(request, strategy);
        }

        /// <summary>
        /// Order of evaluation decides which null is reported: intent is checked before
        /// idempotencyKey.
        /// </summary>
        private StrawberryShake.OperationRequest CreateRequest(global::System.Guid workspaceId, global::Ixdalor.GraphQL.ChangePriceIntent intent, string idempotencyKey)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("intent", FormatIntent(intent));
            variables.Add("idempotencyKey", FormatIdempotencyKey(idempotencyKey));
            return CreateRequest(variables);
        }

        private StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new StrawberryShake.OperationRequest(
                id: ChangeLicensePriceMutationDocument.Instance.Hash.Value,
                name: "ChangeLicensePrice",
                document: ChangeLicensePriceMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatWorkspaceId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// Rejects a null intent with ArgumentNullException before the formatter sees it.
        /// </summary>
        private object? FormatIntent(global::Ixdalor.GraphQL.ChangePriceIntent value)
            =>
              value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _changePriceIntentFormatter.Format(value);

        private object? FormatIdempotencyKey(string value)
            =>
              value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _stringFormatter.Format(value);

        /// <summary>
        /// Builds a request straight from caller-supplied variables, so no Format method or null
        /// check is involved.
        /// </summary>
        StrawberryShake.OperationRequest StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

/*
 * Sends the licenses purchase mutation for a workspace and reads back quantity, assigned, invited
 * and unassigned. PurchaseLicensesMutationDocument holds the query and its hash as a single
 * instance. PurchaseLicensesMutation formats the workspace id, a PurchaseLicensesIntent and an
 * idempotency key into a variables dictionary, builds an OperationRequest from it and that
 * document, and passes the request to an injected executor. Extra request settings accumulate
 * through With and its two helpers, each returning a new object, and ExecuteAsync applies them in
 * order before execution.
 */
#pragma warning disable 1591
#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class PurchaseLicensesMutationDocument : StrawberryShake.IDocument
    {
        /// <summary>
        /// Supplies the request id: CreateRequest passes Hash.Value as the id alongside the
        /// document itself.
        /// </summary>
        public StrawberryShake.DocumentHash Hash { get; } = new(
            "md5Hash",
            "234485948af419fd605922141bbfe141");

        /// <summary>
        /// The only construction path is the static Instance below.
        /// </summary>
        private PurchaseLicensesMutationDocument()
        {
        }
        public StrawberryShake.OperationKind Kind => StrawberryShake.OperationKind.Mutation;

        /// <summary>
        /// Encoded afresh on each access. Renaming $workspaceId, $intent or $idempotencyKey here
        /// would require the same change to the keys added in CreateRequest.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => global::System.Text.Encoding.UTF8.GetBytes("mutation PurchaseLicenses($workspaceId: UUID!, $intent: PurchaseLicensesIntent!, $idempotencyKey: String!) { licenses { __typename purchase(workspaceId: $workspaceId, intent: $intent, idempotencyKey: $idempotencyKey) { __typename quantity assigned invited unassigned } } }");
        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);
        public static PurchaseLicensesMutationDocument Instance { get; } = new PurchaseLicensesMutationDocument();
    }
}
#pragma warning restore 1591

#nullable enable

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class PurchaseLicensesMutation
        : IPurchaseLicensesMutation
        , StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// All copies made by With share this executor.
        /// </summary>
        private readonly StrawberryShake.IOperationExecutor<IPurchaseLicensesResult> _operationExecutor;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Resolved from the type name PurchaseLicensesIntent, which matches the declared type of
        /// $intent.
        /// </summary>
        private readonly StrawberryShake.Serialization.IInputValueFormatter _purchaseLicensesIntentFormatter;
        private readonly StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
        /// <summary>
        /// The actions ExecuteAsync runs on each request, in the order they were added; the list is
        /// never modified in place.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> _configure
                                    = global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>>.Empty;

        public PurchaseLicensesMutation(
            StrawberryShake.IOperationExecutor<IPurchaseLicensesResult> operationExecutor,
            StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Null-checks only the executor; the serializer resolver is used immediately for the
            // three lookups.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _purchaseLicensesIntentFormatter = serializerResolver.GetInputValueFormatter("PurchaseLicensesIntent");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        /// <summary>
        /// Called only by With, so the values are already validated. The argument order is string,
        /// intent, then UUID formatter, which differs from the field declarations, and the call in
        /// With matches it.
        /// </summary>
        private PurchaseLicensesMutation(
            StrawberryShake.IOperationExecutor<IPurchaseLicensesResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<StrawberryShake.OperationRequest>> configure,
            StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            StrawberryShake.Serialization.IInputValueFormatter purchaseLicensesIntentFormatter,
            StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _purchaseLicensesIntentFormatter = purchaseLicensesIntentFormatter;
            _uUIDFormatter = uUIDFormatter;
        }


        global::System.Type StrawberryShake.IOperationRequestFactory.ResultType => typeof(IPurchaseLicensesResult);

        /// <summary>
        /// Appends to a copy of the action list. Starting from an object with one action, With(f)
        /// returns an object with two, and the original still has one.
        /// </summary>
        public IPurchaseLicensesMutation With(global::System.Action<StrawberryShake.OperationRequest> configure)
            => new PurchaseLicensesMutation(_operationExecutor, _configure.Add(configure), _stringFormatter, _purchaseLicensesIntentFormatter, _uUIDFormatter);

        /// <summary>
        /// Puts the URI into ContextData under HttpConnection's request URI key when the action
        /// runs.
        /// </summary>
        public IPurchaseLicensesMutation WithRequestUri(global::System.Uri requestUri)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.RequestUri] = requestUri);

        public IPurchaseLicensesMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData[StrawberryShake.Transport.Http.HttpConnection.HttpClient] = httpClient);

        /// <summary>
        /// A null intent or idempotencyKey throws ArgumentNullException inside CreateRequest,
        /// before any action runs or the executor is called; the executor's result is then returned
        /// as is.
        /// </summary>
        public async global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<IPurchaseLicensesResult>> ExecuteAsync(global::System.Guid workspaceId, global::Ixdalor.GraphQL.PurchaseLicensesIntent intent, string idempotencyKey, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, intent, idempotencyKey);
            foreach (var configure in _configure) configure(request);
            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the request the same way and hands it, with the optional strategy, to the
        /// executor's Watch.
        /// </summary>
        public global::System.IObservable<StrawberryShake.IOperationResult<IPurchaseLicensesResult>> Watch(global::System.Guid workspaceId, global::Ixdalor.GraphQL.PurchaseLicensesIntent intent, string idempotencyKey, global::System.Nullable<StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request = CreateRequest(workspaceId, intent, idempotencyKey);
            return _operationExecutor.Watch(request, strategy);
        }

        /// <summary>
        /// Each Format call runs before its Add, so the first null argument in parameter order is
        /// the one reported.
        /// </summary>
        private StrawberryShake.OperationRequest CreateRequest(global::System.Guid workspaceId, global::Ixdalor.GraphQL.PurchaseLicensesIntent intent, string idempotencyKey)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("intent", FormatIntent(intent));
            variables.Add("idempotencyKey", FormatIdempotencyKey(idempotencyKey));
            return CreateRequest(variables);
        }

        /// <summary>
        /// Shared by the typed overload and the factory interface; no files are attached, and the
        /// strategy is RequestStrategy.Default.
        /// </summary>
        private StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new StrawberryShake.OperationRequest(
                id: PurchaseLicensesMutationDocument.Instance.Hash.Value,
                name: "PurchaseLicenses",
                document: PurchaseLicensesMutationDocument.Instance,
                variables: variables,
                files: null,
                strategy: StrawberryShake.RequestStrategy.Default);
        }

        private object? FormatWorkspaceId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        /// <summary>
        /// A null intent throws ArgumentNullException, and the exception names value.
        /// </summary>
        private object? FormatIntent(global::Ixdalor.GraphQL.PurchaseLicensesIntent value)
            =>
              value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _purchaseLicensesIntentFormatter.Format(value);

        private object? FormatIdempotencyKey(string value)
            =>
              value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _stringFormatter.Format(value);

        /// <summary>
        /// A caller holding raw variables gets a request without any formatting or null checks.
        /// </summary>
        StrawberryShake.OperationRequest StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

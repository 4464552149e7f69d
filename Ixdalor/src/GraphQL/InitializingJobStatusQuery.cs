/*
 * Runs the InitializingJobStatus query for a single job id through a StrawberryShake operation
 * executor. The constructor resolves the input formatter for the UUID scalar once. Every request
 * then converts the Guid with it and stores the result under the variable name "id". With,
 * WithRequestUri and WithHttpClient return new query objects that share the executor and the
 * formatter but hold one more configuration action. ExecuteAsync applies those actions in order
 * before awaiting the executor, and Watch returns the executor's observable for a request built
 * the same way.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Fetches a transfer job that hasn't fully initialized in the Pylon data layer yet.
    /// &#10; Nearly identical schema to the <see cref="JobStatus"/> query, however it has
    /// &#10; a union type field for the job state &#10; to indicate errors that're
    /// encountered during initialization.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InitializingJobStatusQuery
        : global::Ixdalor.GraphQL.IInitializingJobStatusQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Sends requests and maps responses to IInitializingJobStatusResult. It is shared by every
        /// copy made through With.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInitializingJobStatusResult> _operationExecutor;
        /// <summary>
        /// Formats Guid values for the UUID scalar. It is looked up from the resolver once in the
        /// public constructor and reused for every request and every copy.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Holds the configuration actions applied by ExecuteAsync. The list is immutable and
        /// starts empty, so each With call produces a separate list and leaves this one untouched.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public InitializingJobStatusQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInitializingJobStatusResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null executor is rejected here. The private constructor relies on this check
            // because it only receives the executor of an existing instance.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // Resolving the formatter here means each call later only has to call Format, with no
            // lookup.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private InitializingJobStatusQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInitializingJobStatusResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IInitializingJobStatusResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInitializingJobStatusQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // The copy receives the already-resolved formatter, so it never needs the serializer
            // resolver.
            return new global::Ixdalor.GraphQL.InitializingJobStatusQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInitializingJobStatusQuery WithRequestUri(global::System.Uri requestUri)
        {
            // Puts the URI in the request's ContextData under the HTTP transport key. Among
            // several WithRequestUri calls, the last one applied wins.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInitializingJobStatusQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Puts the HttpClient in ContextData under the transport's client key. Later calls
            // overwrite earlier ones.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInitializingJobStatusResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            // The Guid is formatted before any configure action runs, so an action that replaces
            // Variables sees the formatted id.
            var request = CreateRequest(id);

            // Actions run in the order they were added. An empty list leaves the request
            // unchanged.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            // The continuation does not resume on the caller's synchronization context.
            return
                await _operationExecutor.ExecuteAsync(request, cancellationToken)
                    .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInitializingJobStatusResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request =
                CreateRequest(id);

            // The optional strategy is passed to the executor unchanged. When it is null, the
            // executor chooses its own default.
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid id)
        {
            // Each request gets its own dictionary, so requests for different ids never share
            // variable state.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // The key "id" matches the $id variable declared in the query body. Renaming either
            // one without the other leaves the variable unbound.
            variables.Add("id", FormatId(
                id));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object>? variables)
        {
            // The id comes from the document's hash value and the name matches the operation name
            // in the body, which keeps this request consistent with
            // InitializingJobStatusQueryDocument.Instance.
            return
                new global::StrawberryShake.OperationRequest(
                    id: global::Ixdalor.GraphQL.InitializingJobStatusQueryDocument.Instance.Hash.Value,
                    name: "InitializingJobStatus",
                    document: global::Ixdalor.GraphQL.InitializingJobStatusQueryDocument.Instance,
                    variables: variables,
                    files: null,
                    strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Guid is a value type and cannot be null, so unlike the reference-typed formatters
        /// elsewhere, this method has no null check.
        /// </summary>
        private object? FormatId(
            global::System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        /// <summary>
        /// Passes the dictionary straight through, so any caller must already supply the key "id"
        /// with a formatted value.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest(variables);
        }
    }
}
#pragma warning restore

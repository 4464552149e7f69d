/*
 * Runs the JobStatus query for a job id through a StrawberryShake operation executor. The UUID
 * formatter is resolved once in the public constructor. Every request formats the Guid with it and
 * stores the result under "id". With, WithRequestUri and WithHttpClient produce new query objects
 * that share the executor and the formatter and add one request-configuration action. ExecuteAsync
 * applies those actions in order before awaiting the executor, and Watch passes a request built
 * the same way to the executor's observable.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobStatusQuery
        : global::Ixdalor.GraphQL.IJobStatusQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Sends the query and maps responses to IJobStatusResult. It is shared across copies.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IJobStatusResult> _operationExecutor;
        /// <summary>
        /// Formats Guid values for the UUID scalar. It is resolved once and handed to every copy.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Holds the actions applied by ExecuteAsync. The array is immutable and starts empty, so a
        /// With call never changes it.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public JobStatusQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IJobStatusResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Rejects a null executor. The private constructor reuses an executor that has already
            // been checked.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // The lookup by the name "UUID" happens once here, not on each request.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private JobStatusQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IJobStatusResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IJobStatusResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IJobStatusQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Example: q.With(a) holds [a], and q.With(a).With(b) holds [a, b]. q itself stays
            // empty.
            return new global::Ixdalor.GraphQL.JobStatusQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IJobStatusQuery WithRequestUri(global::System.Uri requestUri)
        {
            // Writes the request URI under the HTTP transport's ContextData key. The last write
            // wins.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IJobStatusQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Writes the HttpClient under the transport's ContextData key, and the last write
            // wins.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobStatusResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Builds a new request with the formatted id before the actions run.
            var request = CreateRequest(id);

            // Actions run in insertion order, so a later one can overwrite context set by an
            // earlier one.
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
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobStatusResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request =
                CreateRequest(id);

            // The strategy is passed through as given, including null.
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid id)
        {
            // A fresh dictionary keeps each request's variables separate.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // "id" matches $id in the JobStatus body.
            variables.Add("id", FormatId(
                id));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object>? variables)
        {
            // The id is the document hash value and the name is the operation name "JobStatus".
            return
                new global::StrawberryShake.OperationRequest(
                    id: global::Ixdalor.GraphQL.JobStatusQueryDocument.Instance.Hash.Value,
                    name: "JobStatus",
                    document: global::Ixdalor.GraphQL.JobStatusQueryDocument.Instance,
                    variables: variables,
                    files: null,
                    strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// A Guid cannot be null, so the value goes straight to the formatter.
        /// </summary>
        private object? FormatId(
            global::System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        /// <summary>
        /// Passes the dictionary through unchanged. Callers must already provide a formatted "id".
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest(variables);
        }
    }
}
#pragma warning restore

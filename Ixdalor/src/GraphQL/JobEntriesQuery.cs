/*
 * Runs the JobEntries query for a job id through a StrawberryShake operation executor. The
 * constructor resolves the UUID input formatter once. Each request made by ExecuteAsync or Watch
 * formats the Guid with it and stores the result under "id", matching $id in
 * JobEntriesQueryDocument. With, WithRequestUri and WithHttpClient return new query objects that
 * share the executor and the formatter and hold one more configuration action. ExecuteAsync runs
 * those actions in order on a fresh request before awaiting the executor.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Fetches all entries (and their statuses) for the given job.
    /// Entries are the individual files/folders that make up a job,
    /// which are sent from the source agent to the destination agent.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobEntriesQuery
        : global::Ixdalor.GraphQL.IJobEntriesQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Sends the query and maps responses to IJobEntriesResult. It is shared by every copy made
        /// through With.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IJobEntriesResult> _operationExecutor;
        /// <summary>
        /// Formats Guid ids for the UUID scalar. It is resolved once and passed along to every
        /// copy.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
        /// <summary>
        /// Holds the immutable list of actions applied to each request in ExecuteAsync. The list
        /// starts empty.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public JobEntriesQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IJobEntriesResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // The only null check on the executor. The private constructor receives the executor
            // of an existing instance.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // The formatter is looked up by the scalar's schema name "UUID". Doing it here means
            // per-call formatting needs no lookup.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private JobEntriesQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IJobEntriesResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IJobEntriesResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IJobEntriesQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Returns a copy with one more action and leaves this instance's list as it was.
            return new global::Ixdalor.GraphQL.JobEntriesQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IJobEntriesQuery WithRequestUri(global::System.Uri requestUri)
        {
            // Sets the transport's request URI in ContextData. The last URI applied wins.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IJobEntriesQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Sets the HttpClient in ContextData. A later call replaces an earlier one.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobEntriesResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Formats the id into a new variables dictionary before any action runs.
            var request = CreateRequest(id);

            // Actions run in the order they were added. With none, the request is sent as built.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context.
            return
                await _operationExecutor.ExecuteAsync(request, cancellationToken)
                    .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobEntriesResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request =
                CreateRequest(id);

            // A null strategy is passed through, leaving the choice to the executor.
            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid id)
        {
            // A new dictionary for each request means calls with different ids share no variables.
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // "id" must match $id in the query body.
            variables.Add("id", FormatId(
                id));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object>? variables)
        {
            // The request id is the document's hash value and the name is "JobEntries", both taken
            // from the same document instance.
            return
                new global::StrawberryShake.OperationRequest(
                    id: global::Ixdalor.GraphQL.JobEntriesQueryDocument.Instance.Hash.Value,
                    name: "JobEntries",
                    document: global::Ixdalor.GraphQL.JobEntriesQueryDocument.Instance,
                    variables: variables,
                    files: null,
                    strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Needs no null check, because a Guid cannot be null.
        /// </summary>
        private object? FormatId(
            global::System.Guid value)
        {
            return _uUIDFormatter.Format(value);
        }

        /// <summary>
        /// Uses the given dictionary as it is, so it must already hold a formatted "id".
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest(variables);
        }
    }
}
#pragma warning restore

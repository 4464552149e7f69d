/*
 * Sends the InFlightJobsBadge GraphQL query through a StrawberryShake operation executor. The
 * query takes no arguments, so every request is built with no variables. With, WithRequestUri and
 * WithHttpClient do not change the object they are called on. Each returns a new query that shares
 * the executor and holds one more request-configuration action. ExecuteAsync builds a fresh
 * OperationRequest from the shared InFlightJobsBadgeQueryDocument, runs the stored actions on it
 * in the order they were added, and then awaits the executor. Watch builds the same kind of
 * request and returns the executor's observable.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InFlightJobsBadgeQuery
        : global::Ixdalor.GraphQL.IInFlightJobsBadgeQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// Sends requests and maps responses to IInFlightJobsBadgeResult. It is set once and shared
        /// by every copy made through With.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInFlightJobsBadgeResult> _operationExecutor;
        /// <summary>
        /// Holds the actions that ExecuteAsync applies to each request. The array is immutable, so
        /// Add in With yields a new array and the original query keeps its own list. A query built
        /// through the public constructor starts with an empty list.
        /// </summary>
        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public InFlightJobsBadgeQuery(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInFlightJobsBadgeResult> operationExecutor)
        {
            // Only the public constructor checks for a null executor. The private constructor is
            // reached only from With, which passes this instance's executor, and that executor has
            // already passed this check.
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
        }

        private InFlightJobsBadgeQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInFlightJobsBadgeResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
        }

        /// <inheritdoc />
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IInFlightJobsBadgeResult);

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInFlightJobsBadgeQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            // Example: q.With(a).With(b) gives a query whose list is [a, b], while q still has an
            // empty list.
            return new global::Ixdalor.GraphQL.InFlightJobsBadgeQuery(_operationExecutor, _configure.Add(configure));
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInFlightJobsBadgeQuery WithRequestUri(global::System.Uri requestUri)
        {
            // Stores the URI in ContextData under the HTTP transport's request-URI key. Calling
            // WithRequestUri twice adds two actions. Because they run in order, the later URI
            // overwrites the earlier one.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public global::Ixdalor.GraphQL.IInFlightJobsBadgeQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
        {
            // Stores the client in ContextData under the transport's HttpClient key, with the same
            // last-one-wins behaviour as WithRequestUri.
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInFlightJobsBadgeResult>> ExecuteAsync(
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            // Builds a new request on each call, so changes made by the configure actions never
            // carry over to the next execution.
            var request = CreateRequest();

            // Actions run in insertion order. With an empty list, the request goes out exactly as
            // CreateRequest built it.
            foreach (var configure in _configure)
            {
                configure(request);
            }

            // ConfigureAwait(false) means the continuation does not try to resume on the caller's
            // synchronization context.
            return
                await _operationExecutor.ExecuteAsync(request, cancellationToken)
                    .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInFlightJobsBadgeResult>> Watch(
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default)
        {
            var request =
                CreateRequest();

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest()
        {
            return CreateRequest(null);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object>? variables)
        {
            // The request always carries null variables, whatever dictionary is passed in. Its id
            // is the document's hash value and its name is the operation name, so both are fixed
            // for this query.
            return
                new global::StrawberryShake.OperationRequest(
                    id: global::Ixdalor.GraphQL.InFlightJobsBadgeQueryDocument.Instance.Hash.Value,
                    name: "InFlightJobsBadge",
                    document: global::Ixdalor.GraphQL.InFlightJobsBadgeQueryDocument.Instance,
                    variables: null,
                    files: null,
                    strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// StrawberryShake calls this to rebuild the request. It ignores the dictionary and returns
        /// the same request as the parameterless CreateRequest.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest();
        }
    }
}
#pragma warning restore

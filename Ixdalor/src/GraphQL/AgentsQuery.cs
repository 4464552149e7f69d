/*
 * Runs a query that takes no variables through an injected operation executor. With returns a new
 * instance holding the same executor and a longer list of request actions, leaving the original
 * instance unchanged. ExecuteAsync creates a fresh OperationRequest from the shared document,
 * applies the stored actions in insertion order and awaits the executor, while Watch creates the
 * same request and returns the executor's observable stream.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using StrawberryShake;
    using StrawberryShake.Transport;
    using StrawberryShake.Transport.Http;
    using StrawberryShake.Serialization;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class AgentsQuery
        : IAgentsQuery
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IAgentsResult> _operationExecutor;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public AgentsQuery(
            IOperationExecutor<IAgentsResult> operationExecutor)
        {
            // Only this public path checks for null; the private constructor is reached only
            // through With, which passes an executor that was already checked.
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
        }
            
        private AgentsQuery(
            IOperationExecutor<IAgentsResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
        }
        
        Type IOperationRequestFactory.ResultType => typeof(IAgentsResult);
        
        /// <summary>
        /// WithRequestUri and WithHttpClient are built on this, so each of them also returns a new
        /// instance rather than changing this one.
        /// </summary>
        public IAgentsQuery With(Action<OperationRequest> configure) =>
            new AgentsQuery(_operationExecutor, _configure.Add(configure));

        public IAgentsQuery WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public IAgentsQuery WithHttpClient(System.Net.Http.HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        
        public async Task<IOperationResult<IAgentsResult>> ExecuteAsync(
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest();

            // Each action writes into the ContextData of a request made for this call alone; with
            // two actions for the same key, the one added later wins.
            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                    .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IAgentsResult>> Watch(ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest();

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest()
        {
            return CreateRequest(
                variables: null
                );
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object>? variables)
        {
            return new OperationRequest(
                AgentsQueryDocument.Instance.Hash.Value,
                "Agents",
                AgentsQueryDocument.Instance,
                variables,
                null,
                RequestStrategy.Default);
        }
        
        /// <summary>
        /// The variables argument is ignored because this query takes none, so any dictionary,
        /// including an empty one, yields the same request.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables) =>
                CreateRequest();
    }
}

/*
 * Runs a query keyed by one Guid, agentId, through an injected executor. The constructor resolves
 * the UUID input formatter once; With copies carry that formatter and the executor forward and
 * only extend the list of request actions. For each ExecuteAsync or Watch call, the Guid is
 * formatted into a fresh one-entry variables dictionary, paired with the shared query document in
 * a new OperationRequest, and sent to the executor; ExecuteAsync runs the stored actions on the
 * request first, in insertion order.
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
    public class AgentNavQuery
        : IAgentNavQuery
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<IAgentNavResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public AgentNavQuery(
            IOperationExecutor<IAgentNavResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ??
                throw new ArgumentNullException(nameof(operationExecutor));
            // Resolved once, by the scalar name "UUID", so every request from this instance and
            // from the copies With makes uses the same formatter object.
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }
            
        private AgentNavQuery(
            IOperationExecutor<IAgentNavResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure, IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }
        
        Type IOperationRequestFactory.ResultType => typeof(IAgentNavResult);
        
        /// <summary>
        /// Leaves this instance untouched: ImmutableArray.Add returns a new array, so two chains
        /// started from the same query do not see each other's actions.
        /// </summary>
        public IAgentNavQuery With(Action<OperationRequest> configure) =>
            new AgentNavQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter);

        public IAgentNavQuery WithRequestUri(Uri requestUri) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public IAgentNavQuery WithHttpClient(System.Net.Http.HttpClient httpClient) =>
            With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        
        public async Task<IOperationResult<IAgentNavResult>> ExecuteAsync(
            global::System.Guid agentId, 
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(agentId);

            // Actions run in the order With added them, on a request built for this call only; two
            // actions writing the same ContextData key leave the later one's value.
            foreach (Action<OperationRequest> configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken)
                    .ConfigureAwait(false);
        }

        public IObservable<IOperationResult<IAgentNavResult>> Watch(global::System.Guid agentId, ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(agentId);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(global::System.Guid agentId)
        {
            var variables = new Dictionary<string, object>();
            // The dictionary holds the formatter's output for the Guid, not the Guid itself, under
            // the same literal key on every call.
            variables.Add("agentId", FormatAgentId(agentId));
            return CreateRequest(
                variables: variables
                );
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object>? variables)
        {
            return new OperationRequest(
                AgentNavQueryDocument.Instance.Hash.Value,
                "AgentNav",
                AgentNavQueryDocument.Instance,
                variables,
                null,
                RequestStrategy.Default);
        }
        private object FormatAgentId(global::System.Guid value) =>
            _uUIDFormatter.Format(value);

        /// <summary>
        /// Passes a caller-supplied dictionary through unchanged; no UUID formatting is applied on
        /// this path.
        /// </summary>
        OperationRequest IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables) =>
                CreateRequest(variables);
    }
}

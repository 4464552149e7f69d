using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using global::StrawberryShake;
using global::StrawberryShake.Serialization;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class LeaveForAgentMutation
        : ILeaveForAgentMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly IOperationExecutor<ILeaveForAgentResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public LeaveForAgentMutation(
            IOperationExecutor<ILeaveForAgentResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private LeaveForAgentMutation(
            IOperationExecutor<ILeaveForAgentResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(ILeaveForAgentResult);

        /// <inheritdoc />
        public ILeaveForAgentMutation With(
            Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new LeaveForAgentMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        /// <inheritdoc />
        public ILeaveForAgentMutation WithRequestUri(
            Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public ILeaveForAgentMutation WithHttpClient(
            HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async Task<IOperationResult<ILeaveForAgentResult>> ExecuteAsync(
            System.Guid agentId,
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(agentId);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<ILeaveForAgentResult>> Watch(
            System.Guid agentId,
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(agentId);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(
            System.Guid agentId)
        {
            var variables = new Dictionary<string, object>();
            variables.Add("agentId", FormatAgentId(agentId));


            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object> variables)
        {
            return new OperationRequest(
                LeaveForAgentMutationDocument.Instance.Hash.Value,
                "LeaveForAgent",
                LeaveForAgentMutationDocument.Instance,
                variables,
                null,
                RequestStrategy.Default);
        }
        private object FormatAgentId(System.Guid value) => _uUIDFormatter.Format(value);

        OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest(variables);
        }
    }
}

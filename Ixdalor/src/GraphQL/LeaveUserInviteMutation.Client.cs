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
    public class LeaveUserInviteMutation
        : ILeaveUserInviteMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly IOperationExecutor<ILeaveUserInviteResult> _operationExecutor;
        private readonly IInputValueFormatter _uUIDFormatter;
        private readonly IInputValueFormatter _stringFormatter;
        private readonly ImmutableArray<Action<OperationRequest>> _configure = ImmutableArray<Action<OperationRequest>>.Empty;

        public LeaveUserInviteMutation(
            IOperationExecutor<ILeaveUserInviteResult> operationExecutor,
            ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
        }

        private LeaveUserInviteMutation(
            IOperationExecutor<ILeaveUserInviteResult> operationExecutor,
            ImmutableArray<Action<OperationRequest>> configure,
            IInputValueFormatter uUIDFormatter,
            IInputValueFormatter stringFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
            _stringFormatter = stringFormatter;
        }

        System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(ILeaveUserInviteResult);

        /// <inheritdoc />
        public ILeaveUserInviteMutation With(
            Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new LeaveUserInviteMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter,
                _stringFormatter);
        }

        /// <inheritdoc />
        public ILeaveUserInviteMutation WithRequestUri(
            Uri requestUri)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
        }

        /// <inheritdoc />
        public ILeaveUserInviteMutation WithHttpClient(
            HttpClient httpClient)
        {
            return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
        }

        /// <inheritdoc />
        public async Task<IOperationResult<ILeaveUserInviteResult>> ExecuteAsync(
            System.Guid agentId,
            string path,
            CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(agentId, path);

            foreach (var configure in _configure)
            {
                configure(request);
            }

            return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public IObservable<IOperationResult<ILeaveUserInviteResult>> Watch(
            System.Guid agentId,
            string path,
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            var request = CreateRequest(agentId, path);

            return _operationExecutor.Watch(request, strategy);
        }

        private OperationRequest CreateRequest(
            System.Guid agentId,
            string path)
        {
            var variables = new Dictionary<string, object>();
            variables.Add("agentId", FormatAgentId(agentId));
            variables.Add("path", FormatPath(path));


            return CreateRequest(variables);
        }

        private OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object> variables)
        {
            return new OperationRequest(
                LeaveUserInviteMutationDocument.Instance.Hash.Value,
                "LeaveUserInvite",
                LeaveUserInviteMutationDocument.Instance,
                variables,
                null,
                RequestStrategy.Default);
        }
        private object FormatAgentId(System.Guid value) => _uUIDFormatter.Format(value);
        private object FormatPath(string? value) => _stringFormatter.Format(value ?? throw new System.ArgumentNullException(nameof(value)));

        OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            IReadOnlyDictionary<string, object> variables)
        {
            return CreateRequest(variables);
        }
    }
}

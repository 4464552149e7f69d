using System.CodeDom.Compiler;
using StrawberryShake;
using StrawberryShake.Serialization;
using System.Net.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class WorkspacePaymentSummaryQuery
        : IWorkspacePaymentSummaryQuery
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IWorkspacePaymentSummaryResult> _operationExecutor;

        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;

        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public WorkspacePaymentSummaryQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IWorkspacePaymentSummaryResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private WorkspacePaymentSummaryQuery(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IWorkspacePaymentSummaryResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IWorkspacePaymentSummaryResult);

        public global::Ixdalor.GraphQL.IWorkspacePaymentSummaryQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new global::Ixdalor.GraphQL.WorkspacePaymentSummaryQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter);
        }

        public global::Ixdalor.GraphQL.IWorkspacePaymentSummaryQuery WithRequestUri(
            global::System.Uri requestUri)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public global::Ixdalor.GraphQL.IWorkspacePaymentSummaryQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IWorkspacePaymentSummaryResult>> ExecuteAsync(
            global::System.Guid workspaceId,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId);

            foreach (var action in _configure)
            {
                action(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IWorkspacePaymentSummaryResult>> Watch(
            global::System.Guid workspaceId,
            global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(workspaceId);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid workspaceId)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => new global::StrawberryShake.OperationRequest(
                id: WorkspacePaymentSummaryQueryDocument.Instance.Hash.Value,
                name: "WorkspacePaymentSummary",
                document: global::Ixdalor.GraphQL.WorkspacePaymentSummaryQueryDocument.Instance,
                variables: variables,
                strategy: global::StrawberryShake.RequestStrategy.Default);

        private object? FormatWorkspaceId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

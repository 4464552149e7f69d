using System.CodeDom.Compiler;
using System.Text;
using StrawberryShake;
using StrawberryShake.Serialization;
using System.Net.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class WithdrawWorkspaceInviteMutationDocument
        : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } = new("md5Hash", "83a912720d4b4ae7fc718a481c77d097");

        private WithdrawWorkspaceInviteMutationDocument() { }

        public static global::Ixdalor.GraphQL.WithdrawWorkspaceInviteMutationDocument Instance { get; } = new global::Ixdalor.GraphQL.WithdrawWorkspaceInviteMutationDocument();

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        public global::System.ReadOnlySpan<byte> Body => System.Text.Encoding.UTF8.GetBytes("mutation WithdrawWorkspaceInvite($workspaceId: UUID!, $pendingInviteId: UUID!) { workspaces { __typename revokePendingWorkspaceInvite(workspaceId: $workspaceId, pendingInviteId: $pendingInviteId) } }");

        public override string ToString() => Encoding.UTF8.GetString(this.Body);
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class WithdrawWorkspaceInviteMutation
        : IWithdrawWorkspaceInviteMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult> _operationExecutor;

        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;

        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public WithdrawWorkspaceInviteMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        }

        private WithdrawWorkspaceInviteMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult);

        public global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new global::Ixdalor.GraphQL.WithdrawWorkspaceInviteMutation(
                _operationExecutor,
                _configure.Add(configure),
                _uUIDFormatter);
        }

        public global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteMutation WithRequestUri(
            global::System.Uri requestUri)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult>> ExecuteAsync(
            global::System.Guid workspaceId,
            global::System.Guid pendingInviteId,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, pendingInviteId);

            foreach (var action in _configure)
            {
                action(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult>> Watch(
            global::System.Guid workspaceId,
            global::System.Guid pendingInviteId,
            global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(workspaceId, pendingInviteId);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid workspaceId,
            global::System.Guid pendingInviteId)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("pendingInviteId", FormatPendingInviteId(pendingInviteId));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => new global::StrawberryShake.OperationRequest(
                id: WithdrawWorkspaceInviteMutationDocument.Instance.Hash.Value,
                name: "WithdrawWorkspaceInvite",
                document: global::Ixdalor.GraphQL.WithdrawWorkspaceInviteMutationDocument.Instance,
                variables: variables,
                strategy: global::StrawberryShake.RequestStrategy.Default);

        private object? FormatWorkspaceId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        private object? FormatPendingInviteId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

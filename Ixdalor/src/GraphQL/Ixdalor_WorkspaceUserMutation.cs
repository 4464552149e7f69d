using System.CodeDom.Compiler;
using System.Text;
using StrawberryShake;
using StrawberryShake.Serialization;
using System.Net.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateWorkspaceUserRoleMutationDocument
        : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } = new("md5Hash", "f5dbfd5a890a4fee9bac698aa021a378");

        private UpdateWorkspaceUserRoleMutationDocument() { }

        public static global::Ixdalor.GraphQL.UpdateWorkspaceUserRoleMutationDocument Instance { get; } = new global::Ixdalor.GraphQL.UpdateWorkspaceUserRoleMutationDocument();

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        public global::System.ReadOnlySpan<byte> Body => System.Text.Encoding.UTF8.GetBytes("mutation UpdateWorkspaceUserRole($workspaceUserId: UUID!, $role: WorkspaceUserRole!) { workspaceUsers { __typename updateRole(workspaceUserId: $workspaceUserId, role: $role) { __typename id role } } }");

        public override string ToString() => Encoding.UTF8.GetString(this.Body);
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UpdateWorkspaceUserRoleMutation
        : IUpdateWorkspaceUserRoleMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult> _operationExecutor;

        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;

        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _workspaceUserRoleFormatter;

        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public UpdateWorkspaceUserRoleMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _workspaceUserRoleFormatter = serializerResolver.GetInputValueFormatter("WorkspaceUserRole");
        }

        private UpdateWorkspaceUserRoleMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter workspaceUserRoleFormatter,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _workspaceUserRoleFormatter = workspaceUserRoleFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult);

        public global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new global::Ixdalor.GraphQL.UpdateWorkspaceUserRoleMutation(
                _operationExecutor,
                _configure.Add(configure),
                _workspaceUserRoleFormatter,
                _uUIDFormatter);
        }

        public global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleMutation WithRequestUri(
            global::System.Uri requestUri)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult>> ExecuteAsync(
            global::System.Guid workspaceUserId,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceUserId, role);

            foreach (var action in _configure)
            {
                action(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult>> Watch(
            global::System.Guid workspaceUserId,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(workspaceUserId, role);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid workspaceUserId,
            global::Ixdalor.GraphQL.WorkspaceUserRole role)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceUserId", FormatWorkspaceUserId(workspaceUserId));
            variables.Add("role", FormatRole(role));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => new global::StrawberryShake.OperationRequest(
                id: UpdateWorkspaceUserRoleMutationDocument.Instance.Hash.Value,
                name: "UpdateWorkspaceUserRole",
                document: global::Ixdalor.GraphQL.UpdateWorkspaceUserRoleMutationDocument.Instance,
                variables: variables,
                strategy: global::StrawberryShake.RequestStrategy.Default);

        private object? FormatWorkspaceUserId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        private object? FormatRole(global::Ixdalor.GraphQL.WorkspaceUserRole value)
            => _workspaceUserRoleFormatter.Format(value);

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

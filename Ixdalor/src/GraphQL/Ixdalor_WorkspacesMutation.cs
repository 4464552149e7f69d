using System.CodeDom.Compiler;
using System.Text;
using StrawberryShake;
using StrawberryShake.Serialization;
using System.Net.Http;

namespace Ixdalor.GraphQL
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class InviteWorkspaceUsersMutationDocument
        : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } = new("md5Hash", "680aaadcae471b3062d4505be06d95a7");

        private InviteWorkspaceUsersMutationDocument() { }

        public static global::Ixdalor.GraphQL.InviteWorkspaceUsersMutationDocument Instance { get; } = new global::Ixdalor.GraphQL.InviteWorkspaceUsersMutationDocument();

        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

        public global::System.ReadOnlySpan<byte> Body => System.Text.Encoding.UTF8.GetBytes("mutation InviteWorkspaceUsers($workspaceId: UUID!, $emails: [String!]!, $role: WorkspaceUserRole!) { workspaces { __typename inviteWorkspaceUsers(workspaceId: $workspaceId, emails: $emails, role: $role) { __typename id role } } }");

        public override string ToString() => Encoding.UTF8.GetString(this.Body);
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class InviteWorkspaceUsersMutation
        : IInviteWorkspaceUsersMutation
        , global::StrawberryShake.IOperationRequestFactory
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult> _operationExecutor;

        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;

        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;

        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _workspaceUserRoleFormatter;

        private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

        public InviteWorkspaceUsersMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
            _stringFormatter = serializerResolver.GetInputValueFormatter("String");
            _workspaceUserRoleFormatter = serializerResolver.GetInputValueFormatter("WorkspaceUserRole");
        }

        private InviteWorkspaceUsersMutation(
            global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult> operationExecutor,
            global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
            global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter,
            global::StrawberryShake.Serialization.IInputValueFormatter workspaceUserRoleFormatter,
            global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
        {
            _operationExecutor = operationExecutor;
            _configure = configure;
            _stringFormatter = stringFormatter;
            _workspaceUserRoleFormatter = workspaceUserRoleFormatter;
            _uUIDFormatter = uUIDFormatter;
        }

        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult);

        public global::Ixdalor.GraphQL.IInviteWorkspaceUsersMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure)
        {
            return new global::Ixdalor.GraphQL.InviteWorkspaceUsersMutation(
                _operationExecutor,
                _configure.Add(configure),
                _stringFormatter,
                _workspaceUserRoleFormatter,
                _uUIDFormatter);
        }

        public global::Ixdalor.GraphQL.IInviteWorkspaceUsersMutation WithRequestUri(
            global::System.Uri requestUri)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

        public global::Ixdalor.GraphQL.IInviteWorkspaceUsersMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient)
            => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult>> ExecuteAsync(
            global::System.Guid workspaceId,
            global::System.Collections.Generic.IReadOnlyList<string> emails,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(workspaceId, emails, role);

            foreach (var action in _configure)
            {
                action(request);
            }

            return await _operationExecutor.ExecuteAsync(
                request,
                cancellationToken).ConfigureAwait(false);
        }

        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult>> Watch(
            global::System.Guid workspaceId,
            global::System.Collections.Generic.IReadOnlyList<string> emails,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(workspaceId, emails, role);

            return _operationExecutor.Watch(request, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Guid workspaceId,
            global::System.Collections.Generic.IReadOnlyList<string> emails,
            global::Ixdalor.GraphQL.WorkspaceUserRole role)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("workspaceId", FormatWorkspaceId(workspaceId));
            variables.Add("emails", FormatEmails(emails));
            variables.Add("role", FormatRole(role));
            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => new global::StrawberryShake.OperationRequest(
                id: InviteWorkspaceUsersMutationDocument.Instance.Hash.Value,
                name: "InviteWorkspaceUsers",
                document: global::Ixdalor.GraphQL.InviteWorkspaceUsersMutationDocument.Instance,
                variables: variables,
                strategy: global::StrawberryShake.RequestStrategy.Default);

        private object? FormatWorkspaceId(global::System.Guid value)
            => _uUIDFormatter.Format(value);

        private object? FormatEmails(global::System.Collections.Generic.IReadOnlyList<string> value)
        {
            if (value is null)
            {
                throw new global::System.ArgumentNullException(nameof(value));
            }

            var inputValueList = new global::System.Collections.Generic.List<object?>();

            foreach (var item in value)
            {
                if (item is null)
                {
                    throw new global::System.ArgumentNullException("value_elm");
                }

                inputValueList.Add(_stringFormatter.Format(item));
            }

            return inputValueList;
        }

        private object? FormatRole(global::Ixdalor.GraphQL.WorkspaceUserRole value)
            => _workspaceUserRoleFormatter.Format(value);

        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
            => CreateRequest(variables);
    }
}

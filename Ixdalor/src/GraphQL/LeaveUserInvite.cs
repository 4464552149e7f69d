using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveUserInviteMutation
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.ILeaveUserInviteMutation With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.ILeaveUserInviteMutation WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.ILeaveUserInviteMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILeaveUserInviteResult>> ExecuteAsync(
        global::System.Guid agentId,
        string path,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILeaveUserInviteResult>> Watch(
        global::System.Guid agentId,
        string path,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveUserInviteResult
{
    global::Ixdalor.GraphQL.ILeaveUserInvite_UserInvites UserInvites { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveUserInvite_UserInvites
{
    global::Ixdalor.GraphQL.ILeaveUserInvite_UserInvites_LeaveUserInvite LeaveUserInvite { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveUserInvite_UserInvites_LeaveUserInvite
{
    global::System.Guid Id { get; }
}

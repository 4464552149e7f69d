using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveForAgentMutation
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.ILeaveForAgentMutation With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.ILeaveForAgentMutation WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.ILeaveForAgentMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILeaveForAgentResult>> ExecuteAsync(
        global::System.Guid agentId,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILeaveForAgentResult>> Watch(
        global::System.Guid agentId,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveForAgentResult
{
    global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites UserInvites { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveForAgent_UserInvites
{
    global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILeaveForAgent_UserInvites_LeaveForAgent> LeaveForAgent { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILeaveForAgent_UserInvites_LeaveForAgent
{
    global::System.Guid Id { get; }
}

using System.CodeDom.Compiler;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IAcceptPoliciesMutation : IOperationRequestFactory
{
    IAcceptPoliciesMutation With(Action<OperationRequest> configure);
    IAcceptPoliciesMutation WithRequestUri(Uri requestUri);
    IAcceptPoliciesMutation WithHttpClient(HttpClient httpClient);
    Task<IOperationResult<IAcceptPoliciesResult>> ExecuteAsync(CancellationToken cancellationToken = default);
    IObservable<IOperationResult<IAcceptPoliciesResult>> Watch(ExecutionStrategy? strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IAcceptPoliciesResult
{
    IAcceptPolicies_AcceptPolicies AcceptPolicies { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IAcceptPolicies_AcceptPolicies
{
    Guid Id { get; }
    string TermsOfUseAcceptedAt { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IAckUnsubscribedMutation : IOperationRequestFactory
{
    IAckUnsubscribedMutation With(Action<OperationRequest> configure);
    IAckUnsubscribedMutation WithRequestUri(Uri requestUri);
    IAckUnsubscribedMutation WithHttpClient(HttpClient httpClient);
    Task<IOperationResult<IAckUnsubscribedResult>> ExecuteAsync(Guid workspaceUserId, CancellationToken cancellationToken = default);
    IObservable<IOperationResult<IAckUnsubscribedResult>> Watch(Guid workspaceUserId, ExecutionStrategy? strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IAckUnsubscribedResult
{
    IAckUnsubscribed_WorkspaceUsers WorkspaceUsers { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IAckUnsubscribed_WorkspaceUsers
{
    IAckUnsubscribed_WorkspaceUsers_AckUnsubscribed AckUnsubscribed { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IAckUnsubscribed_WorkspaceUsers_AckUnsubscribed
{
    Guid Id { get; }
}

using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWithdrawWorkspaceInviteMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IWithdrawWorkspaceInviteMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IWithdrawWorkspaceInviteMutation WithRequestUri(
            global::System.Uri requestUri);

        IWithdrawWorkspaceInviteMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult>> ExecuteAsync(
            global::System.Guid workspaceId,
            global::System.Guid pendingInviteId,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IWithdrawWorkspaceInviteResult>> Watch(
            global::System.Guid workspaceId,
            global::System.Guid pendingInviteId,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

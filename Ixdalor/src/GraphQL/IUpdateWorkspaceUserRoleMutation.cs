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
    public interface IUpdateWorkspaceUserRoleMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUpdateWorkspaceUserRoleMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUpdateWorkspaceUserRoleMutation WithRequestUri(
            global::System.Uri requestUri);

        IUpdateWorkspaceUserRoleMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult>> ExecuteAsync(
            global::System.Guid workspaceUserId,
            Ixdalor.GraphQL.WorkspaceUserRole role,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateWorkspaceUserRoleResult>> Watch(
            global::System.Guid workspaceUserId,
            Ixdalor.GraphQL.WorkspaceUserRole role,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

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
    public interface IUpdateUserRoleMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUpdateUserRoleMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUpdateUserRoleMutation WithRequestUri(
            global::System.Uri requestUri);

        IUpdateUserRoleMutation WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateUserRoleResult>> ExecuteAsync(
            global::System.Guid id,
            global::Ixdalor.GraphQL.UserInviteUpdateAttrs attrs,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUpdateUserRoleResult>> Watch(
            global::System.Guid id,
            global::Ixdalor.GraphQL.UserInviteUpdateAttrs attrs,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

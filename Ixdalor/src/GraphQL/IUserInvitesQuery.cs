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
    public interface IUserInvitesQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IUserInvitesQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IUserInvitesQuery WithRequestUri(
            global::System.Uri requestUri);

        IUserInvitesQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUserInvitesResult>> ExecuteAsync(
            global::System.Guid agentId,
            global::System.String folderPath,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IUserInvitesResult>> Watch(
            global::System.Guid agentId,
            global::System.String folderPath,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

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
    public interface IWorkspaceLicensesQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IWorkspaceLicensesQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IWorkspaceLicensesQuery WithRequestUri(
            global::System.Uri requestUri);

        IWorkspaceLicensesQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IWorkspaceLicensesResult>> ExecuteAsync(
            global::System.Guid workspaceId,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IWorkspaceLicensesResult>> Watch(
            global::System.Guid workspaceId,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

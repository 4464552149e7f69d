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
    public interface IWorkspacePaymentSummaryQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IWorkspacePaymentSummaryQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IWorkspacePaymentSummaryQuery WithRequestUri(
            global::System.Uri requestUri);

        IWorkspacePaymentSummaryQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IWorkspacePaymentSummaryResult>> ExecuteAsync(
            global::System.Guid workspaceId,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<Ixdalor.GraphQL.IWorkspacePaymentSummaryResult>> Watch(
            global::System.Guid workspaceId,
            global::StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

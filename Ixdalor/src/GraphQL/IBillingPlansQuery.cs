/*
 * Declares the client entry for the plans query, keyed by one workspace Guid. The result leads
 * through Workspace to the list of subscription products available to it, and it can be fetched
 * once or watched.
 */
using System;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlansQuery
        : StrawberryShake.IOperationRequestFactory
    {
        IBillingPlansQuery With(Action<OperationRequest> configure);

        IBillingPlansQuery WithRequestUri(Uri requestUri);

        IBillingPlansQuery WithHttpClient(System.Net.Http.HttpClient httpClient);

        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingPlansResult>> ExecuteAsync(System.Guid workspaceId, System.Threading.CancellationToken cancellationToken = default);

        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingPlansResult>> Watch(System.Guid workspaceId, StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

/*
 * Declares the client entry for the workspace billing detail query, keyed by one workspace Guid;
 * its result leads through Me and WorkspaceUser to WorkspaceBilling.
 */
using System;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetailQuery
        : StrawberryShake.IOperationRequestFactory
    {
        IBillingWorkspaceDetailQuery With(Action<OperationRequest> configure);

        IBillingWorkspaceDetailQuery WithRequestUri(Uri requestUri);

        IBillingWorkspaceDetailQuery WithHttpClient(System.Net.Http.HttpClient httpClient);

        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingWorkspaceDetailResult>> ExecuteAsync(System.Guid workspaceId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Watch takes the same workspaceId as ExecuteAsync and returns an observable of results,
        /// with an optional ExecutionStrategy that may be left null.
        /// </summary>
        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingWorkspaceDetailResult>> Watch(System.Guid workspaceId, StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

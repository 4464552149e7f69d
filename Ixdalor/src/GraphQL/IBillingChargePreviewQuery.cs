/*
 * Declares the client entry for the charge preview query, keyed by a workspace Guid and a
 * BillingIntent; its result leads through Billing and Preview to the charge preview fields.
 */
using System;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreviewQuery
        : StrawberryShake.IOperationRequestFactory
    {
        IBillingChargePreviewQuery With(Action<OperationRequest> configure);

        IBillingChargePreviewQuery WithRequestUri(Uri requestUri);

        IBillingChargePreviewQuery WithHttpClient(System.Net.Http.HttpClient httpClient);

        /// <summary>
        /// ExecuteAsync and Watch both take workspaceId and then intent, so a preview can be
        /// fetched once or observed for updates with the same inputs.
        /// </summary>
        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingChargePreviewResult>> ExecuteAsync(System.Guid workspaceId, Ixdalor.GraphQL.BillingIntent intent, System.Threading.CancellationToken cancellationToken = default);

        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingChargePreviewResult>> Watch(System.Guid workspaceId, Ixdalor.GraphQL.BillingIntent intent, StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

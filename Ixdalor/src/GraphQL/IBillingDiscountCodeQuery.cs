/*
 * Declares the client entry for looking up a discount code: ExecuteAsync and Watch both take only
 * the code string, and the result leads through Billing to a Discount object.
 */
using System;
using System.Net.Http;
using StrawberryShake;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingDiscountCodeQuery
        : StrawberryShake.IOperationRequestFactory
    {
        /// <summary>
        /// The With methods return IBillingDiscountCodeQuery, so request settings can be chained
        /// before executing.
        /// </summary>
        IBillingDiscountCodeQuery With(Action<OperationRequest> configure);

        IBillingDiscountCodeQuery WithRequestUri(Uri requestUri);

        IBillingDiscountCodeQuery WithHttpClient(System.Net.Http.HttpClient httpClient);

        System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingDiscountCodeResult>> ExecuteAsync(System.String code, System.Threading.CancellationToken cancellationToken = default);

        System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IBillingDiscountCodeResult>> Watch(System.String code, StrawberryShake.ExecutionStrategy? strategy = default);
    }
}

/*
 * An available price's amount as integer cents only, with no currency field; 2500 reads as 25.00.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Amount
    {
        global::System.Int32 AmountCents { get; }
    }
}

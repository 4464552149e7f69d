/*
 * The NextChargeAmount of a charge preview as integer cents plus a currency string; 4900 cents
 * reads as 49.00.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreview_Billing_Preview_NextChargeAmount
    {
        global::System.Int32 AmountCents { get; }

        global::System.String Currency { get; }
    }
}

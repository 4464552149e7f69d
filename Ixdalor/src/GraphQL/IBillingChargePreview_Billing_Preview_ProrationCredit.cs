/*
 * The ProrationCredit of a charge preview, held as integer cents and a currency string; 350 cents
 * reads as 3.50.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreview_Billing_Preview_ProrationCredit
    {
        global::System.Int32 AmountCents { get; }

        global::System.String Currency { get; }
    }
}

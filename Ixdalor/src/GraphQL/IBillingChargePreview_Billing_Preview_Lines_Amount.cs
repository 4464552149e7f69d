/*
 * A line item's money value as integer cents and a currency string; 2000 cents reads as 20.00.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreview_Billing_Preview_Lines_Amount
    {
        global::System.Int32 AmountCents { get; }

        global::System.String Currency { get; }
    }
}

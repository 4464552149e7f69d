/*
 * A fixed discount amount as integer cents plus a currency string, so 1250 means 12.50 in that
 * currency.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreview_Billing_Preview_Discount_AmountOff
    {
        global::System.Int32 AmountCents { get; }

        global::System.String Currency { get; }
    }
}

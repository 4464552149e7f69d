/*
 * The DueToday amount of a charge preview as integer cents plus a currency string; 999 cents reads
 * as 9.99.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreview_Billing_Preview_DueToday
    {
        global::System.Int32 AmountCents { get; }

        global::System.String Currency { get; }
    }
}

/*
 * One itemized line of a charge preview: a description, an Int32 quantity, an Amount object in
 * cents, and an IsProration flag marking lines that come from proration.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreview_Billing_Preview_Lines
    {
        global::System.String Description { get; }

        global::System.Int32 Quantity { get; }

        Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines_Amount Amount { get; }

        global::System.Boolean IsProration { get; }
    }
}

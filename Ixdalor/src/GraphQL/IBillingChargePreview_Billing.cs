/*
 * Middle step of the charge preview result, exposing only the Preview object under Billing.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreview_Billing
    {
        Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview Preview { get; }
    }
}

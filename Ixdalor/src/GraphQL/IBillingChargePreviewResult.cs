/*
 * Top of the charge preview result, holding one Billing object whose Preview field carries the
 * computed figures.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingChargePreviewResult
    {
        Ixdalor.GraphQL.IBillingChargePreview_Billing Billing { get; }
    }
}

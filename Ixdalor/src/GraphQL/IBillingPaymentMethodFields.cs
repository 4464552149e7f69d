/*
 * A stored payment method as a string Id plus a Card object whose type comes from the
 * CompleteCardSetup result shape.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPaymentMethodFields
    {
        global::System.String Id { get; }

        Ixdalor.GraphQL.ICompleteCardSetup_Billing_CompleteCardSetup_Card Card { get; }
    }
}

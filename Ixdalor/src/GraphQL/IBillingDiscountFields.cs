/*
 * Describes a discount by its Code, a nullable PercentOff double and an AmountOff
 * cents-and-currency object, plus a DiscountDuration with an optional month count and optional
 * start and end times.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingDiscountFields
    {
        global::System.String Code { get; }

        global::System.Double? PercentOff { get; }

        Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount_AmountOff AmountOff { get; }

        Ixdalor.GraphQL.DiscountDuration Duration { get; }

        global::System.Int32? DurationInMonths { get; }

        global::System.DateTimeOffset? StartedAt { get; }

        global::System.DateTimeOffset? EndsAt { get; }
    }
}

/*
 * Describes a failed payment: FailedAt is non-nullable and always set, NextAttemptAt and
 * AccessEndsAt are nullable, and PaymentMethodLast4 is a string.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingDunningFields
    {
        global::System.DateTimeOffset FailedAt { get; }

        global::System.DateTimeOffset? NextAttemptAt { get; }

        global::System.DateTimeOffset? AccessEndsAt { get; }

        global::System.String PaymentMethodLast4 { get; }
    }
}

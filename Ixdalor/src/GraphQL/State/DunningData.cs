#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class DunningData
    {
        public DunningData(
            string __typename,
            global::System.DateTimeOffset? failedAt = default,
            global::System.DateTimeOffset? nextAttemptAt = default,
            global::System.DateTimeOffset? accessEndsAt = default,
            string? paymentMethodLast4 = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            FailedAt = failedAt;
            NextAttemptAt = nextAttemptAt;
            AccessEndsAt = accessEndsAt;
            PaymentMethodLast4 = paymentMethodLast4;
        }

        public string __typename { get; }

        public global::System.DateTimeOffset? FailedAt { get; }

        public global::System.DateTimeOffset? NextAttemptAt { get; }

        public global::System.DateTimeOffset? AccessEndsAt { get; }

        public string? PaymentMethodLast4 { get; }
    }
}

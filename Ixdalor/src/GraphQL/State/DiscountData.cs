#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class DiscountData
    {
        public DiscountData(
            string __typename,
            string? code = default,
            double? percentOff = default,
            global::Ixdalor.GraphQL.State.MoneyData? amountOff = default,
            global::Ixdalor.GraphQL.DiscountDuration? duration = default,
            int? durationInMonths = default,
            global::System.DateTimeOffset? startedAt = default,
            global::System.DateTimeOffset? endsAt = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Code = code;
            PercentOff = percentOff;
            AmountOff = amountOff;
            Duration = duration;
            DurationInMonths = durationInMonths;
            StartedAt = startedAt;
            EndsAt = endsAt;
        }

        public string __typename { get; }

        public string? Code { get; }

        public double? PercentOff { get; }

        public global::Ixdalor.GraphQL.State.MoneyData? AmountOff { get; }

        public global::Ixdalor.GraphQL.DiscountDuration? Duration { get; }

        public int? DurationInMonths { get; }

        public global::System.DateTimeOffset? StartedAt { get; }

        public global::System.DateTimeOffset? EndsAt { get; }
    }
}

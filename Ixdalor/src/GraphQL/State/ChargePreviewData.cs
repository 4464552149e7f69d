#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class ChargePreviewData
    {
        public ChargePreviewData(
            string __typename,
            global::Ixdalor.GraphQL.State.MoneyData? dueToday = default,
            global::Ixdalor.GraphQL.State.MoneyData? prorationCredit = default,
            global::Ixdalor.GraphQL.State.DiscountData? discount = default,
            global::Ixdalor.GraphQL.State.MoneyData? nextChargeAmount = default,
            global::System.DateTimeOffset? nextChargeAt = default,
            global::System.DateTimeOffset? trialEndsAt = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PreviewLineData>? lines = default,
            global::System.DateTimeOffset? prorationDate = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            DueToday = dueToday;
            ProrationCredit = prorationCredit;
            Discount = discount;
            NextChargeAmount = nextChargeAmount;
            NextChargeAt = nextChargeAt;
            TrialEndsAt = trialEndsAt;
            Lines = lines;
            ProrationDate = prorationDate;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.MoneyData? DueToday { get; }

        public global::Ixdalor.GraphQL.State.MoneyData? ProrationCredit { get; }

        public global::Ixdalor.GraphQL.State.DiscountData? Discount { get; }

        public global::Ixdalor.GraphQL.State.MoneyData? NextChargeAmount { get; }

        public global::System.DateTimeOffset? NextChargeAt { get; }

        public global::System.DateTimeOffset? TrialEndsAt { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PreviewLineData>? Lines { get; }

        public global::System.DateTimeOffset? ProrationDate { get; }
    }
}

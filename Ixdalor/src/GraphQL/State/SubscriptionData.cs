#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class SubscriptionData
    {
        public SubscriptionData(
            string __typename,
            string? id = default,
            global::Ixdalor.GraphQL.SubscriptionStatusType? status = default,
            int? cancelAt = default,
            bool? cancelAtPeriodEnd = default,
            int? trialEnd = default,
            int? trialStart = default,
            string? currency = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.SubscriptionItemData>? items = default,
            global::Ixdalor.GraphQL.State.DiscountData? discount = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            Status = status;
            CancelAt = cancelAt;
            CancelAtPeriodEnd = cancelAtPeriodEnd;
            TrialEnd = trialEnd;
            TrialStart = trialStart;
            Currency = currency;
            Items = items;
            Discount = discount;
        }

        public string __typename { get; }

        public string? Id { get; }

        public global::Ixdalor.GraphQL.SubscriptionStatusType? Status { get; }

        public int? CancelAt { get; }

        public bool? CancelAtPeriodEnd { get; }

        public int? TrialEnd { get; }

        public int? TrialStart { get; }

        public string? Currency { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.SubscriptionItemData>? Items { get; }

        public global::Ixdalor.GraphQL.State.DiscountData? Discount { get; }
    }
}

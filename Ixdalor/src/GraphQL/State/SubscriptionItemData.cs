#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class SubscriptionItemData
    {
        public SubscriptionItemData(
            string __typename,
            string? id = default,
            int? quantity = default,
            global::System.DateTimeOffset? currentPeriodEnd = default,
            global::Ixdalor.GraphQL.State.PriceData? price = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            Quantity = quantity;
            CurrentPeriodEnd = currentPeriodEnd;
            Price = price;
        }

        public string __typename { get; }

        public string? Id { get; }

        public int? Quantity { get; }

        public global::System.DateTimeOffset? CurrentPeriodEnd { get; }

        public global::Ixdalor.GraphQL.State.PriceData? Price { get; }
    }
}

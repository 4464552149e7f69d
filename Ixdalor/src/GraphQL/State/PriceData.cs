#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PriceData
    {
        public PriceData(
            string __typename,
            string? id = default,
            string? currency = default,
            global::Ixdalor.GraphQL.State.MoneyData? amount = default,
            global::Ixdalor.GraphQL.State.PriceRecurringData? recurring = default,
            global::Ixdalor.GraphQL.State.ProductData? product = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            Currency = currency;
            Amount = amount;
            Recurring = recurring;
            Product = product;
        }

        public string __typename { get; }

        public string? Id { get; }

        public string? Currency { get; }

        public global::Ixdalor.GraphQL.State.MoneyData? Amount { get; }

        public global::Ixdalor.GraphQL.State.PriceRecurringData? Recurring { get; }

        public global::Ixdalor.GraphQL.State.ProductData? Product { get; }
    }
}

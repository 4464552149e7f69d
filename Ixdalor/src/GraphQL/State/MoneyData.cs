#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class MoneyData
    {
        public MoneyData(
            string __typename,
            int? amountCents = default,
            string? currency = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            AmountCents = amountCents;
            Currency = currency;
        }

        public string __typename { get; }

        public int? AmountCents { get; }

        public string? Currency { get; }
    }
}

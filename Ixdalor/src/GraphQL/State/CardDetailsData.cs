#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class CardDetailsData
    {
        public CardDetailsData(
            string __typename,
            string? brand = default,
            string? last4 = default,
            int? expMonth = default,
            int? expYear = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Brand = brand;
            Last4 = last4;
            ExpMonth = expMonth;
            ExpYear = expYear;
        }

        public string __typename { get; }

        public string? Brand { get; }

        public string? Last4 { get; }

        public int? ExpMonth { get; }

        public int? ExpYear { get; }
    }
}

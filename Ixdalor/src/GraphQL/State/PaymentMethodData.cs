#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PaymentMethodData
    {
        public PaymentMethodData(
            string __typename,
            string? id = default,
            global::Ixdalor.GraphQL.State.CardDetailsData? card = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            Card = card;
        }

        public string __typename { get; }

        public string? Id { get; }

        public global::Ixdalor.GraphQL.State.CardDetailsData? Card { get; }
    }
}

#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PreviewLineData
    {
        public PreviewLineData(
            string __typename,
            string? description = default,
            int? quantity = default,
            global::Ixdalor.GraphQL.State.MoneyData? amount = default,
            bool? isProration = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Description = description;
            Quantity = quantity;
            Amount = amount;
            IsProration = isProration;
        }

        public string __typename { get; }

        public string? Description { get; }

        public int? Quantity { get; }

        public global::Ixdalor.GraphQL.State.MoneyData? Amount { get; }

        public bool? IsProration { get; }
    }
}

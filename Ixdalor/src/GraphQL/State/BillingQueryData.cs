#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class BillingQueryData
    {
        public BillingQueryData(
            string __typename,
            global::Ixdalor.GraphQL.State.ChargePreviewData? preview = default,
            global::Ixdalor.GraphQL.State.DiscountData? discount = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Preview = preview;
            Discount = discount;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.ChargePreviewData? Preview { get; }

        public global::Ixdalor.GraphQL.State.DiscountData? Discount { get; }
    }
}

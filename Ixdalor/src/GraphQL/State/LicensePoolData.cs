#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class LicensePoolData
    {
        public LicensePoolData(
            string __typename,
            int? quantity = default,
            int? assigned = default,
            int? invited = default,
            int? unassigned = default,
            int? cap = default,
            global::Ixdalor.GraphQL.State.PriceData? price = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Quantity = quantity;
            Assigned = assigned;
            Invited = invited;
            Unassigned = unassigned;
            Cap = cap;
            Price = price;
        }

        public string __typename { get; }

        public int? Quantity { get; }

        public int? Assigned { get; }

        public int? Invited { get; }

        public int? Unassigned { get; }

        public int? Cap { get; }

        public global::Ixdalor.GraphQL.State.PriceData? Price { get; }
    }
}

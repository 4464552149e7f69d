#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class LicenseMutationsData
    {
        public LicenseMutationsData(
            string __typename,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData>? changePrice = default,
            global::Ixdalor.GraphQL.State.LicensePoolData? purchase = default,
            global::Ixdalor.GraphQL.State.LicensePoolData? unassign = default,
            global::Ixdalor.GraphQL.State.LicensePoolData? release = default,
            global::Ixdalor.GraphQL.State.LicenseAssignmentsData? assign = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            ChangePrice = changePrice;
            Purchase = purchase;
            Unassign = unassign;
            Release = release;
            Assign = assign;
        }

        public string __typename { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData>? ChangePrice { get; }

        public global::Ixdalor.GraphQL.State.LicensePoolData? Purchase { get; }

        public global::Ixdalor.GraphQL.State.LicensePoolData? Unassign { get; }

        public global::Ixdalor.GraphQL.State.LicensePoolData? Release { get; }

        public global::Ixdalor.GraphQL.State.LicenseAssignmentsData? Assign { get; }
    }
}

#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class WorkspaceBillingData
    {
        public WorkspaceBillingData(
            string __typename,
            int? licenseRoom = default,
            int? licenseShortfall = default,
            global::Ixdalor.GraphQL.State.DunningData? dunning = default,
            int? releasableAboveMinimum = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            LicenseRoom = licenseRoom;
            LicenseShortfall = licenseShortfall;
            Dunning = dunning;
            ReleasableAboveMinimum = releasableAboveMinimum;
        }

        public string __typename { get; }

        public int? LicenseRoom { get; }

        public int? LicenseShortfall { get; }

        public global::Ixdalor.GraphQL.State.DunningData? Dunning { get; }

        public int? ReleasableAboveMinimum { get; }
    }
}

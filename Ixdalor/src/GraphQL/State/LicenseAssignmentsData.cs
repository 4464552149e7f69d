#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class LicenseAssignmentsData
    {
        public LicenseAssignmentsData(
            string __typename,
            global::Ixdalor.GraphQL.State.LicensePoolData? pool = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Pool = pool;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.LicensePoolData? Pool { get; }
    }
}

using StrawberryShake;
using System;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingMembershipsResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public BillingMembershipsResultInfo(global::Ixdalor.GraphQL.State.UserData me)
        {
            Me = me;
        }

        public global::Ixdalor.GraphQL.State.UserData Me { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; }
            = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public global::System.UInt64 Version { get; } = 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(global::System.UInt64 version)
        {
            return new BillingMembershipsResultInfo(
                Me);
        }
    }
}

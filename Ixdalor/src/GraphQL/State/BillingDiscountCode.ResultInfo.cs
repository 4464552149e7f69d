using StrawberryShake;
using System;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingDiscountCodeResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public BillingDiscountCodeResultInfo(global::Ixdalor.GraphQL.State.BillingQueryData billing)
        {
            Billing = billing;
        }

        public global::Ixdalor.GraphQL.State.BillingQueryData Billing { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; }
            = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public global::System.UInt64 Version { get; } = 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(global::System.UInt64 version)
        {
            return new BillingDiscountCodeResultInfo(
                Billing);
        }
    }
}

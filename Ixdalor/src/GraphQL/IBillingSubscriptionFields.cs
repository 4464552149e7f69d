/*
 * Describes a subscription: Id, Status and Currency, a CancelAtPeriodEnd flag, its Items list and
 * a Discount object.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingSubscriptionFields
    {
        global::System.String Id { get; }

        Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        /// <summary>
        /// TrialStart, TrialEnd and CancelAt are nullable Int32 values, unlike the DateTimeOffset
        /// fields elsewhere in these types, so they cannot be compared directly with those fields.
        /// </summary>
        global::System.Int32? TrialStart { get; }

        global::System.Int32? TrialEnd { get; }

        global::System.Int32? CancelAt { get; }

        global::System.Boolean CancelAtPeriodEnd { get; }

        global::System.String Currency { get; }

        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items> Items { get; }

        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount Discount { get; }
    }
}

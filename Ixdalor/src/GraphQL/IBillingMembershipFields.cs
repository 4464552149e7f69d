using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// One membership of the user in a workspace, with licence liveness information.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMembershipFields
    {
        global::System.Guid Id { get; }

        Ixdalor.GraphQL.WorkspaceUserRole Role { get; }

        /// <summary>
        /// When the user first clicked &quot;Unsubscribe&quot; — the access-end
        /// boundary. Null while subscribed. Pre-populated with
        /// subscription.current_period_end by the unsubscribe mutation;
        /// the cleanup worker hard-deletes the row when this passes.
        /// </summary>
        global::System.DateTimeOffset? UnsubscribedAt { get; }

        /// <summary>
        /// When the user last dismissed the &quot;last day of access&quot; banner.
        /// See workspace_user.user_ack_unsubscribed_at — null = banner
        /// visible regardless of mode.
        /// </summary>
        global::System.DateTimeOffset? UserAckUnsubscribedAt { get; }

        /// <summary>
        /// Backend-computed (see JOB BILLING — Membership row model &amp;
        /// liveness rules). True drives liveness checks; downstream job
        /// handlers read this instead of sub_status.
        /// </summary>
        global::System.Boolean LicenseWorks { get; }

        /// <summary>
        /// Wall-clock moment licenseWorks flips false. Null means still ACTIVE/TRIALING.
        /// </summary>
        global::System.DateTimeOffset? LicenseWorksUntil { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Subscription Subscription { get; }

        /// <summary>
        /// Price is the price this membership is billed under.
        /// </summary>
        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price Price { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Workspace Workspace { get; }
    }
}

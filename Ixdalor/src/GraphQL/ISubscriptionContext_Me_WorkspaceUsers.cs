namespace Ixdalor.GraphQL
{
    /// <summary>
    /// LicenseWorks is true when LicenseWorksUntil is null or still in the future.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me_WorkspaceUsers
    {
        /// <summary>
        /// WorkspaceUser ID; used as the workspace grouping key.
        /// </summary>
        System.Guid Id { get; }

        /// <summary>
        /// Timestamp the workspace recorded this user's unsubscription, or
        /// null while the user remains subscribed.
        /// </summary>
        System.Nullable<System.DateTimeOffset> UnsubscribedAt { get; }

        /// <summary>
        /// Timestamp the user acknowledged the offboarding notice. Null
        /// while the user has not yet confirmed receipt.
        /// </summary>
        System.Nullable<System.DateTimeOffset> UserAckUnsubscribedAt { get; }

        /// <summary>
        /// True when licenseWorksUntil is null or still in the future.
        /// </summary>
        bool LicenseWorks { get; }

        /// <summary>
        /// Most recent workspace-license expiration across the user's
        /// active seats, or null when there is none.
        /// </summary>
        System.Nullable<System.DateTimeOffset> LicenseWorksUntil { get; }
        /// <summary>
        /// Workspace, Subscription and Price give the name, billing state and product for this row.
        /// </summary>
        global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Workspace Workspace { get; }
        global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Subscription Subscription { get; }
        global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price Price { get; }
    }
}

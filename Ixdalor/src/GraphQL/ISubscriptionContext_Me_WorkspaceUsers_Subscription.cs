namespace Ixdalor.GraphQL
{
    /// <summary>
    /// TrialEnd is in Unix seconds; convert it before comparing with DateTimeOffset values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me_WorkspaceUsers_Subscription
    {
        /// <summary>
        /// Stripe subscription identifier for the workspace's billing record.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Lifecycle state of the subscription.
        /// </summary>
        global::Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        /// <summary>
        /// Unix timestamp (seconds) at which the subscription trial ends.
        /// Null for non-trial subscriptions.
        /// </summary>
        System.Nullable<int> TrialEnd { get; }
    }
}

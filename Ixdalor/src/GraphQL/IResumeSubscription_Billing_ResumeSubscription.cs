namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Subscription state after the resume; expect CancelAtPeriodEnd false and CancelAt null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResumeSubscription_Billing_ResumeSubscription
    {
        /// <summary>
        /// Stripe subscription identifier.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Lifecycle state after Stripe round-trip.
        /// </summary>
        global::Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        /// <summary>
        /// Scheduled cancel date as Unix seconds, present only while
        /// `cancelAtPeriodEnd` is true.
        /// </summary>
        int? CancelAt { get; }

        /// <summary>
        /// True when Stripe has scheduled a cancel-at-period-end.
        /// </summary>
        bool CancelAtPeriodEnd { get; }
    }
}

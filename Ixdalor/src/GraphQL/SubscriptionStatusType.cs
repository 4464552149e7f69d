using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The possible stripe subscription states.
    /// <para>
    /// Learn more about the [subscription
    /// lifecycle](https://stripe.com/docs/billing/lifecycle#subscription-lifecycle).
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum SubscriptionStatusType
    {
        /// <summary>
        /// The subscription is in active state.
        /// </summary>
        Active,

        /// <summary>
        /// The subscription is in canceled state.
        /// </summary>
        Canceled,

        /// <summary>
        /// The subscription is in incomplete state.
        /// </summary>
        Incomplete,

        /// <summary>
        /// The subscription is in incomplete expired state.
        /// </summary>
        IncompleteExpired,

        /// <summary>
        /// The subscription is in past due state.
        /// </summary>
        PastDue,

        /// <summary>
        /// The subscription is in trialing state.
        /// </summary>
        Trialing,

        /// <summary>
        /// The subscription is in unpaid state.
        /// </summary>
        Unpaid,

        /// <summary>
        /// The pause_collection param was set on the subscription, so invoices were not created, and no payments were
        /// attempted.
        /// </summary>
        Paused,
    }
}

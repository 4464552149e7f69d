/*
 * A listed price's billing cycle: a RecurringInterval and an Int32 IntervalCount, so a count of 12
 * repeats every twelfth interval.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Recurring
    {
        Ixdalor.GraphQL.RecurringInterval Interval { get; }

        global::System.Int32 IntervalCount { get; }
    }
}

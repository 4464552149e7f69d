/*
 * A subscription item price's billing cycle: a RecurringInterval plus an Int32 IntervalCount; a
 * count of 2 repeats every second interval.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Recurring
    {
        Ixdalor.GraphQL.RecurringInterval Interval { get; }

        global::System.Int32 IntervalCount { get; }
    }
}

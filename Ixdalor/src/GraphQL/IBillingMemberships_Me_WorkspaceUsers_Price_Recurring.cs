/*
 * A price's billing cycle as a RecurringInterval plus an Int32 count, so an interval with a count
 * of 3 repeats every third interval.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMemberships_Me_WorkspaceUsers_Price_Recurring
    {
        Ixdalor.GraphQL.RecurringInterval Interval { get; }

        global::System.Int32 IntervalCount { get; }
    }
}

/*
 * A workspace user's price cycle as a RecurringInterval with an Int32 IntervalCount; a count of 1
 * repeats every interval.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_Price_Recurring
    {
        Ixdalor.GraphQL.RecurringInterval Interval { get; }

        global::System.Int32 IntervalCount { get; }
    }
}

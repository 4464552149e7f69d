/*
 * A membership's subscription summary: a string Id, a SubscriptionStatusType Status, and TrialEnd
 * as a nullable Int32 rather than a date.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMemberships_Me_WorkspaceUsers_Subscription
    {
        global::System.String Id { get; }

        Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        global::System.Int32? TrialEnd { get; }
    }
}

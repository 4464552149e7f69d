/*
 * A workspace user's subscription summary: a string Id, a SubscriptionStatusType Status and a
 * nullable Int32 TrialEnd that is null when absent.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_Subscription
    {
        global::System.String Id { get; }

        Ixdalor.GraphQL.SubscriptionStatusType Status { get; }

        global::System.Int32? TrialEnd { get; }
    }
}

/*
 * One subscription item: a string Id, an Int32 Quantity, a non-nullable CurrentPeriodEnd
 * DateTimeOffset and the Price object the item refers to.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items
    {
        global::System.String Id { get; }

        global::System.Int32 Quantity { get; }

        global::System.DateTimeOffset CurrentPeriodEnd { get; }

        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price Price { get; }
    }
}

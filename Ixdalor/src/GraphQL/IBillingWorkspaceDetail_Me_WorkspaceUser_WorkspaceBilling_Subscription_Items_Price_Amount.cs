/*
 * A subscription item price amount as integer cents only, without a currency field; 1299 reads as
 * 12.99.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Items_Price_Amount
    {
        global::System.Int32 AmountCents { get; }
    }
}

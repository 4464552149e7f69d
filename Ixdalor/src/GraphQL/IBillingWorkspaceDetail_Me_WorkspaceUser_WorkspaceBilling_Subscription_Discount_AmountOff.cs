/*
 * A subscription discount's fixed amount off as integer cents plus a currency string; 1000 cents
 * reads as 10.00 off.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription_Discount_AmountOff
    {
        global::System.Int32 AmountCents { get; }

        global::System.String Currency { get; }
    }
}

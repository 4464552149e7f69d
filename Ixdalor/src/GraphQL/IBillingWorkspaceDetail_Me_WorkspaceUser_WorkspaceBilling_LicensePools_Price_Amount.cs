/*
 * A license pool price amount as integer cents, with no currency field here; 4999 reads as 49.99.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Amount
    {
        global::System.Int32 AmountCents { get; }
    }
}

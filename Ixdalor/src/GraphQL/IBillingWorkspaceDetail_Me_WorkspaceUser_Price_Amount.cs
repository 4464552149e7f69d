/*
 * A workspace user's price amount as integer cents only, carrying no currency; 999 reads as 9.99.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_Price_Amount
    {
        global::System.Int32 AmountCents { get; }
    }
}

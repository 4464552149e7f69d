/*
 * A membership price amount holding only integer cents, with no currency here; 1500 reads as
 * 15.00.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMemberships_Me_WorkspaceUsers_Price_Amount
    {
        global::System.Int32 AmountCents { get; }
    }
}

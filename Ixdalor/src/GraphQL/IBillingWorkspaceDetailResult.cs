/*
 * Top of the workspace billing detail result, holding the Me object for the querying user.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetailResult
    {
        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me Me { get; }
    }
}

/*
 * The Me object of the workspace detail query: an Id Guid and a single WorkspaceUser, not a list.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me
    {
        global::System.Guid Id { get; }

        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser WorkspaceUser { get; }
    }
}

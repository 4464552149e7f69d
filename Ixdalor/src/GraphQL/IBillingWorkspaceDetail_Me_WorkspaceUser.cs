/*
 * Extends IBillingMembershipFields with WorkspaceBilling, so one object carries both the user's
 * membership fields and the workspace's billing detail.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser
        : IBillingMembershipFields
    {
        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling WorkspaceBilling { get; }
    }
}

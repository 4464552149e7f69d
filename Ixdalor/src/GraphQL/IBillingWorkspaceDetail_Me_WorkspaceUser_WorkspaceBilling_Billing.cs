/*
 * Workspace license figures: LicenseRoom and LicenseShortfall are nullable Int32 counts that may
 * be absent, alongside a Dunning object.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing
    {
        global::System.Int32? LicenseRoom { get; }

        global::System.Int32? LicenseShortfall { get; }

        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing_Dunning Dunning { get; }
    }
}

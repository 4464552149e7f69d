/*
 * Gathers a workspace's billing picture: the Owner, the Subscription, a read-only Admins list, a
 * Billing object with license room, license shortfall and dunning, and a read-only LicensePools
 * list.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetailFields
    {
        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Owner Owner { get; }

        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Subscription Subscription { get; }

        /// <summary>
        /// Admins and LicensePools are lists, so a workspace can have several of each, while Owner
        /// is a single object.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Admins> Admins { get; }

        Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_Billing Billing { get; }

        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools> LicensePools { get; }
    }
}

/*
 * The product a listed price belongs to: a string Id, a Name and a Metadata object that reuses the
 * memberships query's product metadata type.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product
    {
        global::System.String Id { get; }

        global::System.String Name { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata Metadata { get; }
    }
}

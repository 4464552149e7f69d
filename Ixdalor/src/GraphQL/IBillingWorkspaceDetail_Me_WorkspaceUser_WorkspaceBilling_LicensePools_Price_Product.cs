/*
 * The product behind a license pool's price: a string Id and Name, plus Metadata typed by the
 * memberships query's product metadata, which carries ProductType.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Product
    {
        global::System.String Id { get; }

        global::System.String Name { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata Metadata { get; }
    }
}

/*
 * The product behind a workspace user's price: a string Id and Name plus Metadata, whose type is
 * shared with the memberships query.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingWorkspaceDetail_Me_WorkspaceUser_Price_Product
    {
        global::System.String Id { get; }

        global::System.String Name { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata Metadata { get; }
    }
}

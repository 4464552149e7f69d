/*
 * The product behind a membership price: a string Id, a Name and a Metadata object whose
 * ProductType classifies the product.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMemberships_Me_WorkspaceUsers_Price_Product
    {
        global::System.String Id { get; }

        global::System.String Name { get; }

        Ixdalor.GraphQL.IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata Metadata { get; }
    }
}

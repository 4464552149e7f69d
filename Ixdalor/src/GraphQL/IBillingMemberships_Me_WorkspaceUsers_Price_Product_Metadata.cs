/*
 * Product metadata carrying only the ProductType enum; several product shapes in this namespace
 * reuse this type.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata
    {
        Ixdalor.GraphQL.ProductType ProductType { get; }
    }
}

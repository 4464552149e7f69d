/*
 * Metadata for the product under a listed price, holding only the ProductType enum used to
 * classify it.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlans_Workspace_AvailableSubscriptionProducts_Prices_Product_Metadata
    {
        Ixdalor.GraphQL.ProductType ProductType { get; }
    }
}

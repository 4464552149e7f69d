/*
 * Metadata of an available subscription product, holding only its ProductType enum value, which
 * classifies the product.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingPlans_Workspace_AvailableSubscriptionProducts_Metadata
    {
        Ixdalor.GraphQL.ProductType ProductType { get; }
    }
}

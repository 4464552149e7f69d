namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The productType read from the Stripe product's metadata.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata
    {
        /// <summary>
        /// The Ixdalor product type encoded in the Stripe product metadata.
        /// </summary>
        global::Ixdalor.GraphQL.ProductType ProductType { get; }
    }
}

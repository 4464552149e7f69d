namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Only the product is selected, in order to read its productType.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me_WorkspaceUsers_Price
    {
        /// <summary>
        /// Product catalog metadata (Stripe product record). Used to read
        /// the Ixdalor productType.
        /// </summary>
        global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price_Product Product { get; }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The metadata wrapper holds the product type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISubscriptionContext_Me_WorkspaceUsers_Price_Product
    {
        global::Ixdalor.GraphQL.ISubscriptionContext_Me_WorkspaceUsers_Price_Product_Metadata Metadata { get; }
    }
}

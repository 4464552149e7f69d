using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Product tier of a workspace or account, as defined by the schema.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum ProductType
    {
        /// <summary>
        /// The free product (ixdalor connect).
        /// </summary>
        Free,

        /// <summary>
        /// The trial product.
        /// </summary>
        Trial,

        /// <summary>
        /// The display product.
        /// </summary>
        Display,

        /// <summary>
        /// The workspace product.
        /// </summary>
        Workspace,

        /// <summary>
        /// Placeholder value until the product is determined.
        /// </summary>
        Unknown,
    }
}

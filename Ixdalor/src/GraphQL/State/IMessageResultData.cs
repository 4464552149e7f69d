/*
 * Message result data holding the GraphQL __typename that names its concrete object type.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public interface IMessageResultData
    {
        string __typename { get; }
    }
}

/*
 * Annotation geometry data carrying the GraphQL __typename, which names its concrete object type.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    public interface IAnnotationGeometryData
    {
        string __typename { get; }
    }
}

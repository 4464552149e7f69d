/*
 * Flags whether each geometry variant of an annotation input (path, segment or box) has been
 * assigned.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IAnnotationGeometryInputInfo
    {
        bool IsPathSet { get; }

        bool IsSegmentSet { get; }

        bool IsBoxSet { get; }
    }
}

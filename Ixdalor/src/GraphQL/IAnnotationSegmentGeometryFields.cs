/*
 * Describes a segment geometry by its Start and End points, both typed as State-namespace
 * interfaces nested under the CreateComment result, so a segment carries exactly two points.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAnnotationSegmentGeometryFields
    {
        Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start Start { get; }

        Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End End { get; }
    }
}

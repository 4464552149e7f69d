/*
 * Exposes path geometry as one read-only ordered list of points, each element typed by a
 * State-namespace interface nested under the CreateComment result shape.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Points for PATH and POLYGON shapes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAnnotationPathGeometryFields
    {
        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points> Points { get; }
    }
}

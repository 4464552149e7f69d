/*
 * Describes one drawn shape by its AnnotationTool, its Color string, a double StrokeWidth and a
 * Geometry object whose type comes from the CreateComment result shape.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAnnotationShapeFields
    {
        Ixdalor.GraphQL.AnnotationTool Tool { get; }

        /// <summary>
        /// Hex string (#RRGGBB[AA]).
        /// </summary>
        global::System.String Color { get; }

        global::System.Double StrokeWidth { get; }

        Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry Geometry { get; }
    }
}

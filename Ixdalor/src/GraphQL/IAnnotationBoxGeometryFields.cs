/*
 * Exposes a box geometry as X, Y, Width and Height doubles; the summary says they are normalized
 * to 0..1, so 0.5 stands for half the full extent along that axis.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Normalized 0..1 coordinates.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAnnotationBoxGeometryFields
    {
        global::System.Double X { get; }

        global::System.Double Y { get; }

        global::System.Double Width { get; }

        global::System.Double Height { get; }
    }
}

/*
 * Exposes a single point as an X and Y pair of doubles with no other data.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAnnotationPointFields
    {
        global::System.Double X { get; }

        global::System.Double Y { get; }
    }
}

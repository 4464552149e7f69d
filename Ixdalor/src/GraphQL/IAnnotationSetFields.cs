/*
 * Groups annotation shapes into a versioned set, pairing an Int32 Version with a read-only Shapes
 * list whose elements use the CreateComment-nested shape type from the State namespace.
 */
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAnnotationSetFields
    {
        /// <summary>
        /// Ixdalor target version this set was authored for.
        /// </summary>
        global::System.Int32 Version { get; }

        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Annotations_Shapes> Shapes { get; }
    }
}

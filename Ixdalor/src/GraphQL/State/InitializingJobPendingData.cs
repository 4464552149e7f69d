#pragma warning disable CS0105
using global::System;
using global::System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Json.Serialization;
using StrawberryShake.Serialization;
#pragma warning restore CS0105

namespace Ixdalor.GraphQL.State
{

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class InitializingJobPendingData
        : global::Ixdalor.GraphQL.State.IInitializingJobStateData
    {
        public InitializingJobPendingData(
            global::System.String __typename,
            global::System.Int32? calculatingEntries = null)
        {
            // __typename is mandatory and throws ArgumentNullException on null; calculatingEntries
            // defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.CalculatingEntries = calculatingEntries;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Null here differs from a count of zero.
        /// </summary>
        public global::System.Int32? CalculatingEntries { get; }
    }
}

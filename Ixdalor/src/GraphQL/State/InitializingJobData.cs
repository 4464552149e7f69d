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
    public class InitializingJobData
    {
        public InitializingJobData(
            global::System.String __typename,
            global::System.Guid? id = null,
            global::Ixdalor.GraphQL.State.IInitializingJobStateData state = null)
        {
            // Only __typename is validated; a null value throws ArgumentNullException.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
            this.State = state;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }

        /// <summary>
        /// Callers tell which state they received by a type test on this value or by its
        /// __typename.
        /// </summary>
        public global::Ixdalor.GraphQL.State.IInitializingJobStateData State { get; }
    }
}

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
    public class StorageProviderMutationsData
    {
        public StorageProviderMutationsData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.State.StorageProviderData delete = null)
        {
            // __typename is required and a null value throws ArgumentNullException; delete
            // defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Delete = delete;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Null here means no StorageProviderData was passed in, and the class gives it no further
        /// meaning.
        /// </summary>
        public global::Ixdalor.GraphQL.State.StorageProviderData Delete { get; }
    }
}

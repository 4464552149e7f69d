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
    public class FilesMutationsData
    {
        public FilesMutationsData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.State.FolderEntryData rename = null,
            global::Ixdalor.GraphQL.FileHashState? requestFileHash = null)
        {
            // Only __typename must be non-null; a null value throws ArgumentNullException.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Rename = rename;
            this.RequestFileHash = requestFileHash;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Rename and RequestFileHash are independent, so either may be null without affecting the
        /// other.
        /// </summary>
        public global::Ixdalor.GraphQL.State.FolderEntryData Rename { get; }

        public global::Ixdalor.GraphQL.FileHashState? RequestFileHash { get; }
    }
}

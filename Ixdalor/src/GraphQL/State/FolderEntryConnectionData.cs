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
    public class FolderEntryConnectionData
    {
        public FolderEntryConnectionData(
            global::System.String __typename,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryData> edges = null,
            global::Ixdalor.GraphQL.State.PageInfoData pageInfo = null)
        {
            // A null __typename throws ArgumentNullException; edges and pageInfo default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Edges = edges;
            this.PageInfo = pageInfo;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Each edge is a FolderEntryData itself rather than a wrapper holding a node and a cursor,
        /// so the only cursor here is the one in PageInfo.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryData> Edges { get; }

        public global::Ixdalor.GraphQL.State.PageInfoData PageInfo { get; }
    }
}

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
    public class JobConnectionData
    {
        public JobConnectionData(
            global::System.String __typename,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> edges = null,
            global::Ixdalor.GraphQL.State.PageInfoData pageInfo = null)
        {
            // A null __typename throws ArgumentNullException; edges and pageInfo default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Edges = edges;
            this.PageInfo = pageInfo;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Edges are JobData objects themselves, not wrappers with per-edge cursors, so the only
        /// cursor available is PageInfo.EndCursor.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> Edges { get; }

        /// <summary>
        /// A null PageInfo leaves no cursor to continue from.
        /// </summary>
        public global::Ixdalor.GraphQL.State.PageInfoData PageInfo { get; }
    }
}

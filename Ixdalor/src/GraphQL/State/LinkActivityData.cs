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
    public class LinkActivityData
    {
        public LinkActivityData(
            global::System.String __typename,
            global::System.Int32? opens = null,
            global::System.Int32? comments = null,
            global::System.Int32? downloads = null,
            global::System.Int32? uploadedFiles = null,
            global::System.Int64? downloadedBytes = null,
            global::System.Int64? uploadedBytes = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkVisitorData> visitors = null,
            global::Ixdalor.GraphQL.State.LinkEventData latest = null)
        {
            // Only __typename is required; a null value throws ArgumentNullException, and all
            // other figures default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Opens = opens;
            this.Comments = comments;
            this.Downloads = downloads;
            this.UploadedFiles = uploadedFiles;
            this.DownloadedBytes = downloadedBytes;
            this.UploadedBytes = uploadedBytes;
            // Visitors carry their own counters under the same names, and the constructor does not
            // check that they add up to these totals.
            this.Visitors = visitors;
            this.Latest = latest;
        }

        public global::System.String __typename { get; }

        public global::System.Int32? Opens { get; }

        public global::System.Int32? Comments { get; }

        public global::System.Int32? Downloads { get; }

        public global::System.Int32? UploadedFiles { get; }

        /// <summary>
        /// Byte totals are Int64 while event counts are Int32, so byte volumes above about 2.1
        /// billion still fit.
        /// </summary>
        public global::System.Int64? DownloadedBytes { get; }

        public global::System.Int64? UploadedBytes { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkVisitorData> Visitors { get; }

        /// <summary>
        /// Latest carries just a HappenedAt timestamp.
        /// </summary>
        public global::Ixdalor.GraphQL.State.LinkEventData Latest { get; }
    }
}

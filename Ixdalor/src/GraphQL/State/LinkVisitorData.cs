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
    public class LinkVisitorData
    {
        public LinkVisitorData(
            global::System.String __typename,
            global::System.Int32? opens = null,
            global::System.Int32? comments = null,
            global::System.Int32? downloads = null,
            global::System.Int64? downloadedBytes = null,
            global::System.Int32? uploadedFiles = null,
            global::System.Int64? uploadedBytes = null,
            global::System.DateTimeOffset? lastActiveAt = null,
            global::Ixdalor.GraphQL.State.PublicUserData user = null)
        {
            // Only __typename must be non-null; passing null throws ArgumentNullException, while
            // all counters default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Opens = opens;
            this.Comments = comments;
            this.Downloads = downloads;
            // The parameter order differs from LinkActivityData's, with downloadedBytes before
            // uploadedFiles here, so calls copied between the two are only interchangeable when
            // they use named arguments.
            this.DownloadedBytes = downloadedBytes;
            this.UploadedFiles = uploadedFiles;
            this.UploadedBytes = uploadedBytes;
            this.LastActiveAt = lastActiveAt;
            this.User = user;
        }

        public global::System.String __typename { get; }

        public global::System.Int32? Opens { get; }

        public global::System.Int32? Comments { get; }

        public global::System.Int32? Downloads { get; }

        public global::System.Int64? DownloadedBytes { get; }

        public global::System.Int32? UploadedFiles { get; }

        public global::System.Int64? UploadedBytes { get; }

        public global::System.DateTimeOffset? LastActiveAt { get; }

        /// <summary>
        /// User may be null, leaving the counters without a visitor profile.
        /// </summary>
        public global::Ixdalor.GraphQL.State.PublicUserData User { get; }
    }
}

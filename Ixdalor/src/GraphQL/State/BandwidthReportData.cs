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
    public class BandwidthReportData
    {
        public BandwidthReportData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.State.BandwidthLimitData uploadLimit = null,
            global::Ixdalor.GraphQL.State.BandwidthLimitData downloadLimit = null,
            global::System.Double? speedTestUpload = null,
            global::System.Double? speedTestDownload = null)
        {
            // __typename is checked first, so a null value stops construction with
            // ArgumentNullException.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.UploadLimit = uploadLimit;
            this.DownloadLimit = downloadLimit;
            this.SpeedTestUpload = speedTestUpload;
            this.SpeedTestDownload = speedTestDownload;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// The reference passed in is kept as is; the upload and download limits may each be null
        /// independently of the other.
        /// </summary>
        public global::Ixdalor.GraphQL.State.BandwidthLimitData UploadLimit { get; }

        public global::Ixdalor.GraphQL.State.BandwidthLimitData DownloadLimit { get; }

        public global::System.Double? SpeedTestUpload { get; }

        public global::System.Double? SpeedTestDownload { get; }
    }
}

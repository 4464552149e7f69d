/*
 * Holds the JobSummary query text as UTF-8 bytes, with its md5 DocumentHash, as a single shared
 * instance. The query reads one job by UUID, including its type, status, verification flag,
 * timing, retry count, attention details and byte and entry progress. It also reads the creator,
 * the destination folder and each entry's id and status. Source and destination agents both use
 * the JobAgentSummary fragment. That fragment in turn uses JobBandwidthLimit for the upload and
 * download limits, so a field added there appears for both agents and both directions.
 */
#pragma warning disable CS1591

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobSummaryQueryDocument : global::StrawberryShake.IDocument
    {
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash("md5Hash", "4fd809e078c44a1ae5944380eb6f6e29");

        /// <summary>
        /// Because the constructor is private, Instance is the only object of this class.
        /// </summary>
        private JobSummaryQueryDocument()
        {
        }

        /// <summary>
        /// Kind is Query.
        /// </summary>
        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// Both fragment definitions are included after the operation, so the body is complete as
        /// sent.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => """
            query JobSummary($id: UUID!) { job(id: $id) { __typename id jobType status awaitingVerification totalSizeBytes insertedAt finishedAt retryCount linkId attention { __typename message jobEntryId nextAttemptAt firstSeenAt } progress { __typename bytesCompleted bytesTotal entriesCompleted entriesTotal estRemainingTimeSeconds } creator { __typename id displayName profilePictureUrl } sourceAgent { __typename ...JobAgentSummary } destinationAgent { __typename ...JobAgentSummary } destinationFolderEntry { __typename displayName path } entries { __typename id status } } } fragment JobAgentSummary on StorageProvider { id displayName online bandwidthReport { __typename uploadLimit { __typename ...JobBandwidthLimit } downloadLimit { __typename ...JobBandwidthLimit } speedTestUpload speedTestDownload } } fragment JobBandwidthLimit on BandwidthLimit { enabled useFixedLimit percentageLimit fixedMegabitLimit }
            """u8;

        /// <summary>
        /// ToString decodes the UTF-8 body into a new string on each call.
        /// </summary>
        public override string ToString()
            => global::System.Text.Encoding.UTF8.GetString(Body);

        public static global::Ixdalor.GraphQL.JobSummaryQueryDocument Instance { get; } = new();
    }
}
#pragma warning restore

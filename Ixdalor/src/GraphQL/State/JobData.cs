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
    public class JobData
        : global::Ixdalor.GraphQL.State.IInitializingJobStateData
    {
        public JobData(
            global::System.String __typename,
            global::System.Guid? id = null,
            global::Ixdalor.GraphQL.JobStatus? status = null,
            global::System.Int64? totalSizeBytes = null,
            global::Ixdalor.GraphQL.State.JobProgressData progress = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData> entries = null,
            global::Ixdalor.GraphQL.JobType? jobType = null,
            global::System.Boolean? awaitingVerification = null,
            global::System.String insertedAt = null,
            global::System.String finishedAt = null,
            global::System.Int32? retryCount = null,
            global::System.Guid? linkId = null,
            global::Ixdalor.GraphQL.State.JobAttentionData attention = null,
            global::Ixdalor.GraphQL.State.PublicUserData creator = null,
            global::Ixdalor.GraphQL.State.StorageProviderData sourceAgent = null,
            global::Ixdalor.GraphQL.State.StorageProviderData destinationAgent = null,
            global::Ixdalor.GraphQL.State.FolderEntryResultData destinationFolderEntry = null)
        {
            // __typename is checked before anything else is assigned; a null value throws
            // ArgumentNullException.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
            this.Status = status;
            this.TotalSizeBytes = totalSizeBytes;
            this.Progress = progress;
            this.Entries = entries;
            this.JobType = jobType;
            this.AwaitingVerification = awaitingVerification;
            this.InsertedAt = insertedAt;
            this.FinishedAt = finishedAt;
            this.RetryCount = retryCount;
            this.LinkId = linkId;
            this.Attention = attention;
            this.Creator = creator;
            this.SourceAgent = sourceAgent;
            this.DestinationAgent = destinationAgent;
            this.DestinationFolderEntry = destinationFolderEntry;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }

        public global::Ixdalor.GraphQL.JobStatus? Status { get; }

        /// <summary>
        /// TotalSizeBytes sits on the job while Progress holds its own BytesTotal, and the
        /// constructor does not check that the two agree.
        /// </summary>
        public global::System.Int64? TotalSizeBytes { get; }

        public global::Ixdalor.GraphQL.State.JobProgressData Progress { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData> Entries { get; }

        public global::Ixdalor.GraphQL.JobType? JobType { get; }

        public global::System.Boolean? AwaitingVerification { get; }

        /// <summary>
        /// InsertedAt and FinishedAt are kept as raw strings, not DateTimeOffset as in
        /// JobAttentionData or LinkData, so comparing or formatting them needs parsing first.
        /// </summary>
        public global::System.String InsertedAt { get; }

        public global::System.String FinishedAt { get; }

        /// <summary>
        /// A null retry count differs from zero retries.
        /// </summary>
        public global::System.Int32? RetryCount { get; }

        public global::System.Guid? LinkId { get; }

        /// <summary>
        /// Attention is a JobAttentionData and may be null on any job, as nothing in the
        /// constructor requires it.
        /// </summary>
        public global::Ixdalor.GraphQL.State.JobAttentionData Attention { get; }

        public global::Ixdalor.GraphQL.State.PublicUserData Creator { get; }

        /// <summary>
        /// Source and destination are separate StorageProviderData references, and
        /// DestinationFolderEntry is a further FolderEntryResultData; any of them may be null.
        /// </summary>
        public global::Ixdalor.GraphQL.State.StorageProviderData SourceAgent { get; }

        public global::Ixdalor.GraphQL.State.StorageProviderData DestinationAgent { get; }

        public global::Ixdalor.GraphQL.State.FolderEntryResultData DestinationFolderEntry { get; }
    }
}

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
    public class JobEntryData
    {
        public JobEntryData(
            global::System.String __typename,
            global::System.Guid? id = null,
            global::System.String sourceSri = null,
            global::System.String destinationSri = null,
            global::Ixdalor.GraphQL.JobStatus? status = null,
            global::System.String hash = null,
            global::Ixdalor.GraphQL.State.FolderEntryResultData folderEntry = null,
            global::System.String insertedAt = null)
        {
            // Only __typename is validated; null throws ArgumentNullException and the remaining
            // values default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Id = id;
            this.SourceSri = sourceSri;
            this.DestinationSri = destinationSri;
            this.Status = status;
            this.Hash = hash;
            this.FolderEntry = folderEntry;
            this.InsertedAt = insertedAt;
        }

        public global::System.String __typename { get; }

        public global::System.Guid? Id { get; }

        public global::System.String SourceSri { get; }

        public global::System.String DestinationSri { get; }

        /// <summary>
        /// Each entry has its own status of the same JobStatus type as JobData.Status, and nothing
        /// here keeps the two in step.
        /// </summary>
        public global::Ixdalor.GraphQL.JobStatus? Status { get; }

        public global::System.String Hash { get; }

        public global::Ixdalor.GraphQL.State.FolderEntryResultData FolderEntry { get; }

        /// <summary>
        /// Stored as a string like JobData.InsertedAt, so it must be parsed before any date
        /// arithmetic.
        /// </summary>
        public global::System.String InsertedAt { get; }
    }
}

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

    /// <summary>
    /// Surfaced while a job retries a transient error. Null on finished and on
    /// freshly-running jobs.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class JobAttentionData
    {
        public JobAttentionData(
            global::System.String __typename,
            global::System.String message = null,
            global::System.Guid? jobEntryId = null,
            global::System.DateTimeOffset? nextAttemptAt = null,
            global::System.DateTimeOffset? firstSeenAt = null)
        {
            // Only __typename must be supplied; null throws ArgumentNullException, and every other
            // value defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Message = message;
            this.JobEntryId = jobEntryId;
            this.NextAttemptAt = nextAttemptAt;
            this.FirstSeenAt = firstSeenAt;
        }

        public global::System.String __typename { get; }

        public global::System.String Message { get; }

        public global::System.Guid? JobEntryId { get; }

        /// <summary>
        /// Both timestamps are DateTimeOffset, so subtracting them, e.g. NextAttemptAt minus
        /// FirstSeenAt, compares instants regardless of offset, and yields null if either side is
        /// null.
        /// </summary>
        public global::System.DateTimeOffset? NextAttemptAt { get; }

        public global::System.DateTimeOffset? FirstSeenAt { get; }
    }
}

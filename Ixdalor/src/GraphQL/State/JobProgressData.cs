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
    public class JobProgressData
    {
        public JobProgressData(
            global::System.String __typename,
            global::System.Int64? bytesCompleted = null,
            global::System.Int64? bytesTotal = null,
            global::System.Int32? estRemainingTimeSeconds = null,
            global::System.Int32? entriesCompleted = null,
            global::System.Int32? entriesTotal = null)
        {
            // A null __typename throws ArgumentNullException; the five counters default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.BytesCompleted = bytesCompleted;
            this.BytesTotal = bytesTotal;
            this.EstRemainingTimeSeconds = estRemainingTimeSeconds;
            this.EntriesCompleted = entriesCompleted;
            this.EntriesTotal = entriesTotal;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// A completion ratio is left to the caller, e.g. 250000000 of 1000000000 bytes gives 0.25;
        /// BytesTotal may be null or zero, and no check here prevents either.
        /// </summary>
        public global::System.Int64? BytesCompleted { get; }

        public global::System.Int64? BytesTotal { get; }

        public global::System.Int32? EstRemainingTimeSeconds { get; }

        /// <summary>
        /// Entry counts are 32-bit while byte counts are 64-bit.
        /// </summary>
        public global::System.Int32? EntriesCompleted { get; }

        public global::System.Int32? EntriesTotal { get; }
    }
}

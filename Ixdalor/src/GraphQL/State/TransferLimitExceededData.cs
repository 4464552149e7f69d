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
    public class TransferLimitExceededData
    {
        public TransferLimitExceededData(
            global::System.String __typename,
            global::System.Int64? jobSize = null,
            global::System.Int64? quota = null)
        {
            // Only __typename is validated; null throws ArgumentNullException.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.JobSize = jobSize;
            this.Quota = quota;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// The constructor does not check that JobSize exceeds Quota; a caller working out the
        /// overage, e.g. 12000 minus 10000 giving 2000, must handle either value being null.
        /// </summary>
        public global::System.Int64? JobSize { get; }

        public global::System.Int64? Quota { get; }
    }
}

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
    public class InitializingJobFailedData
        : global::Ixdalor.GraphQL.State.IInitializingJobStateData
    {
        public InitializingJobFailedData(
            global::System.String __typename,
            global::System.String error = null,
            global::Ixdalor.GraphQL.JobFailureReason? reason = null,
            global::System.String message = null,
            global::Ixdalor.GraphQL.State.TransferLimitExceededData transferLimit = null)
        {
            // A null __typename throws ArgumentNullException; all failure details are optional and
            // default to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Error = error;
            this.Reason = reason;
            this.Message = message;
            this.TransferLimit = transferLimit;
        }

        public global::System.String __typename { get; }

        public global::System.String Error { get; }

        public global::Ixdalor.GraphQL.JobFailureReason? Reason { get; }

        public global::System.String Message { get; }

        /// <summary>
        /// TransferLimit is a separate nested object and may be null even when Reason is set, since
        /// the constructor does not relate the two.
        /// </summary>
        public global::Ixdalor.GraphQL.State.TransferLimitExceededData TransferLimit { get; }
    }
}

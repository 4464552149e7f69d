/*
 * Represents the failed outcome of a job-initializing query as an immutable object holding the
 * response's __typename, an error string, an optional failure reason, a message and an optional
 * transfer limit. Equality and hashing include the __typename text, so a failed state with
 * different typename text is unequal even when every other field agrees. The nested transfer limit
 * is compared and hashed through its own Equals and GetHashCode.
 */
using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InitializingJobStatus_InitializingJob_State_InitializingJobFailed
        : global::System.IEquatable<InitializingJobStatus_InitializingJob_State_InitializingJobFailed>
        , IInitializingJobStatus_InitializingJob_State_InitializingJobFailed
        , IInitializingJobStatus_InitializingJob_State
    {
        /// <summary>
        /// Stores the values as given; __typename and error are non-nullable, and Equals and
        /// GetHashCode read them without a null test.
        /// </summary>
        public InitializingJobStatus_InitializingJob_State_InitializingJobFailed(
            global::System.String __typename,
            global::System.String error,
            global::Ixdalor.GraphQL.JobFailureReason? reason,
            global::System.String message,
            global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_TransferLimit? transferLimit)
        {
            this.__typename = __typename;
            Error = error;
            Reason = reason;
            Message = message;
            TransferLimit = transferLimit;
        }

        public global::System.String __typename { get; }

        public global::System.String Error { get; }

        public global::Ixdalor.GraphQL.JobFailureReason? Reason { get; }

        public global::System.String Message { get; }

        public global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_TransferLimit? TransferLimit { get; }

        /// <summary>
        /// After the null, same-reference and exact-type checks, compares the fields in order and
        /// stops at the first mismatch.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InitializingJobStatus_InitializingJob_State_InitializingJobFailed? other)
        {
            if (other is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // For the nullable Reason, two missing values count as equal; when this side has a
            // value, Nullable Equals returns false if the other side has none. TransferLimit, when
            // present, is compared through its own Equals.
            return __typename.Equals(other. __typename) &&
                Error.Equals(other.Error) &&
                ((!Reason.HasValue && !other.Reason.HasValue) || (Reason.HasValue && Reason.Equals(other.Reason))) &&
                ((Message is null && other.Message is null) || (Message is not null && Message.Equals(other.Message))) &&
                ((TransferLimit is null && other.TransferLimit is null) || (TransferLimit is not null && TransferLimit.Equals(other.TransferLimit)));
        }

        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((global::Ixdalor.GraphQL.InitializingJobStatus_InitializingJob_State_InitializingJobFailed)obj);
        }

        /// <summary>
        /// The hash starts at 5 and XORs in 397 times each member's hash inside unchecked, so
        /// overflow wraps. A missing Reason or a null TransferLimit adds nothing, which fits Equals
        /// treating two missing values as equal.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * __typename.GetHashCode();
                hashCode ^= 397 * Error.GetHashCode();

                if (Reason.HasValue)
                {
                    hashCode ^= 397 * Reason.GetHashCode();
                }

                if (Message is not null)
                {
                    hashCode ^= 397 * Message.GetHashCode();
                }

                if (TransferLimit is not null)
                {
                    hashCode ^= 397 * TransferLimit.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}

/*
 * Holds a job's progress snapshot: bytes completed, bytes total and an optional estimate of
 * remaining seconds. It is immutable and is compared and hashed over the same three members, so a
 * job state that contains it can compare progress by value.
 */
using System;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InitializingJobStatus_InitializingJob_State_Progress_JobProgress
        : global::System.IEquatable<InitializingJobStatus_InitializingJob_State_Progress_JobProgress>
        , IInitializingJobStatus_InitializingJob_State_Progress_JobProgress
        , IInitializingJobStatus_InitializingJob_State_Progress
    {
        /// <summary>
        /// No relationship between bytesCompleted and bytesTotal is checked, so the values are
        /// stored as received.
        /// </summary>
        public InitializingJobStatus_InitializingJob_State_Progress_JobProgress(
            global::System.Int64 bytesCompleted,
            global::System.Int64 bytesTotal,
            global::System.Int32? estRemainingTimeSeconds)
        {
            BytesCompleted = bytesCompleted;
            BytesTotal = bytesTotal;
            EstRemainingTimeSeconds = estRemainingTimeSeconds;
        }

        public global::System.Int64 BytesCompleted { get; }

        public global::System.Int64 BytesTotal { get; }

        public global::System.Int32? EstRemainingTimeSeconds { get; }

        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InitializingJobStatus_InitializingJob_State_Progress_JobProgress? other)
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

            // Nullable Int32 Equals treats two missing estimates as equal and a missing estimate
            // against a present one as unequal, so no explicit HasValue test is needed here.
            return BytesCompleted.Equals(other.BytesCompleted) &&
                BytesTotal.Equals(other.BytesTotal) &&
                EstRemainingTimeSeconds.Equals(other.EstRemainingTimeSeconds);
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

            return Equals((global::Ixdalor.GraphQL.InitializingJobStatus_InitializingJob_State_Progress_JobProgress)obj);
        }

        /// <summary>
        /// A missing estimate is skipped. Example: with BytesCompleted 0 and BytesTotal 0, both
        /// hashes are 0, so each term is 397 * 0 = 0 and the result stays at the seed 5.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * BytesCompleted.GetHashCode();
                hashCode ^= 397 * BytesTotal.GetHashCode();
                if (EstRemainingTimeSeconds.HasValue)
                {
                    hashCode ^= 397 * EstRemainingTimeSeconds.GetHashCode();
                }

                return hashCode;
            }
        }
    }
}

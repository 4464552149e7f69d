/*
 * Represents the in-progress state of a job-initializing query: typename, job id, status, total
 * size in bytes and a nested progress object. Instances are immutable. Equality walks all five
 * members and hands the progress comparison to that object's own Equals, so two states match only
 * when their progress figures match as well.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;
using System;
using System.Buffers;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class InitializingJobStatus_InitializingJob_State_Job
        : global::System.IEquatable<InitializingJobStatus_InitializingJob_State_Job>
        , IInitializingJobStatus_InitializingJob_State_Job
        , IInitializingJobStatus_InitializingJob_State
    {
        /// <summary>
        /// Stores the arguments without checks; __typename is read without a null test by Equals
        /// and GetHashCode.
        /// </summary>
        public InitializingJobStatus_InitializingJob_State_Job(
            global::System.String __typename,
            global::System.Guid id,
            global::Ixdalor.GraphQL.JobStatus status,
            global::System.Int64 totalSizeBytes,
            global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_Progress progress)
        {
            this.__typename = __typename;
            Id = id;
            Status = status;
            TotalSizeBytes = totalSizeBytes;
            Progress = progress;
        }
        public global::System.String __typename { get; }
        public global::System.Guid Id { get; }
        public global::Ixdalor.GraphQL.JobStatus Status { get; }
        public global::System.Int64 TotalSizeBytes { get; }
        public global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_Progress Progress { get; }
        /// <summary>
        /// Requires the exact runtime type, so a subclass instance never equals a base instance
        /// even with identical data.
        /// </summary>
        public virtual global::System.Boolean Equals(global::Ixdalor.GraphQL.InitializingJobStatus_InitializingJob_State_Job? other)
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
            // Id compares the Guid by value and TotalSizeBytes compares the Int64 by value;
            // Progress is compared through its own Equals.
            return __typename.Equals(other. __typename) &&
                Id.Equals(other.Id) &&
                Status.Equals(other.Status) &&
                TotalSizeBytes.Equals(other.TotalSizeBytes) &&
                (Progress is null && other.Progress is null ||
                    Progress is not null && Progress.Equals(other.Progress));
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
            return Equals((global::Ixdalor.GraphQL.InitializingJobStatus_InitializingJob_State_Job)obj);
        }

        /// <summary>
        /// Each member adds 397 times its hash, XORed onto the seed 5; unchecked keeps products
        /// larger than Int32 from throwing. Example: with only an Id hash of 1 applied, the running
        /// value is 5 ^ 397 = 392 before the next member is folded in.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = 5;
                hashCode ^= 397 * __typename.GetHashCode();
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Status.GetHashCode();
                hashCode ^= 397 * TotalSizeBytes.GetHashCode();
                if (Progress is not null)
                {
                    hashCode ^= 397 * Progress.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}

using System;
using StrawberryShake;
using StrawberryShake.Transport.Http;
using StrawberryShake.Serialization;
using System.Text.Json;
namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateTransferJob_Jobs_Create2_State_Job
        : global::System.IEquatable<CreateTransferJob_Jobs_Create2_State_Job>
        , ICreateTransferJob_Jobs_Create2_State_Job
        , ICreateTransferJob_Jobs_Create2_State
    {
        public CreateTransferJob_Jobs_Create2_State_Job(
            string __typename,
            global::System.Guid id,
            global::Ixdalor.GraphQL.JobStatus status,
            long totalSizeBytes,
            global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_Progress? progress)
        {
            this.__typename = __typename;
            Id = id;
            Status = status;
            TotalSizeBytes = totalSizeBytes;
            Progress = progress;
        }

        public string __typename { get; }

        public global::System.Guid Id { get; }

        public global::Ixdalor.GraphQL.JobStatus Status { get; }

        public long TotalSizeBytes { get; }

        public global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_Progress? Progress { get; }

        public virtual bool Equals(CreateTransferJob_Jobs_Create2_State_Job? other)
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

            return __typename.Equals(
                other.__typename)
                && Id.Equals(
                    other.Id)
                && Status.Equals(
                    other.Status)
                && object.Equals(
                    TotalSizeBytes,
                    other.TotalSizeBytes)
                && (Progress == null && other.Progress == null ||
                    Progress != null &&
                    Progress.Equals(
                        other.Progress));
        }

        public override bool Equals(object? obj)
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

            return Equals((CreateTransferJob_Jobs_Create2_State_Job)obj);
        }

        public override int GetHashCode()
        {
            int hashCode = 5;
            unchecked
            {
                hashCode ^= 397 * __typename.GetHashCode();
                hashCode ^= 397 * Id.GetHashCode();
                hashCode ^= 397 * Status.GetHashCode();
                hashCode ^= 397 * TotalSizeBytes.GetHashCode();
                if (Progress != null)
                {
                    hashCode ^= 397 * Progress.GetHashCode();
                }
            }
            return hashCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateTransferJob_Jobs_Create2_State_InitializingJobFailed
        : global::System.IEquatable<CreateTransferJob_Jobs_Create2_State_InitializingJobFailed>
        , ICreateTransferJob_Jobs_Create2_State_InitializingJobFailed
        , ICreateTransferJob_Jobs_Create2_State
    {
        public CreateTransferJob_Jobs_Create2_State_InitializingJobFailed(
            string __typename,
            string error,
            global::Ixdalor.GraphQL.JobFailureReason? reason,
            string? message,
            global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_TransferLimit? transferLimit)
        {
            this.__typename = __typename;
            Error = error;
            Reason = reason;
            Message = message;
            TransferLimit = transferLimit;
        }

        public string __typename { get; }

        public string Error { get; }

        public global::Ixdalor.GraphQL.JobFailureReason? Reason { get; }

        public string? Message { get; }

        public global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_TransferLimit? TransferLimit { get; }

        public virtual bool Equals(CreateTransferJob_Jobs_Create2_State_InitializingJobFailed? other)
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

            return __typename.Equals(
                other.__typename)
                && Error.Equals(
                    other.Error)
                && (!Reason.HasValue && !other.Reason.HasValue ||
                    Reason.HasValue &&
                    Reason.Equals(
                        other.Reason))
                && (Message == null && other.Message == null ||
                    Message != null &&
                    Message.Equals(
                        other.Message))
                && (TransferLimit == null && other.TransferLimit == null ||
                    TransferLimit != null &&
                    TransferLimit.Equals(
                        other.TransferLimit));
        }

        public override bool Equals(object? obj)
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

            return Equals((CreateTransferJob_Jobs_Create2_State_InitializingJobFailed)obj);
        }

        public override int GetHashCode()
        {
            int hashCode = 5;
            unchecked
            {
                hashCode ^= 397 * __typename.GetHashCode();
                hashCode ^= 397 * Error.GetHashCode();
                if (Reason.HasValue)
                {
                    hashCode ^= 397 * Reason.GetHashCode();
                }

                if (Message != null)
                {
                    hashCode ^= 397 * Message.GetHashCode();
                }

                if (TransferLimit != null)
                {
                    hashCode ^= 397 * TransferLimit.GetHashCode();
                }
            }
            return hashCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateTransferJob_Jobs_Create2_State_Progress_JobProgress
        : global::System.IEquatable<CreateTransferJob_Jobs_Create2_State_Progress_JobProgress>
        , ICreateTransferJob_Jobs_Create2_State_Progress_JobProgress
        , ICreateTransferJob_Jobs_Create2_State_Progress
    {
        public CreateTransferJob_Jobs_Create2_State_Progress_JobProgress(
            long bytesCompleted,
            long bytesTotal,
            int? estRemainingTimeSeconds)
        {
            BytesCompleted = bytesCompleted;
            BytesTotal = bytesTotal;
            EstRemainingTimeSeconds = estRemainingTimeSeconds;
        }

        public long BytesCompleted { get; }

        public long BytesTotal { get; }

        public int? EstRemainingTimeSeconds { get; }

        public virtual bool Equals(CreateTransferJob_Jobs_Create2_State_Progress_JobProgress? other)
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

            return object.Equals(
                    BytesCompleted,
                    other.BytesCompleted)
                && object.Equals(
                    BytesTotal,
                    other.BytesTotal)
                && object.Equals(
                    EstRemainingTimeSeconds,
                    other.EstRemainingTimeSeconds);
        }

        public override bool Equals(object? obj)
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

            return Equals((CreateTransferJob_Jobs_Create2_State_Progress_JobProgress)obj);
        }

        public override int GetHashCode()
        {
            int hashCode = 5;
            unchecked
            {
                hashCode ^= 397 * BytesCompleted.GetHashCode();
                hashCode ^= 397 * BytesTotal.GetHashCode();
                if (EstRemainingTimeSeconds.HasValue)
                {
                    hashCode ^= 397 * EstRemainingTimeSeconds.GetHashCode();
                }
            }
            return hashCode;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteUploadLink_UploadLinks_Delete_UploadLink
        : global::System.IEquatable<DeleteUploadLink_UploadLinks_Delete_UploadLink>
        , IDeleteUploadLink_UploadLinks_Delete_UploadLink
        , IDeleteUploadLink_UploadLinks_Delete
    {
        public DeleteUploadLink_UploadLinks_Delete_UploadLink(
            global::System.Guid id,
            global::System.DateTimeOffset? softDeletedAt)
        {
            Id = id;
            SoftDeletedAt = softDeletedAt;
        }

        public global::System.Guid Id { get; }

        public global::System.DateTimeOffset? SoftDeletedAt { get; }

        public virtual bool Equals(DeleteUploadLink_UploadLinks_Delete_UploadLink? other)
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

            return Id.Equals(
                    other.Id)
                && (!SoftDeletedAt.HasValue && !other.SoftDeletedAt.HasValue ||
                    SoftDeletedAt.HasValue &&
                    SoftDeletedAt.Equals(
                        other.SoftDeletedAt));
        }

        public override bool Equals(object? obj)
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

            return Equals((DeleteUploadLink_UploadLinks_Delete_UploadLink)obj);
        }

        public override int GetHashCode()
        {
            int hashCode = 5;
            unchecked
            {
                hashCode ^= 397 * Id.GetHashCode();
                if (SoftDeletedAt.HasValue)
                {
                    hashCode ^= 397 * SoftDeletedAt.GetHashCode();
                }
            }
            return hashCode;
        }
    }
}

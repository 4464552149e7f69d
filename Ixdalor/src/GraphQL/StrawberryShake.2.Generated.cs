/*
 * Holds immutable results for job queries. One group carries a job's status, size and optional
 * progress. A larger group carries a job summary: attention, progress, creator, source and
 * destination agents with bandwidth reports and limits, and a list of entries. Each class receives
 * all its values through its constructor, exposes them as get-only properties, and holds nested
 * results through interfaces, so a summary forms a tree of these objects. Equality is by value:
 * both Equals overloads reject null, accept the same reference, require the exact runtime type and
 * then compare fields, recursing into nested objects. GetHashCode combines the same fields as an
 * XOR of 397-scaled hashes and skips null fields, so objects that compare equal hash alike.
 */
namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobStatus_Job_Job
        : global::System.IEquatable<JobStatus_Job_Job>
        , IJobStatus_Job_Job
        , global::Ixdalor.GraphQL.IJobStatus_Job
    {
        /// <summary>
        /// Stores the four values as given, without checks. Progress may be null; the other
        /// arguments are value types. Every property is get-only, so an instance keeps these values
        /// once the constructor returns, and its hash code stays stable while it sits in a
        /// dictionary or set.
        /// </summary>
        public JobStatus_Job_Job(
            global::System.Guid id,
            global::Ixdalor.GraphQL.JobStatus status,
            long totalSizeBytes,
            global::Ixdalor.GraphQL.IJobStatus_Job_Progress? progress)
        {
            Id = id;
            Status = status;
            TotalSizeBytes = totalSizeBytes;
            // Progress is the only member here that can be null, and both Equals and GetHashCode
            // branch on that case.
            Progress = progress;
        }

        /// <summary>
        /// Gets the "id".
        /// </summary>
        public global::System.Guid Id { get; }

        /// <summary>
        /// Gets the "status".
        /// </summary>
        public global::Ixdalor.GraphQL.JobStatus Status { get; }

        /// <summary>
        /// Gets the "totalSizeBytes".
        /// </summary>
        public long TotalSizeBytes { get; }

        /// <summary>
        /// Gets the "progress".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobStatus_Job_Progress? Progress { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobStatus_Job_Job? other)
        {
            // A null argument is never equal. This test must come before the GetType call below,
            // which would throw on a null reference.
            if (other is null)
            {
                return false;
            }

            // The same reference is equal at once, which skips every field comparison, including
            // the nested Progress comparison.
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the exact runtime type, not just assignability. An instance of a class
            // derived from JobStatus_Job_Job is never equal to a plain one, even with identical
            // fields, so a.Equals(b) and b.Equals(a) agree.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Compares fields in order and stops at the first mismatch. For Progress, two nulls
            // are equal. If only this side is null, both clauses fail. If this side is non-null,
            // the nested object's own Equals decides, and for JobStatus_Job_Progress_JobProgress
            // that Equals returns false on a null argument.
            return Id.Equals(other.Id) &&
                Status.Equals(other.Status) &&
                TotalSizeBytes.Equals(other.TotalSizeBytes) &&
                ((Progress is null && other.Progress is null) ||
                    (Progress is not null &&
                    Progress.Equals(other.Progress)));
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // The object overload repeats the null, reference and exact-type guards, so comparing
            // against a string or a boxed Guid returns false instead of failing in the cast below.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast cannot fail because the runtime types were just found identical. The typed
            // overload then reruns its guards cheaply before comparing fields.
            return Equals((JobStatus_Job_Job)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Starts from 5 and XORs in 397 times each field's hash. XOR is commutative and every
            // term uses the same multiplier, so the result does not depend on the order of the
            // terms. Every field that Equals compares is included, which keeps equal objects at
            // equal hashes.
            global::System.Int32 hash = 5;
            hash ^= 397 * Id.GetHashCode();
            hash ^= 397 * Status.GetHashCode();
            hash ^= 397 * TotalSizeBytes.GetHashCode();
            // A null Progress adds no term, matching Equals, where two null progresses count as
            // equal. A non-null one adds its own hash, so equal nested progress objects add equal
            // terms.
            if (Progress is not null)
            {
                hash ^= 397 * Progress.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobStatus_Job_Progress_JobProgress
        : global::System.IEquatable<JobStatus_Job_Progress_JobProgress>
        , IJobStatus_Job_Progress_JobProgress
        , global::Ixdalor.GraphQL.IJobStatus_Job_Progress
    {
        /// <summary>
        /// Stores both byte counts and the optional time estimate as passed. Nothing here requires
        /// the counts to be non-negative or BytesCompleted to stay at or below BytesTotal.
        /// </summary>
        public JobStatus_Job_Progress_JobProgress(
            long bytesCompleted,
            long bytesTotal,
            global::System.Int32? estRemainingTimeSeconds)
        {
            BytesCompleted = bytesCompleted;
            BytesTotal = bytesTotal;
            // A null estimate and an estimate of zero seconds are different values to Equals, but
            // GetHashCode gives them the same term, as traced below.
            EstRemainingTimeSeconds = estRemainingTimeSeconds;
        }

        /// <summary>
        /// Gets the "bytesCompleted".
        /// </summary>
        public long BytesCompleted { get; }

        /// <summary>
        /// Gets the "bytesTotal".
        /// </summary>
        public long BytesTotal { get; }

        /// <summary>
        /// Gets the "estRemainingTimeSeconds".
        /// </summary>
        public global::System.Int32? EstRemainingTimeSeconds { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobStatus_Job_Progress_JobProgress? other)
        {
            // A null argument is never equal, and this guard shields the GetType call that
            // follows.
            if (other is null)
            {
                return false;
            }

            // Comparing an object with itself returns true without reading any property.
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact type match again: a derived progress class with the same three values still
            // compares unequal.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Nullable<int>.Equals is true when both sides are null, false when only one is, and
            // otherwise compares the numbers. So null against 30 is unequal and 30 against 30 is
            // equal, and no explicit HasValue branch is needed here.
            return BytesCompleted.Equals(other.BytesCompleted) &&
                BytesTotal.Equals(other.BytesTotal) &&
                EstRemainingTimeSeconds.Equals(other.EstRemainingTimeSeconds);
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Guards the cast below against null, against this same reference, and against any
            // object whose runtime type differs.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast is safe after the exact-type check, and the call reuses the typed
            // comparison so both overloads always agree.
            return Equals((JobStatus_Job_Progress_JobProgress)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Worked case with BytesCompleted 1, BytesTotal 2 and no estimate: 5 ^ 397 = 392, then
            // 392 ^ 794 = 658. Swapping the counts to 2 and 1 also gives 658, because XOR ignores
            // order. Equals still tells those two objects apart.
            global::System.Int32 hash = 5;
            hash ^= 397 * BytesCompleted.GetHashCode();
            hash ^= 397 * BytesTotal.GetHashCode();
            // A null estimate is skipped, and an estimate of 0 adds 397 * 0 = 0, so both give 658
            // in the case above even though Equals separates them. An estimate of 30 adds 11910
            // and turns 658 into 11284.
            if (EstRemainingTimeSeconds is not null)
            {
                hash ^= 397 * EstRemainingTimeSeconds.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_Job
        : global::System.IEquatable<JobSummary_Job_Job>
        , IJobSummary_Job_Job
        , global::Ixdalor.GraphQL.IJobSummary_Job
    {
        /// <summary>
        /// Takes sixteen values and stores each one unchanged. InsertedAt, Creator and Entries are
        /// declared non-nullable, and Equals and GetHashCode call into them without null tests, so
        /// both methods expect these arguments to be non-null. The timestamps arrive as strings,
        /// not parsed times.
        /// </summary>
        public JobSummary_Job_Job(
            global::System.Guid id,
            global::Ixdalor.GraphQL.JobType jobType,
            global::Ixdalor.GraphQL.JobStatus status,
            global::System.Boolean awaitingVerification,
            long totalSizeBytes,
            global::System.String insertedAt,
            global::System.String? finishedAt,
            global::System.Int32 retryCount,
            global::System.Guid? linkId,
            global::Ixdalor.GraphQL.IJobSummary_Job_Attention? attention,
            global::Ixdalor.GraphQL.IJobSummary_Job_Progress? progress,
            global::Ixdalor.GraphQL.IJobSummary_Job_Creator creator,
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent? sourceAgent,
            global::Ixdalor.GraphQL.IJobSummary_Job_DestinationAgent? destinationAgent,
            global::Ixdalor.GraphQL.IJobSummary_Job_DestinationFolderEntry? destinationFolderEntry,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IJobSummary_Job_Entries> entries)
        {
            Id = id;
            JobType = jobType;
            Status = status;
            AwaitingVerification = awaitingVerification;
            TotalSizeBytes = totalSizeBytes;
            // InsertedAt stays text, so Equals compares it as a string with ordinal rules. Two
            // different spellings of the same instant therefore compare unequal.
            InsertedAt = insertedAt;
            // FinishedAt may be null; Equals treats two nulls as equal, and GetHashCode skips a
            // null.
            FinishedAt = finishedAt;
            RetryCount = retryCount;
            // LinkId is a nullable Guid. Equals tests it through HasValue, and GetHashCode through
            // a null test, with the same outcome.
            LinkId = linkId;
            Attention = attention;
            Progress = progress;
            Creator = creator;
            SourceAgent = sourceAgent;
            DestinationAgent = destinationAgent;
            DestinationFolderEntry = destinationFolderEntry;
            // Only the list reference is stored. If whoever supplied the list still changes the
            // underlying collection, the object's Equals and GetHashCode results change with it.
            Entries = entries;
        }

        /// <summary>
        /// Gets the "id".
        /// </summary>
        public global::System.Guid Id { get; }

        /// <summary>
        /// Gets the "jobType".
        /// </summary>
        public global::Ixdalor.GraphQL.JobType JobType { get; }

        /// <summary>
        /// Gets the "status".
        /// </summary>
        public global::Ixdalor.GraphQL.JobStatus Status { get; }

        /// <summary>
        /// Gets the "awaitingVerification".
        /// </summary>
        public global::System.Boolean AwaitingVerification { get; }

        /// <summary>
        /// Gets the "totalSizeBytes".
        /// </summary>
        public long TotalSizeBytes { get; }

        /// <summary>
        /// Gets the "insertedAt".
        /// </summary>
        public global::System.String InsertedAt { get; }

        /// <summary>
        /// Gets the "finishedAt".
        /// </summary>
        public global::System.String? FinishedAt { get; }

        /// <summary>
        /// Gets the "retryCount".
        /// </summary>
        public global::System.Int32 RetryCount { get; }

        /// <summary>
        /// Gets the "linkId".
        /// </summary>
        public global::System.Guid? LinkId { get; }

        /// <summary>
        /// Gets the "attention".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_Attention? Attention { get; }

        /// <summary>
        /// Gets the "progress".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_Progress? Progress { get; }

        /// <summary>
        /// Gets the "creator".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_Creator Creator { get; }

        /// <summary>
        /// Gets the "sourceAgent".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent? SourceAgent { get; }

        /// <summary>
        /// Gets the "destinationAgent".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_DestinationAgent? DestinationAgent { get; }

        /// <summary>
        /// Gets the "destinationFolderEntry".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_DestinationFolderEntry? DestinationFolderEntry { get; }

        /// <summary>
        /// Gets the "entries".
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IJobSummary_Job_Entries> Entries { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_Job? other)
        {
            // A null argument ends the comparison as unequal before any of the sixteen fields is
            // touched.
            if (other is null)
            {
                return false;
            }

            // The same reference returns true early, which avoids walking the Entries list and
            // every nested agent.
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact runtime type is required, so a subclass instance never equals a
            // JobSummary_Job_Job, whatever its fields hold.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Compares all sixteen fields in declaration order and stops at the first mismatch.
            // Nullable members use the pattern both null, or this side non-null and equal. Creator
            // and InsertedAt are dereferenced directly. Nested objects decide their own equality,
            // so the comparison recurses through attention, progress, agents, bandwidth reports
            // and limits. Entries is compared last, through the StrawberryShake
            // ComparisonHelper.SequenceEqual helper.
            return Id.Equals(other.Id) &&
                JobType.Equals(other.JobType) &&
                Status.Equals(other.Status) &&
                AwaitingVerification.Equals(other.AwaitingVerification) &&
                TotalSizeBytes.Equals(other.TotalSizeBytes) &&
                InsertedAt.Equals(other.InsertedAt) &&
                ((FinishedAt is null && other.FinishedAt is null) ||
                    (FinishedAt is not null &&
                    FinishedAt.Equals(other.FinishedAt))) &&
                RetryCount.Equals(other.RetryCount) &&
                ((!LinkId.HasValue && !other.LinkId.HasValue) ||
                    (LinkId.HasValue &&
                    LinkId.Equals(other.LinkId))) &&
                ((Attention is null && other.Attention is null) ||
                    (Attention is not null &&
                    Attention.Equals(other.Attention))) &&
                ((Progress is null && other.Progress is null) ||
                    (Progress is not null &&
                    Progress.Equals(other.Progress))) &&
                Creator.Equals(other.Creator) &&
                ((SourceAgent is null && other.SourceAgent is null) ||
                    (SourceAgent is not null &&
                    SourceAgent.Equals(other.SourceAgent))) &&
                ((DestinationAgent is null && other.DestinationAgent is null) ||
                    (DestinationAgent is not null &&
                    DestinationAgent.Equals(other.DestinationAgent))) &&
                ((DestinationFolderEntry is null && other.DestinationFolderEntry is null) ||
                    (DestinationFolderEntry is not null &&
                    DestinationFolderEntry.Equals(other.DestinationFolderEntry))) &&
                global::StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Entries, other.Entries);
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Rejects null, accepts the same reference and rejects other runtime types. After
            // these guards the cast below always succeeds.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Hands off to the typed overload, so both Equals entry points share one
            // field-by-field rule.
            return Equals((JobSummary_Job_Job)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Uses the same 5-seeded, 397-scaled XOR scheme over exactly the fields that Equals
            // compares, so equal summaries always hash alike.
            global::System.Int32 hash = 5;
            hash ^= 397 * Id.GetHashCode();
            hash ^= 397 * JobType.GetHashCode();
            hash ^= 397 * Status.GetHashCode();
            hash ^= 397 * AwaitingVerification.GetHashCode();
            hash ^= 397 * TotalSizeBytes.GetHashCode();
            // InsertedAt always adds a term. A null string would throw here, as it would in
            // Equals.
            hash ^= 397 * InsertedAt.GetHashCode();
            // A null FinishedAt adds nothing, matching the rule in Equals that two nulls are
            // equal.
            if (FinishedAt is not null)
            {
                hash ^= 397 * FinishedAt.GetHashCode();
            }

            hash ^= 397 * RetryCount.GetHashCode();
            // On a nullable Guid, the null test checks HasValue. When a value is present, its hash
            // is the Guid's own hash.
            if (LinkId is not null)
            {
                hash ^= 397 * LinkId.GetHashCode();
            }

            if (Attention is not null)
            {
                hash ^= 397 * Attention.GetHashCode();
            }

            if (Progress is not null)
            {
                hash ^= 397 * Progress.GetHashCode();
            }

            // Creator always contributes, and it is called without a null test, so a null Creator
            // throws here just as it does in Equals.
            hash ^= 397 * Creator.GetHashCode();
            // Each optional nested object adds its hash only when present, and that hash itself
            // comes from the nested type's fields.
            if (SourceAgent is not null)
            {
                hash ^= 397 * SourceAgent.GetHashCode();
            }

            if (DestinationAgent is not null)
            {
                hash ^= 397 * DestinationAgent.GetHashCode();
            }

            if (DestinationFolderEntry is not null)
            {
                hash ^= 397 * DestinationFolderEntry.GetHashCode();
            }

            // Adds one term per entry. Because XOR cancels pairs, a list holding the same entry
            // twice contributes nothing for that pair: [a, a] hashes like an empty list. The hash
            // is also the same for [a, b] and [b, a]; telling such lists apart falls to Equals. A
            // null Entries list throws here.
            foreach (var entriesItem in Entries)
            {
                hash ^= 397 * entriesItem.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_Attention_JobAttention
        : global::System.IEquatable<JobSummary_Job_Attention_JobAttention>
        , IJobSummary_Job_Attention_JobAttention
        , global::Ixdalor.GraphQL.IJobSummary_Job_Attention
    {
        /// <summary>
        /// Message and FirstSeenAt are required; the entry id and the next-attempt time may be
        /// null. Unlike the summary job's string timestamps, the times here are DateTimeOffset
        /// values.
        /// </summary>
        public JobSummary_Job_Attention_JobAttention(
            global::System.String message,
            global::System.Guid? jobEntryId,
            global::System.DateTimeOffset? nextAttemptAt,
            global::System.DateTimeOffset firstSeenAt)
        {
            Message = message;
            JobEntryId = jobEntryId;
            NextAttemptAt = nextAttemptAt;
            FirstSeenAt = firstSeenAt;
        }

        /// <summary>
        /// Gets the "message".
        /// </summary>
        public global::System.String Message { get; }

        /// <summary>
        /// Gets the "jobEntryId".
        /// </summary>
        public global::System.Guid? JobEntryId { get; }

        /// <summary>
        /// Gets the "nextAttemptAt".
        /// </summary>
        public global::System.DateTimeOffset? NextAttemptAt { get; }

        /// <summary>
        /// Gets the "firstSeenAt".
        /// </summary>
        public global::System.DateTimeOffset FirstSeenAt { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_Attention_JobAttention? other)
        {
            // A null argument returns false before GetType is called.
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact runtime type is required, so a derived attention class never matches this one.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Message is compared as an ordinal string and is dereferenced directly. For
            // JobEntryId and NextAttemptAt, two nulls are equal and one null is unequal.
            // DateTimeOffset equality compares the UTC instant, so the same moment written with
            // two different offsets counts as equal, unlike the string timestamps on the summary
            // job.
            return Message.Equals(other.Message) &&
                ((!JobEntryId.HasValue && !other.JobEntryId.HasValue) ||
                    (JobEntryId.HasValue &&
                    JobEntryId.Equals(other.JobEntryId))) &&
                ((!NextAttemptAt.HasValue && !other.NextAttemptAt.HasValue) ||
                    (NextAttemptAt.HasValue &&
                    NextAttemptAt.Equals(other.NextAttemptAt))) &&
                FirstSeenAt.Equals(other.FirstSeenAt);
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Guards the cast below: null, the same reference and other runtime types are settled
            // before any field is read.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // After the type check the cast cannot fail, and both overloads share one comparison.
            return Equals((JobSummary_Job_Attention_JobAttention)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Message always contributes, so a null Message throws here, as it does in Equals.
            global::System.Int32 hash = 5;
            hash ^= 397 * Message.GetHashCode();
            // Each missing optional value adds no term, so two attentions that are both missing
            // JobEntryId produce the same hash, in line with Equals.
            if (JobEntryId is not null)
            {
                hash ^= 397 * JobEntryId.GetHashCode();
            }

            if (NextAttemptAt is not null)
            {
                hash ^= 397 * NextAttemptAt.GetHashCode();
            }

            // DateTimeOffset hashes the UTC instant, so values that Equals treats as the same
            // moment also add the same term.
            hash ^= 397 * FirstSeenAt.GetHashCode();
            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_Progress_JobProgress
        : global::System.IEquatable<JobSummary_Job_Progress_JobProgress>
        , IJobSummary_Job_Progress_JobProgress
        , global::Ixdalor.GraphQL.IJobSummary_Job_Progress
    {
        /// <summary>
        /// Adds entry counts to the byte counts and optional estimate. No check ties completed
        /// counts to totals or rejects negative values.
        /// </summary>
        public JobSummary_Job_Progress_JobProgress(
            long bytesCompleted,
            long bytesTotal,
            global::System.Int32 entriesCompleted,
            global::System.Int32 entriesTotal,
            global::System.Int32? estRemainingTimeSeconds)
        {
            BytesCompleted = bytesCompleted;
            BytesTotal = bytesTotal;
            EntriesCompleted = entriesCompleted;
            EntriesTotal = entriesTotal;
            EstRemainingTimeSeconds = estRemainingTimeSeconds;
        }

        /// <summary>
        /// Gets the "bytesCompleted".
        /// </summary>
        public long BytesCompleted { get; }

        /// <summary>
        /// Gets the "bytesTotal".
        /// </summary>
        public long BytesTotal { get; }

        /// <summary>
        /// Gets the "entriesCompleted".
        /// </summary>
        public global::System.Int32 EntriesCompleted { get; }

        /// <summary>
        /// Gets the "entriesTotal".
        /// </summary>
        public global::System.Int32 EntriesTotal { get; }

        /// <summary>
        /// Gets the "estRemainingTimeSeconds".
        /// </summary>
        public global::System.Int32? EstRemainingTimeSeconds { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_Progress_JobProgress? other)
        {
            // A null argument is unequal, and this test must run before GetType below.
            if (other is null)
            {
                return false;
            }

            // Comparing the object with itself returns true without reading the five fields.
            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact runtime type match, as in the other result classes; a subclass with equal
            // counts still compares unequal.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // The four counts compare as plain numbers. The nullable estimate is equal when both
            // sides are null, unequal when only one is, and otherwise compared by value.
            return BytesCompleted.Equals(other.BytesCompleted) &&
                BytesTotal.Equals(other.BytesTotal) &&
                EntriesCompleted.Equals(other.EntriesCompleted) &&
                EntriesTotal.Equals(other.EntriesTotal) &&
                EstRemainingTimeSeconds.Equals(other.EstRemainingTimeSeconds);
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Null, the same reference and other runtime types are settled before the cast.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast is safe after the exact-type check, and the typed overload carries the
            // comparison.
            return Equals((JobSummary_Job_Progress_JobProgress)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Every count uses the same multiplier, so equal counts cancel. With EntriesCompleted
            // 3 and EntriesTotal 3, both terms are 397 * 3 = 1191, and XORing 1191 twice leaves
            // the hash unchanged, as if neither count were present.
            global::System.Int32 hash = 5;
            hash ^= 397 * BytesCompleted.GetHashCode();
            hash ^= 397 * BytesTotal.GetHashCode();
            hash ^= 397 * EntriesCompleted.GetHashCode();
            hash ^= 397 * EntriesTotal.GetHashCode();
            // A null estimate adds no term. An estimate of zero adds 397 * 0 = 0, so both hash
            // alike while Equals keeps them apart.
            if (EstRemainingTimeSeconds is not null)
            {
                hash ^= 397 * EstRemainingTimeSeconds.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_SourceAgent_StorageProvider
        : global::System.IEquatable<JobSummary_Job_SourceAgent_StorageProvider>
        , IJobSummary_Job_SourceAgent_StorageProvider
        , global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent
        , global::Ixdalor.GraphQL.IJobAgentSummary
    {
        /// <summary>
        /// Besides its field interface, this class implements IJobAgentSummary, and so does the
        /// destination-agent class, which has the same four members. Code written against
        /// IJobAgentSummary therefore accepts either. The report parameter is declared
        /// non-nullable.
        /// </summary>
        public JobSummary_Job_SourceAgent_StorageProvider(
            global::System.Guid id,
            global::System.String displayName,
            global::System.Boolean online,
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport bandwidthReport)
        {
            Id = id;
            DisplayName = displayName;
            Online = online;
            BandwidthReport = bandwidthReport;
        }

        /// <summary>
        /// Gets the "id".
        /// </summary>
        public global::System.Guid Id { get; }

        /// <summary>
        /// Gets the "displayName".
        /// </summary>
        public global::System.String DisplayName { get; }

        /// <summary>
        /// Gets the "online".
        /// </summary>
        public global::System.Boolean Online { get; }

        /// <summary>
        /// Gets the "bandwidthReport".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport BandwidthReport { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_SourceAgent_StorageProvider? other)
        {
            // A null argument is unequal before GetType is reached.
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // The runtime type must match exactly, so even through IJobAgentSummary a source agent
            // never equals a destination agent with identical fields.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Id, DisplayName and Online are compared directly, and DisplayName is dereferenced
            // without a null test. The report comparison still accepts two nulls as equal;
            // otherwise it defers to the nested report's Equals.
            return Id.Equals(other.Id) &&
                DisplayName.Equals(other.DisplayName) &&
                Online.Equals(other.Online) &&
                ((BandwidthReport is null && other.BandwidthReport is null) ||
                    (BandwidthReport is not null &&
                    BandwidthReport.Equals(other.BandwidthReport)));
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // The object overload guards against null, the same reference and other runtime types
            // before casting.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast is valid once the runtime types match, and the typed overload does the
            // comparison.
            return Equals((JobSummary_Job_SourceAgent_StorageProvider)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Online hashes false to 0, so an offline agent's flag adds nothing, while true adds
            // 397 * 1 = 397.
            global::System.Int32 hash = 5;
            hash ^= 397 * Id.GetHashCode();
            hash ^= 397 * DisplayName.GetHashCode();
            hash ^= 397 * Online.GetHashCode();
            // A null report is skipped, matching the rule in Equals that two null reports are
            // equal.
            if (BandwidthReport is not null)
            {
                hash ^= 397 * BandwidthReport.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_DestinationAgent_StorageProvider
        : global::System.IEquatable<JobSummary_Job_DestinationAgent_StorageProvider>
        , IJobSummary_Job_DestinationAgent_StorageProvider
        , global::Ixdalor.GraphQL.IJobSummary_Job_DestinationAgent
        , global::Ixdalor.GraphQL.IJobAgentSummary
    {
        /// <summary>
        /// Has the same shape as the source-agent class. Its report parameter is typed with the
        /// same source-agent report interface, so both agent classes accept the same report type.
        /// </summary>
        public JobSummary_Job_DestinationAgent_StorageProvider(
            global::System.Guid id,
            global::System.String displayName,
            global::System.Boolean online,
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport bandwidthReport)
        {
            Id = id;
            DisplayName = displayName;
            Online = online;
            BandwidthReport = bandwidthReport;
        }

        /// <summary>
        /// Gets the "id".
        /// </summary>
        public global::System.Guid Id { get; }

        /// <summary>
        /// Gets the "displayName".
        /// </summary>
        public global::System.String DisplayName { get; }

        /// <summary>
        /// Gets the "online".
        /// </summary>
        public global::System.Boolean Online { get; }

        /// <summary>
        /// Gets the "bandwidthReport".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport BandwidthReport { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_DestinationAgent_StorageProvider? other)
        {
            // A null argument returns false first, which protects the GetType call below.
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact type check: a source-agent object holding identical values is a different
            // class and compares unequal here.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Same comparison as for the source agent. DisplayName must be non-null, and two null
            // reports count as equal.
            return Id.Equals(other.Id) &&
                DisplayName.Equals(other.DisplayName) &&
                Online.Equals(other.Online) &&
                ((BandwidthReport is null && other.BandwidthReport is null) ||
                    (BandwidthReport is not null &&
                    BandwidthReport.Equals(other.BandwidthReport)));
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Rejects null and foreign types and accepts the same reference, so the cast below
            // always succeeds.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // Delegates to the typed overload after the type check, keeping both overloads
            // consistent.
            return Equals((JobSummary_Job_DestinationAgent_StorageProvider)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Uses the same XOR scheme as the source agent, so the two classes hash a given set of
            // values alike. Equals still separates them by type.
            global::System.Int32 hash = 5;
            hash ^= 397 * Id.GetHashCode();
            hash ^= 397 * DisplayName.GetHashCode();
            hash ^= 397 * Online.GetHashCode();
            if (BandwidthReport is not null)
            {
                hash ^= 397 * BandwidthReport.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_SourceAgent_BandwidthReport_BandwidthReport
        : global::System.IEquatable<JobSummary_Job_SourceAgent_BandwidthReport_BandwidthReport>
        , IJobSummary_Job_SourceAgent_BandwidthReport_BandwidthReport
        , global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport
    {
        /// <summary>
        /// Both limits are required nested objects. The two speed-test figures are optional
        /// doubles, and null means no figure is present.
        /// </summary>
        public JobSummary_Job_SourceAgent_BandwidthReport_BandwidthReport(
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit uploadLimit,
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit downloadLimit,
            global::System.Double? speedTestUpload,
            global::System.Double? speedTestDownload)
        {
            UploadLimit = uploadLimit;
            DownloadLimit = downloadLimit;
            SpeedTestUpload = speedTestUpload;
            SpeedTestDownload = speedTestDownload;
        }

        /// <summary>
        /// Gets the "uploadLimit".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit UploadLimit { get; }

        /// <summary>
        /// Gets the "downloadLimit".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit DownloadLimit { get; }

        /// <summary>
        /// Gets the "speedTestUpload".
        /// </summary>
        public global::System.Double? SpeedTestUpload { get; }

        /// <summary>
        /// Gets the "speedTestDownload".
        /// </summary>
        public global::System.Double? SpeedTestDownload { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_SourceAgent_BandwidthReport_BandwidthReport? other)
        {
            // A null argument is unequal and never reaches GetType.
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact runtime type match; a destination report with the same four values is a
            // different class and compares unequal.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Both limits are dereferenced without null tests, so they must be non-null. The
            // speed-test figures go through Nullable<double>.Equals, which relies on
            // Double.Equals: NaN equals NaN (unlike ==), 0.0 equals -0.0, and a null matches only
            // null.
            return UploadLimit.Equals(other.UploadLimit) &&
                DownloadLimit.Equals(other.DownloadLimit) &&
                SpeedTestUpload.Equals(other.SpeedTestUpload) &&
                SpeedTestDownload.Equals(other.SpeedTestDownload);
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Guards the cast below against null, the same reference and other runtime types.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast cannot fail after the exact-type check, and the typed overload does the
            // comparison.
            return Equals((JobSummary_Job_SourceAgent_BandwidthReport_BandwidthReport)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Both limits always contribute and must be non-null. Each speed-test figure adds a
            // term only when present.
            global::System.Int32 hash = 5;
            hash ^= 397 * UploadLimit.GetHashCode();
            hash ^= 397 * DownloadLimit.GetHashCode();
            if (SpeedTestUpload is not null)
            {
                hash ^= 397 * SpeedTestUpload.GetHashCode();
            }

            if (SpeedTestDownload is not null)
            {
                hash ^= 397 * SpeedTestDownload.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_DestinationAgent_BandwidthReport_BandwidthReport
        : global::System.IEquatable<JobSummary_Job_DestinationAgent_BandwidthReport_BandwidthReport>
        , IJobSummary_Job_DestinationAgent_BandwidthReport_BandwidthReport
        , global::Ixdalor.GraphQL.IJobSummary_Job_DestinationAgent_BandwidthReport
    {
        /// <summary>
        /// Same members and parameter types as the source-agent report, including the source-agent
        /// limit interfaces for both limits.
        /// </summary>
        public JobSummary_Job_DestinationAgent_BandwidthReport_BandwidthReport(
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit uploadLimit,
            global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit downloadLimit,
            global::System.Double? speedTestUpload,
            global::System.Double? speedTestDownload)
        {
            UploadLimit = uploadLimit;
            DownloadLimit = downloadLimit;
            SpeedTestUpload = speedTestUpload;
            SpeedTestDownload = speedTestDownload;
        }

        /// <summary>
        /// Gets the "uploadLimit".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit UploadLimit { get; }

        /// <summary>
        /// Gets the "downloadLimit".
        /// </summary>
        public global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit DownloadLimit { get; }

        /// <summary>
        /// Gets the "speedTestUpload".
        /// </summary>
        public global::System.Double? SpeedTestUpload { get; }

        /// <summary>
        /// Gets the "speedTestDownload".
        /// </summary>
        public global::System.Double? SpeedTestDownload { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_DestinationAgent_BandwidthReport_BandwidthReport? other)
        {
            // A null argument returns false before any other check.
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // A source-agent report with equal values fails here, because the exact runtime type
            // differs.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // The limits are compared by their own Equals. The optional doubles follow
            // Double.Equals, under which NaN matches NaN and null matches only null.
            return UploadLimit.Equals(other.UploadLimit) &&
                DownloadLimit.Equals(other.DownloadLimit) &&
                SpeedTestUpload.Equals(other.SpeedTestUpload) &&
                SpeedTestDownload.Equals(other.SpeedTestDownload);
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Rejects null and objects of other types and accepts the same reference before the
            // cast.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast is valid after the type check, so both overloads apply one rule.
            return Equals((JobSummary_Job_DestinationAgent_BandwidthReport_BandwidthReport)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Both limits always contribute, so a null limit throws here as in Equals. The null
            // speed-test figures are skipped below.
            global::System.Int32 hash = 5;
            hash ^= 397 * UploadLimit.GetHashCode();
            hash ^= 397 * DownloadLimit.GetHashCode();
            if (SpeedTestUpload is not null)
            {
                hash ^= 397 * SpeedTestUpload.GetHashCode();
            }

            if (SpeedTestDownload is not null)
            {
                hash ^= 397 * SpeedTestDownload.GetHashCode();
            }

            return hash;
        }
    }
}

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class JobSummary_Job_SourceAgent_BandwidthReport_UploadLimit_BandwidthLimit
        : global::System.IEquatable<JobSummary_Job_SourceAgent_BandwidthReport_UploadLimit_BandwidthLimit>
        , IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit_BandwidthLimit
        , global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit
        , global::Ixdalor.GraphQL.IJobBandwidthLimit
    {
        /// <summary>
        /// Stores the two flags and two doubles as given. Neither double is range-checked.
        /// </summary>
        public JobSummary_Job_SourceAgent_BandwidthReport_UploadLimit_BandwidthLimit(
            global::System.Boolean enabled,
            global::System.Boolean useFixedLimit,
            global::System.Double percentageLimit,
            global::System.Double fixedMegabitLimit)
        {
            Enabled = enabled;
            UseFixedLimit = useFixedLimit;
            PercentageLimit = percentageLimit;
            FixedMegabitLimit = fixedMegabitLimit;
        }

        /// <summary>
        /// Gets the "enabled".
        /// </summary>
        public global::System.Boolean Enabled { get; }

        /// <summary>
        /// Gets the "useFixedLimit".
        /// </summary>
        public global::System.Boolean UseFixedLimit { get; }

        /// <summary>
        /// Gets the "percentageLimit".
        /// </summary>
        public global::System.Double PercentageLimit { get; }

        /// <summary>
        /// Gets the "fixedMegabitLimit".
        /// </summary>
        public global::System.Double FixedMegabitLimit { get; }

        /// <inheritdoc />
        public virtual global::System.Boolean Equals(JobSummary_Job_SourceAgent_BandwidthReport_UploadLimit_BandwidthLimit? other)
        {
            // A null argument is unequal and never reaches GetType.
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Exact runtime type is required, so a derived limit class never matches this one.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // The flags compare as booleans and the limits through Double.Equals. Under that rule
            // 0.0 equals -0.0, and NaN equals NaN, which plain == would reject.
            return Enabled.Equals(other.Enabled) &&
                UseFixedLimit.Equals(other.UseFixedLimit) &&
                PercentageLimit.Equals(other.PercentageLimit) &&
                FixedMegabitLimit.Equals(other.FixedMegabitLimit);
        }

        /// <inheritdoc />
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            // Null, the same reference and other runtime types are handled before the cast below.
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // The cast is safe after the exact-type check, and the typed overload holds the
            // comparison.
            return Equals((JobSummary_Job_SourceAgent_BandwidthReport_UploadLimit_BandwidthLimit)obj);
        }

        /// <inheritdoc />
        public override global::System.Int32 GetHashCode()
        {
            // Every field always contributes because none is nullable. With Enabled true and
            // UseFixedLimit false: 5 ^ 397 = 392, then the false flag adds 397 * 0 = 0, leaving
            // 392 before the two double terms.
            global::System.Int32 hash = 5;
            hash ^= 397 * Enabled.GetHashCode();
            hash ^= 397 * UseFixedLimit.GetHashCode();
            hash ^= 397 * PercentageLimit.GetHashCode();
            hash ^= 397 * FixedMegabitLimit.GetHashCode();
            return hash;
        }
    }
}

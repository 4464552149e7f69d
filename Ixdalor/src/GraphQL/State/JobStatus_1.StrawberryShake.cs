/*
 * Maps the raw response of a job status query into a typed result. The factory accepts only a
 * JobStatus_1ResultInfo and checks that the root data's type name is exactly "Job". It then copies
 * the job's id, status and total size, all of which must be non-null. Finally it maps the optional
 * progress, which becomes null when absent. Through the non-generic interface it reports
 * IJobStatusResult as its result type.
 */
using System.Numerics;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobStatus_1ResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.JobStatus_1Result>
    {
        public JobStatus_1ResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IJobStatusResult);

        public global::Ixdalor.GraphQL.State.JobStatus_1Result Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other info type, and null, falls to the ArgumentException. The snapshot is
            // unused because the info holds the job data.
            if (dataInfo is global::Ixdalor.GraphQL.State.JobStatus_1ResultInfo resultInfo)
            {
                return new JobStatus_1Result(MapNonNullableIJobStatus_Job(resultInfo.Job));
            }
            throw new global::System.ArgumentException("JobStatus_1ResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IJobStatus_Job MapNonNullableIJobStatus_Job(JobData data)
        {
            global::Ixdalor.GraphQL.IJobStatus_Job? exRetVal = null;
            // The type name must match exactly under ordinal comparison, or NotSupportedException
            // is thrown.
            if (data.__typename.Equals("Job", global::System.StringComparison.Ordinal))
            {
                // Id, Status and TotalSizeBytes are required; Progress alone may be missing.
                exRetVal = new JobStatus_Job_Job(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    status: data.Status ?? throw new global::System.ArgumentNullException(),
                    totalSizeBytes: data.TotalSizeBytes ?? throw new global::System.ArgumentNullException(),
                    progress: MapIJobStatus_Job_Progress(data.Progress));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Null input gives null progress. Otherwise BytesCompleted and BytesTotal are required,
        /// and EstRemainingTimeSeconds is copied without a null check. Example: 30 of 120 bytes
        /// done with no estimate maps to a progress of 30 and 120 with the estimate left as given.
        /// </summary>
        private global::Ixdalor.GraphQL.IJobStatus_Job_Progress? MapIJobStatus_Job_Progress(JobProgressData? data)
        {
            if (data is null)
            {
                return default;
            }

            global::Ixdalor.GraphQL.IJobStatus_Job_Progress? exRetVal = null;
            if (data.__typename.Equals("JobProgress", global::System.StringComparison.Ordinal))
            {
                exRetVal = new JobStatus_Job_Progress_JobProgress(
                    bytesCompleted: data.BytesCompleted ?? throw new global::System.ArgumentNullException(),
                    bytesTotal: data.BytesTotal ?? throw new global::System.ArgumentNullException(),
                    estRemainingTimeSeconds: data.EstRemainingTimeSeconds);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Forwards the non-generic call to the typed Create.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    /// <summary>
    /// Holds the root job data of one response. No entity ids are listed, and Version stays 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobStatus_1ResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public JobStatus_1ResultInfo(JobData job)
        {
            Job = job;
        }

        public JobData Job { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = default;

        /// <summary>
        /// Returns a new info wrapping the same job. Version remains 0 regardless of the argument.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new JobStatus_1ResultInfo(Job);
    }
}

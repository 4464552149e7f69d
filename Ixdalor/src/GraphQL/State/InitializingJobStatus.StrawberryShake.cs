/*
 * Converts the raw data of the initializing-job status query into typed results. The factory
 * accepts only InitializingJobStatusResultInfo and maps the root initializing job after checking
 * its __typename. It then picks the shape of the job's state by the data object's runtime class:
 * pending, job or failed. Job states map their optional progress, and failed states their optional
 * transfer limit, through helpers that return null when the data is missing. A null required field
 * throws ArgumentNullException and an unknown shape throws NotSupportedException, so the caller
 * gets either a full result or an exception.
 */
using System.Numerics;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InitializingJobStatusResultFactory : global::StrawberryShake.IOperationResultDataFactory<InitializingJobStatusResult>
    {
        public InitializingJobStatusResultFactory()
        {
        }

        /// <summary>
        /// Reports the result interface type for callers that use the non-generic factory
        /// interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IInitializingJobStatusResult);

        public global::Ixdalor.GraphQL.State.InitializingJobStatusResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other info type, and null, is rejected by the ArgumentException below. The
            // snapshot is unused because the info already carries the data.
            if (dataInfo is global::Ixdalor.GraphQL.State.InitializingJobStatusResultInfo resultInfo)
            {
                return new InitializingJobStatusResult(MapNonNullableIInitializingJobStatus_InitializingJob(resultInfo.InitializingJob));
            }
            throw new global::System.ArgumentException("InitializingJobStatusResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob MapNonNullableIInitializingJobStatus_InitializingJob(InitializingJobData data)
        {
            global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob? exRetVal = null;
            // The type name must match exactly, case included; any other name is not supported.
            if (data.__typename.Equals("InitializingJob", global::System.StringComparison.Ordinal))
            {
                // Id and State are both required, and State reaches the state mapper only after
                // its null check.
                exRetVal = new InitializingJobStatus_InitializingJob_InitializingJob(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    state: MapNonNullableIInitializingJobStatus_InitializingJob_State(data.State ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Unlike the other mappers, this one chooses the variant by the data object's class rather
        /// than by comparing __typename, and each result keeps the __typename value as well. The
        /// checks run pending, then job, then failed; data of any other class throws
        /// NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State MapNonNullableIInitializingJobStatus_InitializingJob_State(global::Ixdalor.GraphQL.State.IInitializingJobStateData data)
        {
            global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State? exRetVal = null;
            if (data is global::Ixdalor.GraphQL.State.InitializingJobPendingData initializingJobPendingData)
            {
                // A pending state needs both a type name and CalculatingEntries.
                exRetVal = new InitializingJobStatus_InitializingJob_State_InitializingJobPending(
                    __typename: initializingJobPendingData.__typename ?? throw new global::System.ArgumentNullException(),
                    calculatingEntries: initializingJobPendingData.CalculatingEntries ?? throw new global::System.ArgumentNullException());
            }
            else if (data is global::Ixdalor.GraphQL.State.JobData jobData)
            {
                // Id, Status and TotalSizeBytes are required, while a missing Progress simply maps
                // to a null progress.
                exRetVal = new InitializingJobStatus_InitializingJob_State_Job(
                    __typename: jobData.__typename ?? throw new global::System.ArgumentNullException(),
                    id: jobData.Id ?? throw new global::System.ArgumentNullException(),
                    status: jobData.Status ?? throw new global::System.ArgumentNullException(),
                    totalSizeBytes: jobData.TotalSizeBytes ?? throw new global::System.ArgumentNullException(),
                    progress: MapIInitializingJobStatus_InitializingJob_State_Progress(jobData.Progress));
            }
            else if (data is global::Ixdalor.GraphQL.State.InitializingJobFailedData initializingJobFailedData)
            {
                // Besides the type name, only Error is required. Reason and Message pass through
                // as given, possibly null, and TransferLimit maps to null when it is absent.
                exRetVal = new InitializingJobStatus_InitializingJob_State_InitializingJobFailed(
                    __typename: initializingJobFailedData.__typename ?? throw new global::System.ArgumentNullException(),
                    error: initializingJobFailedData.Error ?? throw new global::System.ArgumentNullException(),
                    reason: initializingJobFailedData.Reason,
                    message: initializingJobFailedData.Message,
                    transferLimit: MapIInitializingJobStatus_InitializingJob_State_TransferLimit(initializingJobFailedData.TransferLimit));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Null input gives a null progress instead of an error. Example: progress data with
        /// BytesCompleted 40, BytesTotal 100 and no estimate gives a result holding 40 and 100,
        /// with the estimate copied without any null check. A null BytesTotal throws instead.
        /// </summary>
        private global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_Progress? MapIInitializingJobStatus_InitializingJob_State_Progress(JobProgressData? data)
        {
            if (data is null)
            {
                return default;
            }

            global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_Progress? exRetVal = null;
            if (data.__typename.Equals("JobProgress", global::System.StringComparison.Ordinal))
            {
                exRetVal = new InitializingJobStatus_InitializingJob_State_Progress_JobProgress(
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
        /// Follows the progress pattern: null in gives null out, and when data is present, JobSize
        /// and Quota must both be set or ArgumentNullException is thrown.
        /// </summary>
        private global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_TransferLimit? MapIInitializingJobStatus_InitializingJob_State_TransferLimit(TransferLimitExceededData? data)
        {
            if (data is null)
            {
                return default;
            }

            global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_TransferLimit? exRetVal = null;
            if (data.__typename.Equals("TransferLimitExceeded", global::System.StringComparison.Ordinal))
            {
                exRetVal = new InitializingJobStatus_InitializingJob_State_TransferLimit_TransferLimitExceeded(
                    jobSize: data.JobSize ?? throw new global::System.ArgumentNullException(),
                    quota: data.Quota ?? throw new global::System.ArgumentNullException());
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
    /// Carries one response's root initializing-job data. No entity ids are listed, and Version is
    /// always 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InitializingJobStatusResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public InitializingJobStatusResultInfo(InitializingJobData initializingJob)
        {
            InitializingJob = initializingJob;
        }

        public InitializingJobData InitializingJob { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = default;

        /// <summary>
        /// Wraps the same data in a new info. The argument is not kept, so the copy's Version is
        /// still 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new InitializingJobStatusResultInfo(InitializingJob);
    }
}

/*
 * Maps the stored data of a create-transfer-job mutation response to the typed
 * CreateTransferJobResult. Create unwraps the JobMutationsData container to its Create2
 * InitializingJobData and copies that job's id. It then maps the job's State, which may be one of
 * three variants. The state variant is chosen by the runtime type of the data object, not by
 * __typename. Two optional parts, Progress and TransferLimit, map to null when absent. Every other
 * missing required field throws ArgumentNullException, and an unknown __typename or state type
 * throws NotSupportedException.
 */
using System;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// A factory for <see cref="CreateTransferJobResult"/>.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateTransferJobResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<CreateTransferJobResult>
    {
        /// <summary>
        /// Holds no state; each mapper takes all it needs from its argument.
        /// </summary>
        public CreateTransferJobResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(ICreateTransferJobResult);

        /// <inheritdoc />
        public CreateTransferJobResult Create(global::StrawberryShake.IOperationResultDataInfo dataInfo, global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Rejects any info type other than CreateTransferJobResultInfo with the
            // ArgumentException below.
            if (dataInfo is CreateTransferJobResultInfo resultInfo)
            {
                return new CreateTransferJobResult(
                    MapNonNullableICreateTransferJob_Jobs(resultInfo.Jobs));
            }
            else
            {
                throw new ArgumentException("CreateTransferJobResultInfo expected.");
            }
        }

        private global::Ixdalor.GraphQL.ICreateTransferJob_Jobs
            MapNonNullableICreateTransferJob_Jobs(
                global::Ixdalor.GraphQL.State.JobMutationsData data)
        {
            global::Ixdalor.GraphQL.ICreateTransferJob_Jobs result = null;

            if (data.__typename.Equals("JobMutations", global::System.StringComparison.Ordinal))
            {
                // Create2 is required; a null field throws before the initializing-job mapper is
                // called.
                result = new CreateTransferJob_Jobs_JobMutations(
                    MapNonNullableICreateTransferJob_Jobs_Create2(
                        data.Create2 ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2
            MapNonNullableICreateTransferJob_Jobs_Create2(
                global::Ixdalor.GraphQL.State.InitializingJobData data)
        {
            global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2 result = null;

            if (data.__typename.Equals("InitializingJob", global::System.StringComparison.Ordinal))
            {
                // Id and State must both be present; State is mapped next by checking which
                // concrete data type it holds.
                result = new CreateTransferJob_Jobs_Create2_InitializingJob(
                    data.Id ?? throw new ArgumentNullException(),
                    MapNonNullableICreateTransferJob_Jobs_Create2_State(
                        data.State ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State
            MapNonNullableICreateTransferJob_Jobs_Create2_State(
                global::Ixdalor.GraphQL.State.IInitializingJobStateData data)
        {
            // Left unassigned on purpose: every branch below either assigns it or throws, which
            // satisfies definite assignment.
            global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State result;

            // The type tests run in order: pending first, then job, then failed. A data object of
            // none of these types reaches the NotSupportedException.
            if (data is global::Ixdalor.GraphQL.State.InitializingJobPendingData concreteData0)
            {
                // Here __typename is itself a checked field and is copied into the result, since
                // this interface is shared by three variants.
                result = new CreateTransferJob_Jobs_Create2_State_InitializingJobPending(
                    concreteData0.__typename ?? throw new ArgumentNullException(),
                    concreteData0.CalculatingEntries ?? throw new ArgumentNullException());
            }
            else
            {
                if (data is global::Ixdalor.GraphQL.State.JobData concreteData1)
                {
                    // Progress is the only optional member. A JobData with a null Progress yields
                    // a job state whose progress is null, while a null Status throws.
                    result = new CreateTransferJob_Jobs_Create2_State_Job(
                        concreteData1.__typename ?? throw new ArgumentNullException(),
                        concreteData1.Id ?? throw new ArgumentNullException(),
                        concreteData1.Status ?? throw new ArgumentNullException(),
                        concreteData1.TotalSizeBytes ?? throw new ArgumentNullException(),
                        MapICreateTransferJob_Jobs_Create2_State_Progress(concreteData1.Progress));
                }
                else
                {
                    if (data is global::Ixdalor.GraphQL.State.InitializingJobFailedData concreteData2)
                    {
                        // Error is required, while Reason and Message may be null. A failure
                        // without a transfer-limit payload maps TransferLimit to null.
                        result = new CreateTransferJob_Jobs_Create2_State_InitializingJobFailed(
                            concreteData2.__typename ?? throw new ArgumentNullException(),
                            concreteData2.Error ?? throw new ArgumentNullException(),
                            concreteData2.Reason,
                            concreteData2.Message,
                            MapICreateTransferJob_Jobs_Create2_State_TransferLimit(concreteData2.TransferLimit));
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
            }
            
            return result;
        }

        private global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_Progress
            MapICreateTransferJob_Jobs_Create2_State_Progress(
                global::Ixdalor.GraphQL.State.JobProgressData data)
        {
            // Null progress is valid input and returns null instead of throwing; the mapper is
            // only called for this optional field.
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_Progress result = null;

            if (data.__typename.Equals("JobProgress", global::System.StringComparison.Ordinal))
            {
                // BytesCompleted and BytesTotal are required, but EstRemainingTimeSeconds may stay
                // null, so a job with no time estimate still maps.
                result = new CreateTransferJob_Jobs_Create2_State_Progress_JobProgress(
                    data.BytesCompleted ?? throw new ArgumentNullException(),
                    data.BytesTotal ?? throw new ArgumentNullException(),
                    data.EstRemainingTimeSeconds);
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        private global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_TransferLimit
            MapICreateTransferJob_Jobs_Create2_State_TransferLimit(
                global::Ixdalor.GraphQL.State.TransferLimitExceededData data)
        {
            // A missing transfer-limit payload is allowed and maps to null rather than raising an
            // exception.
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.ICreateTransferJob_Jobs_Create2_State_TransferLimit result = null;

            if (data.__typename.Equals("TransferLimitExceeded", global::System.StringComparison.Ordinal))
            {
                // Both JobSize and Quota must be present once the payload exists; either being
                // null throws ArgumentNullException.
                result = new CreateTransferJob_Jobs_Create2_State_TransferLimit_TransferLimitExceeded(
                    data.JobSize ?? throw new ArgumentNullException(),
                    data.Quota ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// Routes the non-generic interface call through the typed Create, so it follows the same
        /// state selection and null rules.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo info,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(info, snapshot);
    }
}

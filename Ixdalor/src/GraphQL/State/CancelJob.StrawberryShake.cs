/*
 * Turns the stored data of the cancel-job mutation into its typed result. CancelJobResultInfo
 * holds the JobMutationsData. The factory's Create checks for that info type and maps the data
 * down to the cancelled job, which must have the typename "Job" and both an Id and a Status.
 */
using StrawberryShake;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Http;

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class CancelJobResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.CancelJobResult>
    {
        public CancelJobResultFactory()
        {
        }
    
        /// <summary>
        /// Reports the ICancelJobResult interface as the result type, not the concrete class that
        /// Create builds.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICancelJobResult);
    
        /// <inheritdoc />
        public global::Ixdalor.GraphQL.State.CancelJobResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Any other info type, or null, fails this test and reaches the ArgumentException.
            if (dataInfo is CancelJobResultInfo entityIdInfo)
            {
                return new CancelJobResult(
                    MapNonNullableICancelJob_Jobs(entityIdInfo.Jobs));
            }
            throw new global::System.ArgumentException($@"CancelJobResultInfo expected.");
        }

        /// <summary>
        /// Requires the typename "JobMutations" and a non-null Cancel, and the job is mapped while
        /// that argument is evaluated.
        /// </summary>
        private ICancelJob_Jobs MapNonNullableICancelJob_Jobs(
            global::Ixdalor.GraphQL.State.JobMutationsData data)
        {
            ICancelJob_Jobs? value = default;
            if (data.__typename.Equals("JobMutations", global::System.StringComparison.Ordinal))
            {
                value = new global::Ixdalor.GraphQL.State.
                    CancelJob_Jobs_JobMutations
                    (
                        cancel: MapNonNullableICancelJob_Jobs_Cancel(data.Cancel ?? throw new global::System.ArgumentNullException())
                    );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

        private ICancelJob_Jobs_Cancel MapNonNullableICancelJob_Jobs_Cancel(
            global::Ixdalor.GraphQL.State.JobData data)
        {
            ICancelJob_Jobs_Cancel? value = default;
            if (data.__typename.Equals("Job", global::System.StringComparison.Ordinal))
            {
                // Id is checked before Status. Either one missing throws ArgumentNullException,
                // and no job object is built.
                if (data.Id == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else if (data.Status == null)
                {
                    throw new global::System.ArgumentNullException();
                }
                else
                {
                    value = new global::Ixdalor.GraphQL.State.
                        CancelJob_Jobs_Cancel_Job
                        (
                            id: data.Id ?? throw new global::System.ArgumentNullException(),
                            status: data.Status ?? throw new global::System.ArgumentNullException()
                        );
                }
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
            return value;
        }

    
        /// <summary>
        /// Non-generic path that forwards to the typed Create, sharing its type check.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    /// <inheritdoc />
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public partial class CancelJobResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public CancelJobResultInfo(
            global::Ixdalor.GraphQL.State.JobMutationsData jobs)
        {
            Jobs = jobs;
        }
        
        public global::Ixdalor.GraphQL.State.JobMutationsData Jobs { get; }
        
        /// <summary>
        /// No entity ids are reported; the job data is carried directly in Jobs.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; }

        /// <summary>
        /// Returns a new info that carries the same Jobs.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
        {
            return new CancelJobResultInfo(
                Jobs);
        }
    }
}

/*
 * Reads an initializing job by Guid and returns its State as one of several shapes. The reply
 * holds InitializingJob with its Id and a State typed as the base interface, which exposes only
 * __typename. Callers test State against the three derived interfaces for the failed, pending and
 * job cases. Progress and TransferLimit hang off those derived shapes.
 */
#pragma warning disable

namespace Ixdalor.GraphQL
{
    using global::System;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Transport.Http;

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatusQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IInitializingJobStatusQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IInitializingJobStatusQuery WithRequestUri(
            global::System.Uri requestUri);

        IInitializingJobStatusQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInitializingJobStatusResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInitializingJobStatusResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatusResult
    {
        global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob InitializingJob { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatus_InitializingJob
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State State { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatus_InitializingJob_State
    {
        /// <summary>
        /// __typename carries the GraphQL type name of the concrete state, so code can switch on
        /// it, or on the C# type, to tell the cases apart.
        /// </summary>
        string __typename { get; }
    }

    /// <summary>
    /// In the failed case, Error and Message are strings, Reason is a nullable JobFailureReason,
    /// and TransferLimit gives the JobSize and Quota values involved.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatus_InitializingJob_State_InitializingJobFailed : global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State
    {
        string Error { get; }

        global::Ixdalor.GraphQL.JobFailureReason? Reason { get; }

        string Message { get; }

        global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_TransferLimit TransferLimit { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatus_InitializingJob_State_InitializingJobPending : global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State
    {
        /// <summary>
        /// The pending case carries only an int count of entries being calculated.
        /// </summary>
        int CalculatingEntries { get; }
    }

    /// <summary>
    /// The job case has the same fields as the job-status query's job. Its Id is separate from
    /// InitializingJob.Id, so the two Guids need not match.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatus_InitializingJob_State_Job : global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.JobStatus Status { get; }

        long TotalSizeBytes { get; }

        global::Ixdalor.GraphQL.IInitializingJobStatus_InitializingJob_State_Progress Progress { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatus_InitializingJob_State_Progress
    {
        long BytesCompleted { get; }

        long BytesTotal { get; }

        /// <summary>
        /// Nullable int, so the remaining-time estimate may be absent. Byte counts use long because
        /// a value such as 5,368,709,120 (5 GiB) exceeds int.MaxValue.
        /// </summary>
        int? EstRemainingTimeSeconds { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInitializingJobStatus_InitializingJob_State_TransferLimit
    {
        /// <summary>
        /// JobSize and Quota are both long, so a comparison such as JobSize &gt; Quota needs no
        /// cast.
        /// </summary>
        long JobSize { get; }

        long Quota { get; }
    }
}

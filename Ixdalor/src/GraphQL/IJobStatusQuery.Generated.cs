/*
 * Reads a job's Id, JobStatus, TotalSizeBytes and Progress by job Guid. Progress holds
 * BytesCompleted, BytesTotal and a nullable estimate of the remaining seconds, from which a caller
 * can work out the fraction done. These shapes match the job case of the initializing-job query.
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
    public interface IJobStatusQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IJobStatusQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IJobStatusQuery WithRequestUri(
            global::System.Uri requestUri);

        IJobStatusQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobStatusResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobStatusResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobStatusResult
    {
        global::Ixdalor.GraphQL.IJobStatus_Job Job { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobStatus_Job
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.JobStatus Status { get; }

        /// <summary>
        /// Byte counts are longs. TotalSizeBytes sits on the job and BytesTotal inside Progress, as
        /// two separate fields.
        /// </summary>
        long TotalSizeBytes { get; }

        global::Ixdalor.GraphQL.IJobStatus_Job_Progress Progress { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobStatus_Job_Progress
    {
        long BytesCompleted { get; }

        long BytesTotal { get; }

        /// <summary>
        /// Null when no estimate is given. With 250,000,000 BytesCompleted of 1,000,000,000
        /// BytesTotal, a caller would show 25% done.
        /// </summary>
        int? EstRemainingTimeSeconds { get; }
    }
}

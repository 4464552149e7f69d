using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummaryQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.IJobSummaryQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.IJobSummaryQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.IJobSummaryQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IJobSummaryResult>> ExecuteAsync(
        global::System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IJobSummaryResult>> Watch(
        global::System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummaryResult
{
    global::Ixdalor.GraphQL.IJobSummary_Job Job { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job
{
    global::System.Guid Id { get; }

    global::Ixdalor.GraphQL.JobType JobType { get; }

    global::Ixdalor.GraphQL.JobStatus Status { get; }

    bool AwaitingVerification { get; }

    long TotalSizeBytes { get; }

    string InsertedAt { get; }

    string? FinishedAt { get; }

    int RetryCount { get; }

    global::System.Nullable<global::System.Guid> LinkId { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_Attention? Attention { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_Progress Progress { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_Creator? Creator { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent SourceAgent { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_DestinationAgent? DestinationAgent { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_DestinationFolderEntry? DestinationFolderEntry { get; }

    global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IJobSummary_Job_Entries> Entries { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job_Attention
{
    string Message { get; }

    global::System.Nullable<global::System.Guid> JobEntryId { get; }

    global::System.Nullable<global::System.DateTimeOffset> NextAttemptAt { get; }

    global::System.DateTimeOffset FirstSeenAt { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job_Creator
{
    global::System.Guid Id { get; }

    string DisplayName { get; }

    string? ProfilePictureUrl { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job_DestinationAgent_BandwidthReport
{
    global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit? UploadLimit { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit? DownloadLimit { get; }

    global::System.Nullable<double> SpeedTestUpload { get; }

    global::System.Nullable<double> SpeedTestDownload { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job_DestinationFolderEntry
{
    string DisplayName { get; }

    string Path { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job_Entries
{
    global::System.Guid Id { get; }

    global::Ixdalor.GraphQL.JobStatus Status { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job_Progress
{
    long BytesCompleted { get; }

    long BytesTotal { get; }

    int EntriesCompleted { get; }

    int EntriesTotal { get; }

    global::System.Nullable<int> EstRemainingTimeSeconds { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IJobSummary_Job_SourceAgent_BandwidthReport
{
    global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_UploadLimit? UploadLimit { get; }

    global::Ixdalor.GraphQL.IJobSummary_Job_SourceAgent_BandwidthReport_DownloadLimit? DownloadLimit { get; }

    global::System.Nullable<double> SpeedTestUpload { get; }

    global::System.Nullable<double> SpeedTestDownload { get; }
}

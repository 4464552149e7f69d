/*
 * Turns GraphQL job query results into display models: EntriesFrom builds one JobEntry per entry
 * of a job, and RowFrom builds one JobRow per job summary. RowFrom delegates the nested parts,
 * calling AgentFrom for both agents (which uses ReportFrom and LimitFrom), AttentionFrom for the
 * attention block, and ParseDate for timestamps. Optional GraphQL parts map to null, or to zero
 * counts when progress is missing. JobIdList and JobIdRow hold one page of job ids with its paging
 * cursor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.Transfers;

/// One entry of a job, ready to display.
public sealed record JobEntry
{
    public required Guid Id { get; init; }
    public required string DisplayName { get; init; }
    /// <summary>
    /// Stays 0 when the folder entry has no nested entry, since EntriesFrom falls back to 0.
    /// </summary>
    public long SizeBytes { get; init; }
    public JobStatus Status { get; init; }
    /// Whether the entry is a directory; false when the folder entry's nested entry is gone.
    public bool IsFolder { get; init; }
    /// <summary>
    /// Built by ChecksumColumns.Source from the entry's source SRI and its display name;
    /// Destination comes from the destination SRI alone.
    /// </summary>
    public required string Source { get; init; }
    public string? Destination { get; init; }
    public string? Hash { get; init; }
}

/// One row of the history; totals come from the aggregate progress.
public sealed class JobRow
{
    public required Guid Id { get; init; }
    public JobType JobType { get; init; }
    public JobStatus Status { get; init; }
    public bool AwaitingVerification { get; init; }
    /// <summary>
    /// Taken from the job's total size rather than from progress, so it keeps its value when
    /// progress is absent while the completed counts below drop to 0.
    /// </summary>
    public long TotalBytes { get; init; }
    public long BytesCompleted { get; init; }
    public int EntriesCompleted { get; init; }
    public int EntriesTotal { get; init; }
    /// <summary>
    /// Null both when progress is missing and when progress carries no estimate.
    /// </summary>
    public int? SecondsRemaining { get; init; }
    /// <summary>
    /// Null when the GraphQL timestamp is empty or fails to parse, for FinishedAt as well.
    /// </summary>
    public DateTimeOffset? InsertedAt { get; init; }
    public DateTimeOffset? FinishedAt { get; init; }
    public required JobCreator Creator { get; init; }
    public JobAgentSummary? SourceAgent { get; init; }
    public JobAgentSummary? DestinationAgent { get; init; }
    /// Display name of the destination folder entry, when there is one.
    public string? DestinationName { get; init; }
    /// Path of the destination folder entry, when there is one.
    public string? DestinationFolderPath { get; init; }
    /// <summary>
    /// Holds the same id as DestinationAgent's Id; both are null when the job has no destination
    /// agent.
    /// </summary>
    public Guid? DestinationAgentId { get; init; }
    public int RetryCount { get; init; }
    /// Link that created this job; resolved through JobLinkStore, since jobs don't embed links.
    public Guid? LinkId { get; init; }
    public JobAttention? Attention { get; init; }
    /// Status collapsed into a display state; pending and running both count as in flight.
    public JobDisplayState DisplayState => Status switch
    {
        JobStatus.Pending or JobStatus.Running => JobDisplayState.InFlight,
        JobStatus.Completed => JobDisplayState.Completed,
        JobStatus.Verified => JobDisplayState.Verified,
        JobStatus.Failed => JobDisplayState.Failed,
        JobStatus.Canceled => JobDisplayState.Cancelled,
        _ => JobDisplayState.InFlight,
    };

    /// Transfer-only: a transfer with attention set is retrying.
    public bool IsRetrying => Attention is not null && JobType == JobType.Transfer;

    /// Status of each entry, by entry id.
    public IReadOnlyDictionary<Guid, JobStatus> EntryStatuses { get; init; } = new Dictionary<Guid, JobStatus>();
}

/// One page of job ids, with its cursor.
public sealed class JobIdList
{
    public required List<JobIdRow> Rows { get; init; }
    public string? EndCursor { get; init; }
    public bool HasNextPage { get; init; }
    /// <summary>
    /// Starts with no rows and a null cursor but HasNextPage true, so unlike an exhausted page it
    /// still reports more to fetch.
    /// </summary>
    public static JobIdList Empty => new() { Rows = [], EndCursor = null, HasNextPage = true };
}

public sealed class JobIdRow
{
    public required Guid Id { get; init; }
    /// <summary>
    /// The only settable member here, so a row's status can be changed in place while Id and
    /// InsertedAt stay fixed.
    /// </summary>
    public JobStatus Status { get; set; }
    /// <summary>
    /// Kept as the raw GraphQL string; ParseDate can turn it into a DateTimeOffset when needed.
    /// </summary>
    public required string InsertedAt { get; init; }
}

public sealed class JobCreator
{
    public required Guid Id { get; init; }
    public required string DisplayName { get; init; }
    public string? ProfilePictureUrl { get; init; }
}

public sealed class JobAgentSummary
{
    public required Guid Id { get; init; }
    public required string DisplayName { get; init; }
    public bool Online { get; init; }
    /// <summary>
    /// Null when the agent reports no bandwidth data; ReportFrom maps a missing report to null.
    /// </summary>
    public JobBandwidthReport? BandwidthReport { get; init; }
}

public sealed class JobAttention
{
    public required string Message { get; init; }
    /// <summary>
    /// Null when the attention is not tied to a single entry.
    /// </summary>
    public Guid? JobEntryId { get; init; }
    public DateTimeOffset? NextAttemptAt { get; init; }
    public DateTimeOffset FirstSeenAt { get; init; }
}

public sealed class JobBandwidthReport
{
    public required JobBandwidthLimit UploadLimit { get; init; }
    public required JobBandwidthLimit DownloadLimit { get; init; }
    /// <summary>
    /// Copied from the report's SpeedTestUpload and SpeedTestDownload values and left null when
    /// those are null.
    /// </summary>
    public double? SpeedTestUploadMbps { get; init; }
    public double? SpeedTestDownloadMbps { get; init; }
}

public sealed class JobBandwidthLimit
{
    public bool Enabled { get; init; }
    public bool UseFixedLimit { get; init; }
    public double PercentageLimit { get; init; }
    public double FixedMegabitLimit { get; init; }
}

/// GraphQL-result-to-display mappings.
public static class JobMapping
{
    /// Display name comes from the folder entry; size and directory flag from its nested entry,
    /// when present. Checksums are rendered by ChecksumColumns.
    public static List<JobEntry> EntriesFrom(IJobEntries_Job job) =>
        job.Entries.Select(entry =>
        {
            // May be null; then SizeBytes falls back to 0 and IsFolder is false, because null
            // compared with EntryType.Directory is false.
            IJobEntries_Job_Entries_FolderEntry_Entry? nested = entry.FolderEntry.Entry;
            return new JobEntry
            {
                Id = entry.Id,
                DisplayName = entry.FolderEntry.DisplayName,
                SizeBytes = nested?.FilesizeBytes ?? 0,
                Status = entry.Status,
                IsFolder = nested?.EntryType == EntryType.Directory,
                Source = ChecksumColumns.Source(entry.SourceSri, entry.FolderEntry.DisplayName),
                Destination = ChecksumColumns.Destination(entry.DestinationSri),
                Hash = entry.Hash,
            };
        }).ToList();

    /// <summary>
    /// Maps one job summary into a JobRow, using the summary's own entries for EntryStatuses and
    /// the helper mappers below for creator, agents and attention.
    /// </summary>
    public static JobRow RowFrom(IJobSummary_Job job)
    {
        // Read once so that each progress field can fall back to 0, or to null for the time
        // estimate, when the job has no progress yet.
        IJobSummary_Job_Progress? progress = job.Progress;
        // ToDictionary throws if two entries share an id, so this call relies on entry ids being
        // unique within a job.
        return new JobRow
        {
            Id = job.Id,
            JobType = job.JobType,
            Status = job.Status,
            AwaitingVerification = job.AwaitingVerification,
            TotalBytes = job.TotalSizeBytes,
            BytesCompleted = progress?.BytesCompleted ?? 0,
            EntriesCompleted = progress?.EntriesCompleted ?? 0,
            EntriesTotal = progress?.EntriesTotal ?? 0,
            SecondsRemaining = progress?.EstRemainingTimeSeconds,
            InsertedAt = ParseDate(job.InsertedAt),
            FinishedAt = ParseDate(job.FinishedAt),
            Creator = new JobCreator
            {
                Id = job.Creator.Id,
                DisplayName = job.Creator.DisplayName,
                ProfilePictureUrl = job.Creator.ProfilePictureUrl,
            },
            SourceAgent = AgentFrom(job.SourceAgent),
            DestinationAgent = AgentFrom(job.DestinationAgent),
            DestinationName = job.DestinationFolderEntry?.DisplayName,
            DestinationFolderPath = job.DestinationFolderEntry?.Path,
            DestinationAgentId = job.DestinationAgent?.Id,
            RetryCount = job.RetryCount,
            LinkId = job.LinkId,
            Attention = AttentionFrom(job.Attention),
            EntryStatuses = job.Entries.ToDictionary(e => e.Id, e => e.Status),
        };
    }

    /// <summary>
    /// Returns null for a missing attention block, so JobRow.IsRetrying reads false for that job.
    /// </summary>
    private static JobAttention? AttentionFrom(IJobSummary_Job_Attention? attention) => attention is null
        ? null
        : new JobAttention
        {
            Message = attention.Message,
            JobEntryId = attention.JobEntryId,
            NextAttemptAt = attention.NextAttemptAt,
            FirstSeenAt = attention.FirstSeenAt,
        };

    /// <summary>
    /// Used for both the source and the destination agent; a missing agent gives null.
    /// </summary>
    private static JobAgentSummary? AgentFrom(IJobAgentSummary? agent) => agent is null
        ? null
        : new JobAgentSummary
        {
            Id = agent.Id,
            DisplayName = agent.DisplayName,
            Online = agent.Online,
            BandwidthReport = ReportFrom(agent.BandwidthReport),
        };

    /// <summary>
    /// Both limits of a present report are mapped through LimitFrom, which does no null check of
    /// its own.
    /// </summary>
    private static JobBandwidthReport? ReportFrom(IJobSummary_Job_SourceAgent_BandwidthReport? report) =>
        report is null
            ? null
            : new JobBandwidthReport
            {
                UploadLimit = LimitFrom(report.UploadLimit),
                DownloadLimit = LimitFrom(report.DownloadLimit),
                SpeedTestUploadMbps = report.SpeedTestUpload,
                SpeedTestDownloadMbps = report.SpeedTestDownload,
            };

    /// <summary>
    /// Copies the four limit fields one to one without checking or scaling them.
    /// </summary>
    private static JobBandwidthLimit LimitFrom(IJobBandwidthLimit limit) => new()
    {
        Enabled = limit.Enabled,
        UseFixedLimit = limit.UseFixedLimit,
        PercentageLimit = limit.PercentageLimit,
        FixedMegabitLimit = limit.FixedMegabitLimit,
    };

    /// GraphQL timestamps are parsed with the invariant culture, as UTC when no offset is given.
    public static DateTimeOffset? ParseDate(string? value) =>
        string.IsNullOrEmpty(value)
            ? null
            : DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out DateTimeOffset result)
                ? result
                : null;
}

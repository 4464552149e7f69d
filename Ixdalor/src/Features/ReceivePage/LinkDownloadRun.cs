using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Ixdalor.Core.Logging;
using Ixdalor.Features.UploadPage;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// One download from a link the page opened itself.
///
/// <para>
/// The flow is <see cref="UploadLinkGraphQL.CreateDownloadFromLinkAsync"/>, then
/// poll <see cref="UploadLinkGraphQL.FetchInitializingJobAsync"/> until the server
/// has created the job's entries, then one transfer per entry. The run exists
/// before anything streams, so refusals and errors become
/// <see cref="FailureMessage"/> rather than an empty folder.
/// </para>
///
/// <para>
/// Progress notifications are marshalled onto the UI thread; the rate is
/// sampled at most every <see cref="RateSampleInterval"/>. The concurrent
/// streams share one <see cref="LinkDownloadProgress"/> row: the headline is
/// the same whichever chunk lands last.
/// </para>
///
/// <para>
/// A run anchors itself to the dispatcher of the thread that created it.
/// </para>
/// </summary>
public sealed partial class LinkDownloadRun : ObservableObject
{
    private const string LogCategory = "ReceivePage";
    private const int MaxConcurrentDownloads = 3;
    private const int InitializingPollLimit = 30;
    private static readonly TimeSpan InitializingPollInterval = TimeSpan.FromSeconds(1);
    private static readonly TimeSpan ResumeDelay = TimeSpan.FromSeconds(2);
    private static readonly TimeSpan RateSampleInterval = TimeSpan.FromMilliseconds(250);
    private const int ResumeAttempts = 5;

    public enum Phase { Preparing, Copying, Done, Failed }

    /// <summary>
    /// Taken on the constructing thread. Progress passes and phase changes are enqueued back onto
    /// it.
    /// </summary>
    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();
    private readonly Guid _linkId;
    private readonly string _password;
    private readonly IReadOnlyList<IReadOnlyList<string>> _paths;
    private readonly IReadOnlyDictionary<string, string> _resumeHints;
    private readonly UploadLinkGraphQL _graphQL;
    private readonly ILinkFileDownloader _downloader;
    private readonly UploadThroughput _throughput = new();
    private DateTimeOffset? _lastRateSampleAt;
    private double? _bytesPerSecond;
    private CancellationTokenSource? _cts;
    private Guid? _jobId;

    public int ItemCount { get; }
    public string Destination { get; }
    public LinkDownloadProgress Progress { get; }

    [ObservableProperty]
    public partial Phase CurrentPhase { get; private set; }

    /// <summary>
    /// Raised when the run reaches a terminal phase.
    /// </summary>
    public Action<LinkDownloadRun>? Finished { get; set; }

    /// <summary>
    /// Bumped when the copied amount changes; the row rebinds its summary line
    /// from this rather than <see cref="LinkDownloadProgress"/> being observable.
    /// Marshalled onto the UI thread.
    /// </summary>
    [ObservableProperty]
    public partial long ProgressVersion { get; private set; }

    /// <summary>
    /// On <see cref="Phase.Failed"/>, why.
    /// </summary>
    [ObservableProperty]
    public partial string? FailureMessage { get; private set; }

    /// <summary>
    /// What's left after a <see cref="Phase.Failed"/> run: the paths of the
    /// entries that didn't land. Each entry is asked for on its own, so nothing
    /// downloaded once comes again.
    /// Empty when the job didn't exist yet — re-create it.
    /// </summary>
    public IReadOnlyList<IReadOnlyList<string>> FailedPaths { get; private set; } = [];

    /// <summary>
    /// The size listing for <see cref="FailedPaths"/>: restricted to what the
    /// retry downloads, so the remaining total is the leftover's rather than
    /// the link's.
    /// </summary>
    public LinkDownloadProgress FailedListing { get; private set; } =
        new(Array.Empty<ReceivedLinkItem>());

    /// <summary>
    /// Where the failed entries' partial files landed: source path to the
    /// landing path under <see cref="Destination"/>, so the retry resumes them
    /// there. Copy-conflict versions (<c>Photo (1).jpg</c>) can only be matched
    /// by where they actually landed.
    /// </summary>
    public IReadOnlyDictionary<string, string> FailedLandings { get; private set; } =
        new Dictionary<string, string>();

    /// <param name="items">The entries to download; an entry with an empty
    /// path stands for the whole link.</param>
    public LinkDownloadRun(
        IReadOnlyList<ReceivedLinkItem> items,
        string destination,
        Guid linkId,
        string password,
        UploadLinkGraphQL graphQL,
        ILinkFileDownloader downloader)
        : this(
            items.Select(item => item.Path).ToList(),
            new LinkDownloadProgress(items),
            new Dictionary<string, string>(),
            destination,
            linkId,
            password,
            graphQL,
            downloader)
    {
    }

    /// <summary>
    /// A run that re-downloads only what <paramref name="failed"/> didn't
    /// finish, resuming the partial files it left.
    /// </summary>
    public static LinkDownloadRun Retrying(
        LinkDownloadRun failed,
        Guid linkId,
        string password,
        UploadLinkGraphQL graphQL,
        ILinkFileDownloader downloader) =>
        new(
            failed.FailedPaths,
            failed.FailedListing,
            failed.FailedLandings,
            failed.Destination,
            linkId,
            password,
            graphQL,
            downloader);

    private LinkDownloadRun(
        IReadOnlyList<IReadOnlyList<string>> paths,
        LinkDownloadProgress progress,
        IReadOnlyDictionary<string, string> resumeHints,
        string destination,
        Guid linkId,
        string password,
        UploadLinkGraphQL graphQL,
        ILinkFileDownloader downloader)
    {
        ItemCount = paths.Count;
        Destination = destination;
        Progress = progress;
        _linkId = linkId;
        _password = password;
        _paths = paths;
        _resumeHints = resumeHints;
        _graphQL = graphQL;
        _downloader = downloader;
    }

    public bool IsActive => CurrentPhase is Phase.Preparing or Phase.Copying;

    /// <summary>
    /// Arrival rate sampled from the dispatched totals. Null before the
    /// first sample.
    /// </summary>
    public double? BytesPerSecond => _bytesPerSecond;

    /// <summary>
    /// Starts the run; later calls do nothing.
    /// </summary>
    public void Start()
    {
        // The token source doubles as the started flag; this relies on Start being called from one
        // thread.
        if (_cts is not null) return;
        _cts = new CancellationTokenSource();
        // Fire-and-forget. RunAsync catches its own errors and reports them through the phase and
        // FailureMessage.
        _ = RunAsync(_cts.Token);
    }

    public void Cancel() => _cts?.Cancel();

    public string Headline => CurrentPhase switch
    {
        Phase.Done => "Copied " + LinkDownload.ItemCount(ItemCount),
        Phase.Failed => "Couldn't copy " + LinkDownload.ItemCount(ItemCount),
        _ => LinkDownloadProgress.Headline(ItemCount),
    };

    public string StatusLine => CurrentPhase switch
    {
        Phase.Preparing => "Preparing…",
        Phase.Copying => LinkDownloadProgress.StatusLine(
            Progress.BytesReceived,
            Progress.BytesTotal,
            Progress.Fraction,
            _bytesPerSecond),
        Phase.Done => LinkDownload.Size(Progress.BytesReceived),
        _ => FailureMessage ?? "",
    };

    private async Task RunAsync(CancellationToken ct)
    {
        try
        {
            var job = await CreateJobAndAwaitEntriesAsync(ct);
            // Cancellation can land just as the job resolves; stop before switching to Copying.
            ct.ThrowIfCancellationRequested();

            // Sizes are registered before any stream starts, so the total is known from the first
            // progress pass.
            Progress.Expect(job.Entries.Select(entry => (entry.Id, entry.FileSize)).ToList());
            // Copying is set only after the job has entries, which is why progress passes before
            // this do nothing.
            CurrentPhase = Phase.Copying;

            var failures = new ConcurrentBag<UploadLinkGraphQL.JobEntry>();
            var landings = new ConcurrentDictionary<string, string>();
            string? firstFailure = null;
            using var slots = new SemaphoreSlim(MaxConcurrentDownloads);

            await Task.WhenAll(job.Entries.Select(async entry =>
            {
                // At most three entries stream at once. Each waiter takes a slot before touching
                // the network and gives it back in finally.
                await slots.WaitAsync(ct);
                try
                {
                    ct.ThrowIfCancellationRequested();
                    var landing = await DownloadWithResumeAsync(
                        entry,
                        path => landings[entry.SourcePath] = path,
                        ct);
                    // The final size comes from the file on disk rather than the streamed total.
                    // It is null when the file can't be read.
                    Progress.Finish(entry.Id, SizeOnDisk(landing));
                    ReportProgress();
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    throw;
                }
                catch (Exception) when (ct.IsCancellationRequested)
                {
                    throw new OperationCanceledException(ct);
                }
                catch (Exception e)
                {
                    failures.Add(entry);
                    // Only the first message is kept for the headline. Later failures only add to
                    // the count.
                    Interlocked.CompareExchange(ref firstFailure, e.Message, null);
                    IxdalorLog.Error(LogCategory, $"Download failed for {entry.SourcePath}.", e);
                }
                finally
                {
                    slots.Release();
                }
            }));

            if (failures.IsEmpty)
            {
                CurrentPhase = Phase.Done;
            }
            else
            {
                // Each failed entry gets its own path, so a retry asks for just those entries and
                // not their folder or the link.
                FailedPaths = failures
                    .Select(entry => RetryPath(entry, job)).ToList();
                FailedListing = Progress.Listing(
                    failures.Select(entry => entry.Id).ToList());
                // Only entries whose partial file already landed get a hint. An entry that failed
                // before landing starts fresh on retry.
                FailedLandings = failures
                    .Where(entry => landings.ContainsKey(entry.SourcePath))
                    .ToDictionary(entry => entry.SourcePath, entry => landings[entry.SourcePath]);
                var detail = firstFailure ?? "the connection was lost";
                // With 2 failed of 5, the message reads "2 of 5 files didn't arrive". When every
                // entry failed, it reads as a single failed download.
                var scope = failures.Count == job.Entries.Count
                    ? "The download failed"
                    : $"{failures.Count} of {job.Entries.Count} files didn't arrive";
                FailureMessage = $"{scope}: {detail}. Try again to resume.";
                CurrentPhase = Phase.Failed;
            }
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
            // Cancelled: the phase stays as it was; the job is cancelled below.
        }
        catch (DownloadFlowException e)
        {
            IxdalorLog.Warn(LogCategory, "download flow refused: " + e.Message);
            FailureMessage = e.Message;
            CurrentPhase = Phase.Failed;
        }
        catch (Exception e)
        {
            IxdalorLog.Error(LogCategory, "Download flow failed.", e);
            FailureMessage = "The download couldn't start. Check your connection and try again.";
            CurrentPhase = Phase.Failed;
        }

        // Don't leave an unfinished job behind. The run's token may already be
        // cancelled, so this call doesn't use it.
        if (CurrentPhase != Phase.Done && _jobId is { } jobId)
        {
            try
            {
                await _graphQL.CancelDownloadFromLinkAsync(jobId, _linkId, _password, CancellationToken.None);
            }
            catch (Exception e)
            {
                IxdalorLog.Error(LogCategory, "Cancelling the link download's job failed.", e);
            }
        }
    }

    /// <summary>
    /// One entry's stream, resumed from its partial file after a transport
    /// error, up to <see cref="ResumeAttempts"/> retries. Returns where the
    /// entry landed. Cancel is deliberate and is not retried.
    /// </summary>
    private async Task<string> DownloadWithResumeAsync(
        UploadLinkGraphQL.JobEntry entry,
        Action<string> onLanded,
        CancellationToken ct)
    {
        var landing = LinkDownload.LandingPath(Destination, entry.SourcePath);
        // Retry runs carry the landing path of the failed run. A copy-conflict name such as "Photo
        // (1).jpg" can't be recomputed from the source path, so the hint is tried before the fresh
        // landing path.
        _resumeHints.TryGetValue(entry.SourcePath, out var hint);
        // Resume only where a partial file already exists, trying the hint first. Otherwise this
        // is a fresh transfer to the computed landing path.
        var started = new[] { hint, landing }
            .FirstOrDefault(candidate =>
                candidate is not null && File.Exists(LinkDownload.PartialPath(candidate)));
        var attempt = 0;
        while (true)
        {
            try
            {
                // The landed callback can run on another thread and moves the landing path when
                // the downloader picks a conflict-free name. Each attempt resumes at the latest
                // one.
                var current = Volatile.Read(ref started);
                await _downloader.DownloadAsync(
                    entry.TransferTicket,
                    current ?? landing,
                    resume: current is not null,
                    path =>
                    {
                        Volatile.Write(ref started, path);
                        onLanded(path);
                    },
                    (received, total) =>
                    {
                        Progress.Record(entry.Id, (long)received, (long)total);
                        ReportProgress();
                    },
                    ct);
                // If the downloader never reported a landing, the computed path is where the entry
                // went.
                return Volatile.Read(ref started) ?? landing;
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                throw;
            }
            catch (Exception e) when (!ct.IsCancellationRequested)
            {
                attempt++;
                // Attempts 1 to 5 wait and resume, so the sixth failure escapes to the caller.
                // That makes six tries in all per entry.
                if (attempt > ResumeAttempts)
                    throw;
                IxdalorLog.Warn(
                    LogCategory,
                    $"download {entry.SourcePath} attempt {attempt} of {ResumeAttempts} failed: {e.Message}");
                await Task.Delay(ResumeDelay, ct);
            }
        }
    }

    /// <summary>
    /// The path that asks for this entry again; a single-entry job for the
    /// whole link asks for the whole link again.
    /// </summary>
    private IReadOnlyList<string> RetryPath(UploadLinkGraphQL.JobEntry entry, UploadLinkGraphQL.CreatedJob job)
    {
        // The run asked for the whole link (one empty path), and the server expanded it to one
        // entry. Asking again with the empty path repeats that same request.
        if (_paths.Count == 1 && _paths[0].Count == 0 && job.Entries.Count == 1)
            return [];
        return entry.SourcePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Bytes on disk for a landed entry.
    /// Unreadable (permissions, a vanished path) is unknown, not zero.
    /// </summary>
    private static long? SizeOnDisk(string path)
    {
        // Permissions or a vanished path make the size unknown rather than zero.
        try { return new FileInfo(path).Length; }
        catch (Exception) { return null; }
    }

    private async Task<UploadLinkGraphQL.CreatedJob> CreateJobAndAwaitEntriesAsync(CancellationToken ct)
    {
        var initializing = await _graphQL.CreateDownloadFromLinkAsync(_linkId, _password, _paths, ct);
        _jobId = initializing.Id;

        // Polls the state first, then waits: 30 polls about a second apart gives roughly 30
        // seconds before giving up.
        for (var attempts = 0; attempts < InitializingPollLimit; attempts++)
        {
            ct.ThrowIfCancellationRequested();
            switch (initializing.State)
            {
                case UploadLinkGraphQL.InitializingState.Created created:
                    return created.Job;
                case UploadLinkGraphQL.InitializingState.Failed failed:
                    // The server already ended this job, so clearing the id skips the cancel call
                    // at the end of RunAsync.
                    _jobId = null; // already terminal — no cancel needed
                    throw new DownloadFlowException(failed.Message);
            }
            await Task.Delay(InitializingPollInterval, ct);
            initializing = await _graphQL.FetchInitializingJobAsync(
                UploadLinkGraphQL.Flavor.PublicSchema,
                initializing.Id,
                ct);
        }

        // The poll limit ran out while still initializing. The job id stays set, so the job gets
        // cancelled afterwards.
        throw new DownloadFlowException("The download couldn't be prepared in time. Try again.");
    }

    /// <summary>
    /// Up to n streams hit this from their threads at once — coalesce, so the
    /// dispatcher carries at most one pending pass and every pass renders the
    /// latest totals.
    /// </summary>
    private int _progressDispatchPending;

    private void ReportProgress()
    {
        // Only the caller that flips 0 to 1 enqueues a pass. The others rely on that pass reading
        // the latest totals when it runs.
        if (Interlocked.CompareExchange(ref _progressDispatchPending, 1, 0) != 0)
            return;
        _dispatcher.TryEnqueue(ApplyLatestProgress);
    }

    /// <summary>
    /// Samples the rate at most every <see cref="RateSampleInterval"/> and
    /// bumps <see cref="ProgressVersion"/> on every pass while copying.
    /// </summary>
    private void ApplyLatestProgress()
    {
        // Clear the flag before reading totals, so a chunk landing during this pass schedules
        // another one instead of being lost.
        Interlocked.Exchange(ref _progressDispatchPending, 0);
        // Passes queued before a terminal phase do nothing, so the speed and version freeze once
        // the run ends.
        if (CurrentPhase != Phase.Copying)
            return;
        var now = DateTimeOffset.UtcNow;
        // Throughput is fed at most every 250 ms however often chunks land. The first pass always
        // samples.
        if (_lastRateSampleAt is null || now - _lastRateSampleAt.Value >= RateSampleInterval)
        {
            _lastRateSampleAt = now;
            _throughput.Record(Progress.BytesReceived, now);
            _bytesPerSecond = _throughput.BytesPerSecondAt(now);
        }
        ProgressVersion++;
    }

    partial void OnCurrentPhaseChanged(Phase value)
    {
        // Done and Failed both raise Finished. Cancel leaves the phase unchanged, so a cancelled
        // run never raises it.
        if (!IsActive)
            Finished?.Invoke(this);
    }

    private sealed class DownloadFlowException : Exception
    {
        public DownloadFlowException(string message) : base(message) { }
    }
}

using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Ixdalor.Core.Logging;
using Ixdalor.Features.RecentLinks;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.UploadPage;

/// <summary>
/// State for the public upload page. Loads an upload link by its id and handles the password gate.
/// Dropped paths become file entries, and folders are expanded into their files. The view model then
/// creates a job for the batch and uploads each file through the uploader, a few at a time.
///
/// <para>Progress lives on the file items, and the aggregates are derived from them. Cancelling also
/// cancels the server-side job, passing the verified password.</para>
/// </summary>
public sealed partial class UploadLinkPageViewModel : ObservableObject
    {
        private const string LogCategory = "UploadLinkPage";

        private const int MaxConcurrentUploads = 3;

        /// <summary>How many times the upload polls a job that is still initializing before giving up on it.</summary>
        private const int InitializingPollLimit = 30;

    private static readonly TimeSpan InitializingPollInterval = TimeSpan.FromSeconds(1);
    private static readonly TimeSpan RateSampleInterval = TimeSpan.FromMilliseconds(250);

    // --- Load phases ---

    public enum Phase
    {
        LoadingLink,
        Unavailable,
        PasswordRequired,
        Ready,
        CreatingJob,
        Uploading,
        Done,
        Failed
    }

    public enum UnavailableReason
    {
        Expired,
        Removed,
        AgentOffline,
        PathNotFound,
        Unavailable,
        LoadFailed
    }

    public UploadLinkPageViewModel(
        Guid linkId,
        UploadLinkGraphQL graphQL,
        IUploadLinkUploader uploader,
        Func<bool> isAuthorized,
        Func<Guid?> localAgentId,
        Func<DateTimeOffset>? now = null,
        RecentLinksStore? recentLinks = null,
        Func<bool>? isSignedOut = null)
    {
        _recentLinks = recentLinks;
        _isSignedOut = isSignedOut ?? (static () => false);
        _linkId = linkId;
        _graphQL = graphQL;
        _uploader = uploader;
        _isAuthorized = isAuthorized;
        _localAgentId = localAgentId;
        _now = now ?? (static () => DateTimeOffset.UtcNow);
        _throughput = new UploadThroughput(now: _now);
    }

    // --- Bindable state ---

    [ObservableProperty]
    public partial Phase CurrentPhase { get; set; } = Phase.LoadingLink;

    [ObservableProperty]
    public partial UnavailableReason Reason { get; set; } = UnavailableReason.Unavailable;

    [ObservableProperty]
    public partial string? LinkName { get; set; }

    /// <summary>Agent's display name as returned by the link lookup. It also feeds the outcome page's
    /// "received by X" wording.</summary>
    [ObservableProperty]
    public partial string? AgentDisplayName { get; set; }

    /// <summary>The link's creator, trimmed. Null when the lookup returned a blank name.</summary>
    [ObservableProperty]
    public partial string? CreatorName { get; set; }

    /// <summary>The display name of the link's configured destination, trimmed. Null when the lookup
    /// returned a blank name.</summary>
    [ObservableProperty]
    public partial string? DestinationName { get; set; }

    /// <summary>Password gate input. Valid attempts store the submitted value into <see cref="_verifiedPassword"/>.</summary>
    [ObservableProperty]
    public partial string PasswordInput { get; set; } = "";

    [ObservableProperty]
    public partial string? PasswordError { get; set; }

    /// <summary>Single list-level bar: sum(batch sent) / sum(batch size), capped at 0.99 until the batch completes.</summary>
    [ObservableProperty]
    public partial double OverallProgress { get; set; }

    [ObservableProperty]
    public partial long BytesSent { get; set; }

    [ObservableProperty]
    public partial double? BytesPerSecond { get; set; }

    /// <summary>Bytes sent, batch size and rate for the running batch (<see cref="UploadThroughput.StatusLine"/>).</summary>
    public string? UploadStatusLine =>
        UploadThroughput.StatusLine(BytesSent, _uploadTotalBytes, BytesPerSecond);

    [ObservableProperty]
    public partial string? FailureMessage { get; set; }

    /// <summary>True after a failed batch, which can then be retried.</summary>
    [ObservableProperty]
    public partial bool CanRetry { get; set; }

    public ObservableCollection<UploadFileItem> Files { get; } = new();

    /// <summary>Rendered rows, one per Files entry, except that a folder's entries collapse into one folder
    /// row. Each folder row's status and progress aggregate its entries.</summary>
    public ObservableCollection<UploadListItem> Items { get; } = new();

    public bool CanStartUpload => CurrentPhase == Phase.Ready && Files.Count > 0;

    /// <summary>True while a batch is being created or uploaded.</summary>
    public bool IsBusy => CurrentPhase is Phase.CreatingJob or Phase.Uploading;

    /// <summary>Sum of every batch item's <see cref="UploadFileItem.Size"/>.</summary>
    public long TotalSizeBytes => Files.Sum(f => f.Size);

    /// <summary>Summary of the completed batch. It is <c>null</c> before completion.</summary>
    public Receipt? CurrentReceipt => CurrentPhase == Phase.Done
        ? new Receipt(Items.Count, AgentDisplayName ?? "", DestinationName)
        : null;

    /// <summary>What the completed upload handed over, and where. The item count is the number of
    /// rendered rows, so a folder counts once.</summary>
    public sealed record Receipt(int ItemCount, string AgentName, string? DestinationName);

    /// <summary>
    /// This starts at 1 so the status line and progress never divide by zero before a batch sets
    /// the real size.
    /// </summary>
    private long _uploadTotalBytes = 1;

    private readonly Guid _linkId;
    private readonly UploadLinkGraphQL _graphQL;
    private readonly IUploadLinkUploader _uploader;
    private readonly Func<bool> _isAuthorized;
    private readonly Func<Guid?> _localAgentId;
    private readonly RecentLinksStore? _recentLinks;
    private readonly Func<bool> _isSignedOut;

    /// <summary>Link details from the last successful load.</summary>
    private UploadLinkGraphQL.LinkInfo? _linkInfo;

    /// <summary>Number of files in the last completed batch.</summary>
    private int? _sentFileCount;

    /// <summary>Password verified at the gate. It is passed when creating and when cancelling jobs.</summary>
    private string? _verifiedPassword;

    /// <summary>Server job id of the running batch.</summary>
    private Guid? _jobId;

    /// <summary>Cancelled when the user cancels mid-upload. The batch task observes it as an
    /// OperationCanceledException.</summary>
    private CancellationTokenSource? _uploadCts;

    /// <summary>UI thread queue. Byte events from the concurrent uploads are coalesced into one pending
    /// dispatch at a time.</summary>
    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();
    private int _progressDispatchPending;

    /// <summary>Pending wait that lets the shown rate decay once samples stop arriving. It is armed while
    /// a batch is in flight.</summary>
    private CancellationTokenSource? _rateStallWatch;

    /// <summary>Injectable clock. The watcher's waits and the rate recompute both read it.</summary>
    private readonly Func<DateTimeOffset> _now;

    private UploadThroughput _throughput;
    private DateTimeOffset? _lastRateSampleAt;

    private UploadLinkGraphQL.Flavor Flavor =>
        _isAuthorized() ? UploadLinkGraphQL.Flavor.Authorized : UploadLinkGraphQL.Flavor.PublicSchema;

    partial void OnCurrentPhaseChanged(Phase value)
    {
        OnPropertyChanged(nameof(IsBusy));
        OnPropertyChanged(nameof(CurrentReceipt));
    }

    partial void OnBytesSentChanged(long value)
    {
        OnPropertyChanged(nameof(UploadStatusLine));
    }

    partial void OnBytesPerSecondChanged(double? value)
    {
        OnPropertyChanged(nameof(UploadStatusLine));
    }

    /// <summary>Records this link in the recent links list. This happens only while signed out and once the
    /// link has loaded.</summary>
    public void RecordIfSignedOut()
    {
        if (!_isSignedOut() || _recentLinks is not { } store || _linkInfo is not { } link) return;

        DateTimeOffset now = _now();
        store.Record(new RecentLink(
            _linkId,
            RecentLink.Kind.Upload,
            link.Name,
            CreatorName,
            link.CreatorPictureUrl,
            _sentFileCount is { } count ? RecentLink.UploadDetail(count) : null,
            now,
            RecentLink.FromUploadLink(link.IsSoftDeleted, link.ExpiresAt, link.FolderEntryStatus, now)));
    }

    [RelayCommand]
    public async Task LoadAsync()
    {
        CurrentPhase = Phase.LoadingLink;
        try
        {
            UploadLinkGraphQL.LinkInfo link = await _graphQL.FetchLinkAsync(_linkId, CancellationToken.None);
            LinkName = link.Name;
            AgentDisplayName = link.AgentDisplayName;
            CreatorName = string.IsNullOrWhiteSpace(link.CreatorName) ? null : link.CreatorName.Trim();
            DestinationName = string.IsNullOrWhiteSpace(link.DestinationName) ? null : link.DestinationName.Trim();
            _linkInfo = link;
            // Recording happens before the availability checks, so a removed or expired link is
            // also recorded.
            RecordIfSignedOut();

            if (link.IsSoftDeleted)
            {
                SetUnavailable(UnavailableReason.Removed);
                return;
            }
            // Expiry is checked against real UTC, not the injectable clock.
            if (link.ExpiresAt is { } expiresAt && expiresAt < DateTimeOffset.UtcNow)
            {
                SetUnavailable(UnavailableReason.Expired);
                return;
            }

            switch (link.FolderEntryStatus)
            {
                case "SUCCESS":
                    CurrentPhase = link.PasswordRequired ? Phase.PasswordRequired : Phase.Ready;
                    break;
                case "AGENT_OFFLINE":
                    SetUnavailable(UnavailableReason.AgentOffline);
                    break;
                case "PATH_NOT_FOUND":
                    SetUnavailable(UnavailableReason.PathNotFound);
                    break;
                default:
                    SetUnavailable(UnavailableReason.Unavailable);
                    break;
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Failed to load upload link.", ex, nameof(LoadAsync));
            SetUnavailable(UnavailableReason.LoadFailed);
        }
    }

    private void SetUnavailable(UnavailableReason reason)
    {
        Reason = reason;
        CurrentPhase = Phase.Unavailable;
    }

    [RelayCommand]
    public async Task NotifyOwnerAsync()
    {
        try
        {
            await _graphQL.NotifyLinkOfflineAsync(_linkId, CancellationToken.None);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Notify owner failed: {ex.Message}", nameof(NotifyOwnerAsync));
        }
    }

    [RelayCommand]
    public async Task SubmitPasswordAsync()
    {
        string candidate = PasswordInput;
        // An empty input is ignored without clearing a previous error.
        if (string.IsNullOrEmpty(candidate)) return;
        PasswordError = null;
        try
        {
            if (await _graphQL.VerifyPasswordAsync(_linkId, candidate, CancellationToken.None))
            {
                _verifiedPassword = candidate;
                CurrentPhase = Phase.Ready;
                return;
            }
            PasswordError = "Incorrect password. Try again.";
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Password verification failed.", ex, nameof(SubmitPasswordAsync));
            PasswordError = "Couldn't verify the password. Try again.";
        }
    }

    /// <summary>Adds dropped or picked paths to the batch. After a finished or failed batch, the list is
    /// cleared first. Paths already in the batch are skipped. Folders are expanded into their files.</summary>
    public void AddPaths(IEnumerable<string> paths)
    {
        // Paths are accepted only when no batch is in flight or being prepared. A drop after Done
        // or Failed starts a new list.
        if (CurrentPhase is not (Phase.Ready or Phase.Done or Phase.Failed)) return;
        if (CurrentPhase != Phase.Ready) ResetForAnotherUpload();

        // Names already taken at the top level are seeded from the existing files, so new drops
        // get " (2)"-style suffixes instead of colliding.
        var usedNames = new HashSet<string>(Files.Select(TopLevelName));
        // Duplicate drops are detected case-insensitively. A folder is keyed by its own path, so
        // dropping it again is skipped.
        var seenPaths = new HashSet<string>(Files.Select(f => f.Folder?.Path ?? f.Path), StringComparer.OrdinalIgnoreCase);
        foreach (string path in paths)
        {
            // A path is marked seen even if it turns out to be unreadable or neither a file nor a
            // folder.
            if (!seenPaths.Add(path)) continue;
            try
            {
                if (Directory.Exists(path))
                {
                    AddFolder(path, usedNames);
                }
                else if (File.Exists(path))
                {
                    var info = new FileInfo(path);
                    Files.Add(new UploadFileItem
                    {
                        Path = path,
                        UploadFilename = UniqueTopLevelName(info.Name, false, usedNames),
                        Size = info.Length
                    });
                }
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"Skipping unreadable drop item {path}: {ex.Message}", nameof(AddPaths));
            }
        }

        RebuildRows();
        OnPropertyChanged(nameof(CanStartUpload));
    }

    /// <summary>Adds every file under <paramref name="folderPath"/> as an entry of one folder. The entries are
    /// ordered by their relative path. An empty folder adds nothing.</summary>
    private void AddFolder(string folderPath, HashSet<string> usedNames)
    {
        var options = new EnumerationOptions
        {
            RecurseSubdirectories = true,
            IgnoreInaccessible = true,
            AttributesToSkip = FileAttributes.None
        };
        // Relative paths use '/' and are sorted ordinally, so the entry order and upload names do
        // not depend on culture.
        List<(string File, string Relative)> entries = Directory.EnumerateFiles(folderPath, "*", options)
            .Select(file => (file, Path.GetRelativePath(folderPath, file).Replace('\\', '/')))
            .OrderBy(entry => entry.Item2, StringComparer.Ordinal)
            .ToList();
        // An empty folder takes no top-level name, because the return comes before
        // UniqueTopLevelName is called.
        if (entries.Count == 0) return;

        var folder = new UploadFolderRef(
            Guid.NewGuid().ToString(),
            UniqueTopLevelName(new DirectoryInfo(folderPath).Name, true, usedNames),
            folderPath);
        foreach ((string file, string relative) in entries)
        {
            Files.Add(new UploadFileItem
            {
                Path = file,
                UploadFilename = folder.Name + "/" + relative,
                Size = new FileInfo(file).Length,
                Folder = folder
            });
        }
    }

    /// <summary>Starts uploading the current selection.</summary>
    [RelayCommand]
    public void StartUpload()
    {
        if (!CanStartUpload) return;
        CurrentPhase = Phase.CreatingJob;
        _uploadCts = new CancellationTokenSource();
        // The batch is snapshotted, so later list changes don't affect the running upload. The
        // task isn't awaited because RunUploadAsync handles its own errors.
        _ = RunUploadAsync(Files.ToList(), _uploadCts.Token);
    }

    /// <summary>After a failure, resets every row to waiting and starts the batch again.</summary>
    [RelayCommand]
    public void RetryUpload()
    {
        if (CurrentPhase != Phase.Failed || Files.Count == 0) return;
        foreach (UploadFileItem item in Files)
        {
            item.Status = UploadRowState.Waiting;
            // Progress is reset to 0 with a total of 1, which avoids a zero total.
            item.RecordLatest(0, 1);
        }
        RefreshRows();
        ResetProgress();
        // The phase is set back to Ready first because StartUpload checks CanStartUpload.
        CurrentPhase = Phase.Ready;
        StartUpload();
    }

    [RelayCommand]
    public void CancelUpload()
    {
        // The source is dropped after cancelling, so a later cancel can't touch a new batch's
        // token.
        _uploadCts?.Cancel();
        _uploadCts = null;
        // Cancel the server-side job so the agent stops processing.
        if (IsBusy && _jobId is { } jobId) CancelJobInBackground(jobId);
        ResetForAnotherUpload();
    }

    private void CancelJobInBackground(Guid jobId)
    {
        // Flavor and password are captured on the calling thread before the background call.
        UploadLinkGraphQL.Flavor flavor = Flavor;
        string? password = _verifiedPassword;
        _ = Task.Run(async () =>
        {
            try
            {
                await _graphQL.CancelJobAsync(flavor, jobId, _linkId, password);
            }
            catch (Exception ex) { IxdalorLog.Warn(LogCategory, $"Cancel job failed: {ex.Message}", nameof(CancelJobInBackground)); }
        });
    }

    private async Task RunUploadAsync(IReadOnlyList<UploadFileItem> batch, CancellationToken ct)
    {
        try
        {
            UploadLinkGraphQL.CreatedJob job = await CreateJobAndAwaitEntriesAsync(batch, ct);
            // Creation itself isn't cancelled by the token once it has returned. A job made after
            // the user pressed cancel would otherwise be left running on the server.
            if (ct.IsCancellationRequested)
            {
                // Cancelled while the job was being created: cancel it on the server as well.
                CancelJobInBackground(job.Id);
                throw new OperationCanceledException(ct);
            }
            // _jobId is set only after the cancel check, so CancelUpload targets a job the batch
            // actually uses.
            _jobId = job.Id;

            Dictionary<string, UploadFileItem> byUploadFilename = batch.ToDictionary(f => f.UploadFilename);
            List<(UploadLinkGraphQL.JobEntry Ticket, UploadFileItem Item)> tasks = new();
            foreach (UploadLinkGraphQL.JobEntry item in job.Entries)
            {
                // Server entries are matched back by upload filename. This relies on
                // UploadFilename being unique in the batch, which UniqueTopLevelName and the
                // folder prefix provide. ToDictionary would already throw on a duplicate.
                if (!byUploadFilename.TryGetValue(item.SourcePath, out UploadFileItem? source))
                {
                    throw new InvalidOperationException($"The server returned an unexpected file entry ({item.SourcePath}).");
                }
                tasks.Add((item, source));
            }

            // The denominator covers the entries the server returned, not the whole selection. It
            // replaces the initial 1 that keeps the status line from dividing by zero.
            _uploadTotalBytes = tasks.Sum(t => t.Item2.Size);
            BytesSent = 0;
            BytesPerSecond = null;
            // New batch, new rate inputs.
            _throughput = new UploadThroughput(now: _now);
            StopRateStallWatch();
            CurrentPhase = Phase.Uploading;

            int failures = 0;
            using var slots = new SemaphoreSlim(MaxConcurrentUploads);
            var tasksToRun = tasks.Select(async task =>
            {
                // The semaphore lets at most 3 uploads run at once. The wait also observes the
                // token, so queued files never start after a cancel.
                await slots.WaitAsync(ct);
                try
                {
                    task.Item2.Status = UploadRowState.Uploading;
                    RefreshRow(task.Item2);
                    await _uploader.UploadAsync(task.Item1.TransferTicket, task.Item2.Path, (sent, total) =>
                    {
                        ReportProgress(task.Item2, sent, total);
                    }, ct);
                    task.Item2.Status = UploadRowState.Done;
                    RefreshRow(task.Item2);
                }
                catch (OperationCanceledException)
                {
                    throw;  // cancelled upload — not counted as a failure
                }
                catch (Exception) when (ct.IsCancellationRequested)
                {
                    throw new OperationCanceledException(ct);
                }
                catch (Exception ex)
                {
                    // Failures are counted with Interlocked because the lambdas can resume on
                    // different threads.
                    Interlocked.Increment(ref failures);
                    task.Item2.Status = UploadRowState.Failed;
                    RefreshRow(task.Item2);
                    IxdalorLog.Error(LogCategory, $"Upload failed for {task.Item2.UploadFilename}.", ex, nameof(RunUploadAsync));
                }
                finally
                {
                    slots.Release();
                }
            }).ToList();
            try
            {
                await Task.WhenAll(tasksToRun);
            }
            finally
            {
                // The rate watcher stops once the batch's last upload returns. On cancel,
                // ResetForAnotherUpload has already reset it.
                if (!ct.IsCancellationRequested)
                {
                    StopRateStallWatch();
                    BytesPerSecond = null;
                }
            }

            // A cancel during the batch has already reset the page; there is no outcome to set.
            ct.ThrowIfCancellationRequested();

            if (failures == 0)
            {
                OverallProgress = 1;
                // Empty files never report progress, so the final total is set directly rather
                // than derived from the rows.
                BytesSent = _uploadTotalBytes;  // every file is finalized, including 0-byte ones
                CurrentPhase = Phase.Done;
                _sentFileCount = tasks.Count;
                // Records only when signed out.
                RecordIfSignedOut();
            }
            else
            {
                // When every file failed, a generic connection message is shown. Otherwise the
                // count is given, for example "2 of 5 files failed to upload."
                FailureMessage = failures == tasks.Count ? "Upload failed. Check your connection and try again." : $"{failures} of {tasks.Count} files failed to upload.";
                CanRetry = true;
                CurrentPhase = Phase.Failed;
            }
        }
        catch (OperationCanceledException) when (ct.IsCancellationRequested)
        {
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Upload flow failed.", ex, nameof(RunUploadAsync));
            FailureMessage = ex.Message;
            CanRetry = true;
            CurrentPhase = Phase.Failed;
        }
    }

    /// <summary>Creates the job, then polls it until it has its entries or is refused. If the poll limit
    /// runs out first, the upload gives up.</summary>
    private async Task<UploadLinkGraphQL.CreatedJob> CreateJobAndAwaitEntriesAsync(
        IReadOnlyList<UploadFileItem> batch, CancellationToken ct)
    {
        var sources = batch.Select(f => new UploadLinkGraphQL.SourceEntry(f.UploadFilename, f.Size)).ToList();
        UploadLinkGraphQL.InitializingJob initializing = await _graphQL.CreateJobAsync(
            Flavor, _linkId, sources, _verifiedPassword, _localAgentId(), ct);

        // With a 1 s delay and 30 attempts, the job gets about 30 seconds to leave the
        // initializing state.
        for (int attempts = 0; attempts < InitializingPollLimit; attempts++)
        {
            ct.ThrowIfCancellationRequested();
            switch (initializing.State)
            {
                case UploadLinkGraphQL.InitializingState.Created created:
                    return created.Job;
                case UploadLinkGraphQL.InitializingState.Failed failed:
                    throw new InvalidOperationException(RefusalMessage(failed));
            }
            // Both the delay and the fetch take the token, so a cancel ends polling without
            // waiting out the interval.
            await Task.Delay(InitializingPollInterval, ct);
            initializing = await _graphQL.FetchInitializingJobAsync(Flavor, initializing.Id, ct);
        }

        throw new InvalidOperationException("The upload couldn't be prepared in time. Try again.");
    }

    /// <summary>Transfer-limit refusals get a fixed notice for the uploader. Every other refusal message
    /// is shown verbatim.</summary>
    private static string RefusalMessage(UploadLinkGraphQL.InitializingState.Failed failed)
    {
        if (failed.Reason == JobFailureReason.RelayTransferLimitExceeded)
            return "This upload is over the relay transfer allowance left this month for the link's owner. Try a smaller upload.";
        if (failed.IsTransferLimit)
            return "This link can't accept uploads right now because the owner has reached their plan limit. We've notified them.";
        return failed.Message;
    }

    private void ReportProgress(UploadFileItem fileItem, ulong bytesSent, ulong bytesTotal)
    {
        // Runs off the UI thread: record the latest byte count, then coalesce into one pending dispatch.
        fileItem.RecordLatest((long)bytesSent, Math.Max(1L, (long)bytesTotal));
        // Only the first report since the last UI apply queues a dispatch. Later reports just
        // overwrite the item's latest counts, so at most one ApplyLatestProgress is pending
        // however many uploads run at once.
        if (Interlocked.CompareExchange(ref _progressDispatchPending, 1, 0) != 0) return;
        _dispatcher.TryEnqueue(ApplyLatestProgress);
    }

    private void ApplyLatestProgress()
    {
        // The pending flag is cleared before the rows are read, so a report arriving during this
        // pass queues a fresh dispatch rather than being lost.
        Interlocked.Exchange(ref _progressDispatchPending, 0);
        // A queued dispatch can run after a cancel, completion or failure. Skipping it then keeps
        // a stale count from overwriting the reset or final values.
        if (CurrentPhase is not (Phase.CreatingJob or Phase.Uploading)) return;

        // Done rows count their whole size even when their final ticket (0-byte) reported nothing.
        long sent = 0;
        foreach (UploadFileItem item in Files)
        {
            if (item.Status == UploadRowState.Done) sent += item.Size;
            else
            {
                long latest = item.ReadLatest().BytesSent;
                // Sent bytes are capped at the item's size. Summed over all items, the total
                // therefore never exceeds _uploadTotalBytes.
                if (latest != 0) sent += Math.Min(latest, item.Size);
            }
        }

        // For example, 5,000 of 10,000 bytes gives 0.5. All 10,000 sent but not yet finalized
        // still shows 0.99, and only the success path sets 1. Max(1, …) guards a batch of only
        // empty files.
        OverallProgress = Math.Min(0.99, sent / (double)Math.Max(1L, _uploadTotalBytes));
        BytesSent = sent;

        // The rate is sampled at most once per sample interval.
        DateTimeOffset now = _now();
        // The throughput is fed at most once per 250 ms, so bursts of dispatches from three
        // concurrent uploads don't crowd its window with near-identical samples.
        if (_lastRateSampleAt is { } last && now - last < RateSampleInterval) return;
        _lastRateSampleAt = now;
        _throughput.Record(sent, now);
        BytesPerSecond = _throughput.BytesPerSecondAt(now);

        // The watcher is started once per run of samples. It clears itself when it ends, and the
        // next sample then starts a new one.
        if (_rateStallWatch is null)
            StartRateStallWatch();
    }

    /// <summary>When the shown rate would decay to 0 with no further samples. That is the newest sample's
    /// time, plus the full <see cref="UploadThroughput.Window"/>, plus one sample interval. Null when
    /// nothing has been sampled.</summary>
    private DateTimeOffset? RateStaleDeadline => _lastRateSampleAt is { } last
        ? last + _throughput.Window + RateSampleInterval
        : null;

    /// <summary>Starts one pending clock delay, which waits until <see cref="RateStaleDeadline"/> and
    /// then recomputes the rate.</summary>
    private void StartRateStallWatch()
    {
        var watch = new CancellationTokenSource();
        _rateStallWatch = watch;
        _ = WatchRateStallAsync(watch);
    }

    private async Task WatchRateStallAsync(CancellationTokenSource watch)
    {
        try
        {
            while (!watch.IsCancellationRequested)
            {
                // With no sample, there is nothing to decay, so the watcher exits.
                if (RateStaleDeadline is not { } deadline) return;
                DateTimeOffset now = _now();
                if (now < deadline)
                {
                    await Task.Delay(deadline - now, watch.Token);
                    // The loop rechecks after waking, because a newer sample may have pushed the
                    // deadline later in the meantime.
                    continue;
                }

                BytesPerSecond = _throughput.BytesPerSecondAt(now);
                return;
            }
        }
        catch (OperationCanceledException)
        {
            return;
        }
        finally
        {
            // The field is cleared only if it still holds this watcher, so a newer watcher started
            // after a stop isn't forgotten.
            if (ReferenceEquals(_rateStallWatch, watch)) _rateStallWatch = null;
        }
    }

    /// <summary>Cancels the live rate watcher, if any, and forgets the last sample time.</summary>
    private void StopRateStallWatch()
    {
        _rateStallWatch?.Cancel();
        _rateStallWatch = null;
        _lastRateSampleAt = null;
    }

    /// <summary>After a finished or failed batch, clears the list for another upload. The verified password
    /// is kept.</summary>
    public void StartNewBatch()
    {
        if (CurrentPhase is not (Phase.Done or Phase.Failed)) return;
        ResetForAnotherUpload();
    }

    private void ResetForAnotherUpload()
    {
        StopRateStallWatch();
        Files.Clear();
        Items.Clear();
        ResetProgress();
        CurrentPhase = Phase.Ready;
        OnPropertyChanged(nameof(TotalSizeBytes));
        OnPropertyChanged(nameof(CanStartUpload));
    }

    private void ResetProgress()
    {
        // Page-level batch state only; the rows stay.
        StopRateStallWatch();  // a former batch's rate stops the moment it's reset
        OverallProgress = 0;
        BytesSent = 0;
        BytesPerSecond = null;
        _jobId = null;
        FailureMessage = null;
        CanRetry = false;
    }

    /// <summary>Removes a file or folder row, with all its entries, before the batch starts.</summary>
    public void RemoveItem(UploadListItem item)
    {
        // Rows can be removed only while the batch hasn't started.
        if (CurrentPhase != Phase.Ready) return;

        foreach (UploadFileItem entry in Files.Where(
            f => item.IsFolder ? f.Folder?.Id == item.Id : f.Id == item.Id).ToList())
        {
            Files.Remove(entry);
        }

        RebuildRows();
        OnPropertyChanged(nameof(CanStartUpload));
    }

    /// <summary>A file's top-level name for uniqueness checks: its folder entry, else its own filename.</summary>
    private static string TopLevelName(UploadFileItem file) => file.Folder?.Name ?? file.UploadFilename;

    /// <summary>First free top-level name in the batch. That is <c>name</c> itself when free, otherwise
    /// "stem (n).ext", where a folder never has an extension.</summary>
    private static string UniqueTopLevelName(string name, bool isFolder, HashSet<string> used)
    {
        if (used.Add(name)) return name;
        string stem = isFolder ? name : Path.GetFileNameWithoutExtension(name);
        string extension = isFolder ? "" : Path.GetExtension(name);
        // The loop always ends, because the used set is finite. For example, "a.txt" taken gives
        // "a (2).txt", while a folder "docs" gives "docs (2)".
        for (int n = 2;; n++)
        {
            string candidate = $"{stem} ({n}){extension}";
            if (used.Add(candidate)) return candidate;
        }
    }

    private void RebuildRows()
    {
        Items.Clear();
        var folderRows = new Dictionary<string, UploadListItem>();
        foreach (UploadFileItem file in Files)
        {
            if (file.Folder is null)
            {
                Items.Add(UploadListItem.ForFile(file));
            }
            else if (!folderRows.ContainsKey(file.Folder.Id))
            {
                var row = UploadListItem.ForFolder(file.Folder);
                folderRows[file.Folder.Id] = row;
                Items.Add(row);
            }
        }
        RefreshRows();
        OnPropertyChanged(nameof(TotalSizeBytes));
    }

    private void RefreshRows()
    {
        foreach (UploadListItem item in Items) RefreshRow(item);
    }

    private void RefreshRow(UploadFileItem file)
    {
        string rowId = file.Folder?.Id ?? file.Id;
        if (Items.FirstOrDefault(row => row.Id == rowId) is { } row) RefreshRow(row);
    }

    private void RefreshRow(UploadListItem row)
    {
        List<UploadFileItem> entriesFor = row.IsFolder
            ? Files.Where(f => f.Folder?.Id == row.Id).ToList()
            : Files.Where(f => f.Id == row.Id).ToList();
        row.Apply(entriesFor);
    }
}

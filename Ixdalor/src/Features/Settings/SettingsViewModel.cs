/*
 * Backs a settings page by merging live helper state, the shared settings snapshot and the cache
 * health and relocation stores into bindable properties. Every source change is collapsed into one
 * all-properties notification, so computed getters never raise their own events. Each toggle goes
 * through RunSettingTask, which shows a pending value, awaits the client call, applies the
 * returned snapshot to the store and then clears the pending value. The cache and bandwidth
 * editors hold drafts that their Prepare methods fill from the snapshot. Detach must be called to
 * undo the four subscriptions made at construction.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;
using Ixdalor.Services;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading.Tasks;
using Velopack.Locators;
using Ixdalor.Core.Diagnostics;
using Ixdalor.Core.Logging;

namespace Ixdalor.Features.Settings;
// Reads from the shared CurrentSettingsStore and the HelperManager (mode / VFS status); toggles
// send an RPC and re-apply the helper's reply.

/// <summary>View model for the Settings page: an app-level snapshot plus toggles that send agent RPCs and apply the
/// settings the helper returns.</summary>
public sealed partial class SettingsViewModel : ObservableObject
{
    private const string LogCategory = "SettingsViewModel";

    /// <summary>Identifies a confirmed helper lifecycle action.</summary>
    public enum SystemAction { Restart, ShutDown }

    private readonly HelperManager _helper;

    public SettingsViewModel(HelperManager helper)
    {
        _helper = helper;
        // Forward UI slices from the real sources.
        _helper.PropertyChanged += OnHelperChanged;
        // Store, CacheHealth and CacheRelocation resolve through _helper on every access, so these
        // handlers attach to whichever instances the helper exposes at this moment.
        Store.PropertyChanged += OnStoreChanged;
        CacheHealth.PropertyChanged += OnStoreChanged;
        CacheRelocation.PropertyChanged += OnStoreChanged;
        // Both percentages start at 100 so the sliders read as unthrottled until
        // PrepareBandwidthEditor loads saved limits.
        BandwidthDownloadPercent = 100;
        BandwidthUploadPercent = 100;
    }

    /// <summary>
    /// Unhooks the four handlers added in the constructor; without it the helper and stores keep
    /// this view model alive and keep raising refreshes into it.
    /// </summary>
    public void Detach()
    {
        _helper.PropertyChanged -= OnHelperChanged;
        Store.PropertyChanged -= OnStoreChanged;
        CacheHealth.PropertyChanged -= OnStoreChanged;
        CacheRelocation.PropertyChanged -= OnStoreChanged;
    }

    /// <summary>
    /// Only these seven helper properties trigger a refresh. Any other helper change is ignored
    /// here.
    /// </summary>
    void OnHelperChanged(object? s, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(_helper.LastHealth) or nameof(_helper.Mode)
            or nameof(_helper.VfsStatus) or nameof(_helper.SpeedTest)
            or nameof(_helper.VfsMountFailure) or nameof(_helper.FirewallStatus)
            or nameof(_helper.ServiceAuthenticated))
        { NotifyChanged(); }
    }
    void OnStoreChanged(object? s, System.ComponentModel.PropertyChangedEventArgs e) => NotifyChanged();
    /// <summary>
    /// An empty property name means "all properties changed" under INotifyPropertyChanged, so
    /// bindings re-read every getter, including derived ones such as VfsStatusLabel.
    /// </summary>
    void NotifyChanged() => OnPropertyChanged(string.Empty);


    /// <summary>
    /// Both are read through the helper on each use rather than cached, so calls always reach the
    /// helper's current client and store.
    /// </summary>
    private HelperClient Client => _helper.Client;
    private CurrentSettingsStore Store => _helper.SettingsStore;

    // Last setting or system-action error, for the inline status line.
    public string? ToggleError { get; private set; }

    // Success notice for cleanup actions that do not otherwise change visible state.
    public string? BannerMessage { get; private set; }

    // -- Bandwidth detection (Mbps) from HelperManager.SpeedTest.

    private double DetectedDownloadMbps => _helper.SpeedTest?.DownloadMbps ?? 0;
    /// <summary>
    /// With no speed test result, both directions read 0, which FormatDetectedSpeed shows as
    /// "Unknown".
    /// </summary>
    private double DetectedUploadMbps => _helper.SpeedTest?.UploadMbps ?? 0;
    public bool SpeedTestIsCalculating => _helper.SpeedTest?.IsCalculating ?? false;

    public string DetectedDownloadText => FormatDetectedSpeed(DetectedDownloadMbps);
    public string DetectedUploadText => FormatDetectedSpeed(DetectedUploadMbps);

    /// <summary>
    /// A running test takes priority over any stale value. Math.Round uses banker's rounding, so
    /// 94.6 gives "95 Mbps", 94.5 gives "94 Mbps", and 0 or less gives "Unknown".
    /// </summary>
    private string FormatDetectedSpeed(double mbps)
    {
        if (SpeedTestIsCalculating) return "Calculating…";
        if (mbps <= 0) return "Unknown";
        return $"{(int)Math.Round(mbps)} Mbps";
    }

    // -- Bandwidth draft state, filled by PrepareBandwidthEditor from the current snapshot.

    public double BandwidthDownloadPercent { get; private set; } = 100;
    public double BandwidthUploadPercent { get; private set; } = 100;
    public bool BandwidthDownloadFixedEnabled { get; private set; }
    public bool BandwidthUploadFixedEnabled { get; private set; }
    public double? BandwidthDownloadFixedMbps { get; private set; }
    public double? BandwidthUploadFixedMbps { get; private set; }

    // -- Cache draft state, filled by PrepareCacheEditor from the current snapshot.

    public string CacheSizeDraft { get; private set; } = "10";
    public string CachePathDraft { get; private set; } = "";
    /// <summary>
    /// The toolkit generates this property with its own change notification, separate from
    /// NotifyChanged.
    /// </summary>
    [ObservableProperty]
    public partial bool IsRetryingCacheLocation { get; private set; }
    /// <summary>
    /// Nothing from the retry call is applied to Store here. The busy flag is cleared only by the
    /// latest retry, because RunSettingTask skips finish for superseded generations.
    /// </summary>
    public void RetryCacheLocation()
    {
        DegradedCacheCoordinator.RecordAction("retry");
        RunSettingTask("vfs_cache_health_retry", start: () => IsRetryingCacheLocation = true, async () => await Client.ReviewVfsCacheHealthAsync(), finish: () => IsRetryingCacheLocation = false);
    }
    /// <summary>
    /// These two flags feed DisableCacheSave and CacheSaveButtonTitle. They are reset by the
    /// editor's Prepare, draft-edit and reset methods.
    /// </summary>
    public bool IsSavingCacheChanges { get; private set; }
    public bool HasSavedCacheChanges { get; private set; }

    // Latest accepted settings snapshot (mirrors Apply on each reply).
    private CurrentSettings? Current => Store.Current;

    // -- Agent settings (from CurrentSettings), falling back to local per-user prefs

    private bool? _pendingKeepAwake;
    private bool? _pendingStartAutomatically;
    private bool? _pendingAutoUpdate;
    private bool? _pendingVfsEnabled;

    /// <summary>
    /// The fallback order is pending value, then snapshot, then local preference. Before the store
    /// loads, KeepAwake shows the local preference. AutoUpdate has no local preference and falls
    /// back to false, and BetaEnabled is only ever local.
    /// </summary>
    public bool KeepAwake => _pendingKeepAwake ?? Current?.KeepAwake ?? UserPreferences.KeepAwake;
    public bool StartAutomatically => _pendingStartAutomatically ?? Current?.AutoLaunch ?? UserPreferences.StartAutomatically;
    public bool AutoUpdate => _pendingAutoUpdate ?? Current?.AutoUpdate ?? false;
    public bool BetaEnabled => UserPreferences.BetaEnabled;

    /// <summary>
    /// ProxyLayout holds Mirrored until LoadProxyLayoutAsync reads the helper's value.
    /// </summary>
    public Entity.Agent.V1.ProxyVfsLayout ProxyLayout { get; private set; } = Entity.Agent.V1.ProxyVfsLayout.Mirrored;
    public bool VfsEnabled => _pendingVfsEnabled ?? Current?.VfsEnabled ?? false;
    /// <summary>
    /// Without a pending value, any status other than NeedsSetup counts as enabled, including
    /// Unspecified. FirewallToggleEnabled turns the toggle off in that Unspecified case.
    /// </summary>
    public bool FirewallEnabled => _pendingFirewallEnabled ?? (_helper.FirewallStatus != FirewallStatus.NeedsSetup);
    public bool FirewallToggleEnabled => _helper.FirewallStatus != FirewallStatus.Unspecified;
    public bool SettingsReady => _helper.SettingsStore.HasLoaded;
    /// <summary>
    /// Any status value not listed here reads as "Off".
    /// </summary>
    public string VfsStatusLabel => _helper.VfsStatus switch
    {
        VfsStatus.Connecting => "Connecting",
        VfsStatus.Mounting => "Mounting",
        VfsStatus.Running => "On",
        VfsStatus.Unmounting => "Unmounting",
        VfsStatus.Disconnecting => "Disconnecting",
        VfsStatus.Error => "Failed",
        _ => "Off",
    };
    public string VfsMountRoot => Ixdalor.Core.Models.ComputerResolver.MountRoot(Current);

    /// <summary>Drive letters offered for mounting: D through Z, omitting letters Windows already
    /// reserves or holds, while always keeping the current pick.</summary>
    public IReadOnlyList<string> MountDriveChoices()
    {
        // For example, if E is reserved but is the current pick, "E:" stays in its alphabetical
        // slot. A current value outside D–Z, such as "C:" or a folder path, is put first so the
        // picker can still show it.
        var current = VfsMountDrive;
        var reserved = DriveInventory.ReservedLetters();
        var choices = new List<string>();
        for (char letter = 'D'; letter <= 'Z'; letter++)
        {
            var drive = $"{letter}:";
            // This is an ordinal comparison, which lines up because VfsMountDrive upper-cases
            // drive roots: a stored "z:\" compares as "Z:".
            if (!reserved.Contains(letter) || drive == current) choices.Add(drive);
        }
        if (!choices.Contains(current)) choices.Insert(0, current);
        return choices;
    }

    /// <summary>Reason for the current pick failing to mount, phrased like the VFS error panel.
    /// Shown when idle too, so a dead reservation is diagnosable without attempting a mount first.</summary>
    public string? MountDriveNotice
    {
        get
        {
            // A busy mount point in the error state takes priority. Otherwise the notice is null
            // while the drive is mounted or when the mountpoint is not in "X:" form; in the
            // remaining cases, ConflictMessage decides from whatever holds the letter.
            var drive = VfsMountDrive;
            if (_helper.VfsStatus == VfsStatus.Error &&
                _helper.VfsMountFailure == global::Entity.Agent.V1.VfsMountFailureCode.MountPointBusy)
            { return Ixdalor.Core.Models.VfsMountFailureNotice.For(_helper.VfsMountFailure, drive).Message; }

            if (_helper.VfsStatus == VfsStatus.Running || drive.Length != 2 || drive[1] != ':') return null;
            var holder = DriveInventory.Holder(drive[0]);
            return Ixdalor.Connect.DriveLetterInventory.ConflictMessage(drive, holder);
        }
    }

    /// <summary>The configured mountpoint as a drive letter ("Z:"), the form the picker offers.</summary>
    public string VfsMountDrive
    {
        get
        {
            // A trailing separator is dropped first, so "z:\" becomes "Z:". A folder root such as
            // "D:\Media\" becomes "D:\Media", with its case kept.
            var root = VfsMountRoot.TrimEnd('\\', '/');
            return root.Length == 2 && root[1] == ':' ? root.ToUpperInvariant() : root;
        }
    }

    private bool? _pendingRunInBackground;
    private bool? _pendingFirewallEnabled;
    private bool? _pendingServiceAuthenticated;

    /// <summary>
    /// ?? binds looser than ==, so this reads as the pending value, or else whether Mode is
    /// Background.
    /// </summary>
    public bool RunInBackground => _pendingRunInBackground ?? _helper.Mode == HelperMode.Background;
    public bool RunInBackgroundEnabled => !_helper.IsDevelopment;
    public bool ServiceAuthenticated => _pendingServiceAuthenticated ?? _helper.ServiceAuthenticated;
    /// <summary>
    /// Because RunInBackground includes the pending value, the service-auth row appears or
    /// disappears as soon as the toggle flips.
    /// </summary>
    public bool ServiceAuthVisible => RunInBackground && RunInBackgroundEnabled;

    private bool? _pendingCacheEnabled;
    /// <summary>
    /// The cache-enabled switch uses the same pending, snapshot, local-preference fallback as
    /// KeepAwake.
    /// </summary>
    public bool CacheEnabled => _pendingCacheEnabled ?? Current?.VfsCacheEnabled ?? UserPreferences.CacheEnabled;

    /// <summary>Saved size cap in whole gigabytes, as the helper stores it.</summary>
    public uint CacheSizeGb => Current?.VfsCacheSizeGb ?? 0;

    public string CachePath => Current?.VfsCachePath ?? "";      // "" => default location
    /// <summary>
    /// The label follows the draft, not the saved path, so it changes while editing.
    /// </summary>
    public string CachePathDisplayText => string.IsNullOrWhiteSpace(CachePathDraft)
        ? "Auto Generated (Default)"
        : CachePathDraft;

    /// <summary>
    /// Empty or unparseable drafts fall back to 10. A digit run too long for int, such as
    /// "99999999999", also yields 10, while "0" is raised to 1.
    /// </summary>
    public uint CacheDraftSizeGb
    {
        get
        {
            var parsed = int.TryParse(CacheSizeDraft, out var value) ? value : 10;
            return (uint)Math.Max(parsed, 1);
        }
    }

    /// <summary>
    /// Both sides are clamped and trimmed: with no snapshot (saved size 0), a draft of "1" is not
    /// dirty, and "D:\Cache " matches a saved "D:\Cache".
    /// </summary>
    public bool CacheIsDirty
    {
        get
        {
            var draftPath = CachePathDraft.Trim();
            var currentPath = CachePath.Trim();
            return CacheDraftSizeGb != Math.Max(CacheSizeGb, 1) || draftPath != currentPath;
        }
    }
    /// <summary>
    /// An empty draft never shows the error, even though CacheDraftSizeGb would read it as 10.
    /// </summary>
    public bool ShowCacheMinSizeError => !string.IsNullOrEmpty(CacheSizeDraft) && CacheDraftSizeGb < Ixdalor.Core.Models.CacheLimitValidation.MinimumGigabytes;
    public bool DisableCacheSave => IsSavingCacheChanges || !CacheIsDirty || ShowCacheMinSizeError;
    /// <summary>
    /// "10" is the default size, shared with the initial draft and the parse fallback in
    /// CacheDraftSizeGb.
    /// </summary>
    public bool DisableCacheSizeReset => IsSavingCacheChanges || CacheSizeDraft == "10";
    public bool DisableCacheLocationReset =>
        IsSavingCacheChanges || string.IsNullOrWhiteSpace(CachePathDraft);
    /// <summary>
    /// "Changes Saved" persists only until the draft diverges from the snapshot or an edit clears
    /// HasSavedCacheChanges.
    /// </summary>
    public string CacheSaveButtonTitle => IsSavingCacheChanges
        ? "Saving Changes..."
        : (HasSavedCacheChanges && !CacheIsDirty ? "Changes Saved" : "Save Changes");

    public VfsStorageUsageStore StorageUsage => _helper.StorageUsageStore;
    public VfsCacheRelocationStore CacheRelocation => _helper.CacheRelocationStore;
    public VfsCacheHealthStore CacheHealth => _helper.CacheHealthStore;
    /// <summary>
    /// A new validator is built on every read from the current draft and volume figures. Unknown
    /// free or total bytes pass through as null instead of being converted to gigabytes.
    /// </summary>
    public Ixdalor.Core.Models.CacheLimitValidation CacheLimitValidation => new(
        CacheSizeDraft, CacheHealth.VolumeName,
        CacheHealth.VolumeFreeBytes is { } free ? Ixdalor.Core.Models.StorageSize.Gigabytes(free) : null,
        CacheHealth.VolumeTotalBytes is { } total ? Ixdalor.Core.Models.StorageSize.Gigabytes(total) : null);

    /// <summary>The persisted cap, used as a fallback when the draft cannot be committed.</summary>
    public uint CommittedCacheSizeGb => Math.Max(CacheSizeGb, 1);

    public Task RefreshStorageUsageAsync() => _helper.RefreshStorageUsageAsync();

    /// <summary>Applies the draft size, only when the gauge judges it safe.</summary>
    public void CommitCacheSizeDraft()
    {
        // A draft the gauge rejects never commits: no failed RPC, no silently clamped rewrite.
        if (CacheLimitValidation.CommittableGigabytes is not { } committed)
        { CacheSizeDraft = CommittedCacheSizeGb.ToString(); return; }
        var target = (uint)committed;
        // If the committable value already equals the saved cap, no call is sent.
        if (target == CommittedCacheSizeGb) return;
        RunSettingTask("vfs_cache_size_gb",
            start: () => { },
            async () => { Store.Apply(await Client.SetVfsCacheSizeGbAsync(target)); },
            finish: () => { });
    }

    /// <summary>The degraded-cache moves that <see cref="ChooseCacheLocation"/> stages for confirmation.</summary>
    public DegradedCacheCoordinator DegradedCache => _helper.DegradedCache;

    /// <summary>
    /// With a healthy cache, the path is drafted and sent at once, and the returned task completes
    /// without waiting for the reply. With a degraded cache, the move goes to the coordinator and
    /// the draft is left unchanged.
    /// </summary>
    public Task ChooseCacheLocation(string path)
    {
        if (!CacheHealth.IsDegraded)
        {
            SetCachePathDraft(path);
            RunSettingTask("vfs_cache_path",
                start: () => { },
                async () => { Store.Apply(await Client.SetVfsCachePathAsync(path.Trim())); },
                finish: () => { });
            return Task.CompletedTask;
        }

        return _helper.DegradedCache.ProposeMoveAsync(path);
    }

    // Footer version. Prefers the Velopack install version; otherwise falls back to the package manifest,
    // then the assembly version.
    public string VersionText
    {
        // Sources are tried in order: the Velopack installed version, the package identity
        // version, then the assembly version, and finally "Unknown" when the assembly carries
        // none. Package.Current throws when the app runs without package identity, and the bare
        // catch turns that into the assembly fallback.
        get
        {
            try
            {
                if (VelopackLocator.IsCurrentSet && VelopackLocator.Current?.CurrentlyInstalledVersion?.ToString() is { } v)
                    return v;
            }
            catch (Exception ex) { IxdalorLog.Warn(LogCategory, "Velopack version lookup failed: " + ex.Message); }
            try
            {
                var pv = Windows.ApplicationModel.Package.Current.Id.Version;
                return $"{pv.Major}.{pv.Minor}.{pv.Build}.{pv.Revision}";
            }
            catch { return typeof(SettingsViewModel).Assembly.GetName().Version?.ToString() ?? "Unknown"; }
        }
    }

    /// <summary>
    /// Any action other than Restart gets the shut-down wording here and in the two methods below.
    /// </summary>
    public string SystemActionTitle(SystemAction action) => action switch
    {
        SystemAction.Restart => "Restart?",
        _ => "Shut down?",
    };
    public string SystemActionMessage(SystemAction action) => action switch
    {
        SystemAction.Restart => "This restarts the helper service.",
        _ => "This shuts down the helper service.",
    };
    public string SystemActionConfirm(SystemAction action) => action switch
    {
        SystemAction.Restart => "Restart",
        _ => "Shut down",
    };

    /// <summary>Lets a later toggle invalidate an older reply that arrives after it, so a quick change never settles on
    /// the older (possibly different) value.</summary>
    private readonly Dictionary<string, int> _settingGenerations = [];
    /// <summary>
    /// This is async void, so callers cannot await it and every failure must be handled inside. For
    /// example, if keep-awake is set on (generation 1) and then off (generation 2) before the first
    /// reply, the first reply still runs Store.Apply but skips finish, so the pending "off" keeps
    /// showing until generation 2 settles.
    /// </summary>
    private async void RunSettingTask(string key, Action start, Func<Task> body, Action finish)
    {
        var generation = _settingGenerations.TryGetValue(key, out var g) ? g + 1 : 1;
        _settingGenerations[key] = generation;
        // Any new task clears the shared error line, even one started under a different key.
        ToggleError = null;
        start();
        NotifyChanged();
        try { await body(); }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Setting update failed (key=" + key + ").", ex);
            // ignore the error if a newer toggle started since this one
            if (_settingGenerations.TryGetValue(key, out var current) && current == generation)
                ToggleError = ex.Message;
        }
        finally
        {
            // A superseded call skips finish so it cannot clear the pending value or busy flag
            // that a newer call with the same key set. The refresh still runs either way.
            if (_settingGenerations.TryGetValue(key, out var c) && c == generation) finish();
            NotifyChanged();
        }
    }

    /// <summary>Reads the advisory default behind the layout picker. A failed read is only logged.</summary>
    public async Task LoadProxyLayoutAsync()
    {
        try
        {
            ProxyLayout = await Client.GetDefaultProxyLayoutAsync();
            NotifyChanged();
        }
        catch (Exception error)
        {
            IxdalorLog.Error(LogCategory, "Reading the default optimized-media layout failed.", error);
        }
    }

    /// <summary>Persists the advisory default optimized-media layout on the serving computer.</summary>
    public void SetProxyLayout(Entity.Agent.V1.ProxyVfsLayout layout)
    {
        // ProxyLayout is set in start, before the call, and nothing restores it if the call fails;
        // the failure shows only through ToggleError.
        if (layout == ProxyLayout) return;
        RunSettingTask("proxy_layout", start: () => ProxyLayout = layout,
            () => Client.SetDefaultProxyLayoutAsync(layout),
            finish: () => { });
    }

    /// <summary>
    /// The local preference is written only after the reply is applied. On failure it stays as it
    /// was, and clearing the pending value lets the display fall back to the snapshot.
    /// </summary>
    public void SetKeepAwake(bool value) => RunSettingTask("keep_awake",
        start: () => _pendingKeepAwake = value,
        async () => { Store.Apply(await Client.SetKeepAwakeAsync(value)); UserPreferences.KeepAwake = value; },
        finish: () => _pendingKeepAwake = null);

    /// <summary>
    /// The firewall reply is never applied to Store. Once the pending value clears, the shown state
    /// comes from the helper's FirewallStatus, and an Error outcome is thrown so RunSettingTask
    /// reports it.
    /// </summary>
    public void SetFirewallEnabled(bool value) => RunSettingTask("firewall",
        start: () => _pendingFirewallEnabled = value,
        async () =>
        {
            var response = await Client.SetFirewallEnabledAsync(value);
            if (response.Outcome == ApplyFirewallRulesOutcome.Error)
                throw new InvalidOperationException(
                    string.IsNullOrEmpty(response.Error) ? "Failed to update firewall rules." : response.Error);
        },
        finish: () => _pendingFirewallEnabled = null);

    /// <summary>
    /// Follows the same order as SetKeepAwake: apply the reply, then mirror the value into the
    /// local preference.
    /// </summary>
    public void SetStartAutomatically(bool value) => RunSettingTask("auto_launch",
        start: () => _pendingStartAutomatically = value,
        async () => { Store.Apply(await Client.SetAutoLaunchAsync(value)); UserPreferences.StartAutomatically = value; },
        finish: () => _pendingStartAutomatically = null);

    // Persisted with the helper's other settings.
    public void SetAutoUpdate(bool value) => RunSettingTask("auto_update",
        start: () => _pendingAutoUpdate = value,
        async () => Store.Apply(await Client.SetAutoUpdateAsync(value)),
        finish: () => _pendingAutoUpdate = null);

    /// <summary>
    /// This runs locally with no helper call and no generation tracking, so it cannot set
    /// ToggleError.
    /// </summary>
    public void SetBetaEnabled(bool value)
    {
        UserPreferences.BetaEnabled = value;
        App.Updates.SetBetaChannel(value);
        NotifyChanged();
    }

    /// <summary>
    /// Only the snapshot is updated. The mount progress shown in VfsStatusLabel comes separately
    /// from the helper's VfsStatus.
    /// </summary>
    public void SetVfsEnabled(bool value) => RunSettingTask("vfs_enabled",
        start: () => _pendingVfsEnabled = value,
        async () => Store.Apply(await Client.SetVfsEnabledAsync(value)),
        finish: () => _pendingVfsEnabled = null);

    /// <summary>Changes the mountpoint drive.</summary>
    public void SetVfsMountDrive(string drive)
    {
        // The comparison ignores case, so choosing "z:" while "Z:" is configured sends nothing.
        if (string.Equals(drive, VfsMountDrive, StringComparison.OrdinalIgnoreCase)) return;
        RunSettingTask("vfs_mount_path", start: () => { },
            async () => Store.Apply(await Client.SetVfsMountPathAsync(drive)), finish: () => { });
    }

    /// <summary>
    /// In development mode the toggle is disabled and this returns without a call. The new mode
    /// arrives through the helper's Mode property rather than a Store.Apply.
    /// </summary>
    public void SetRunInBackground(bool value)
    {
        if (_helper.IsDevelopment) return;
        var target = value ? HelperMode.Background : HelperMode.AppManaged;
        RunSettingTask("helper_mode",
            start: () => _pendingRunInBackground = value,
            body: () => _helper.SetModeAsync(target),
            finish: () => _pendingRunInBackground = null);
    }

    /// <summary>
    /// No snapshot is applied. Once the pending value clears, the shown state comes from the
    /// helper's ServiceAuthenticated.
    /// </summary>
    public void SetServiceAuthenticated(bool value) => RunSettingTask("service_auth",
        start: () => _pendingServiceAuthenticated = value,
        async () => await _helper.SetServiceAuthorizedAsync(value),
        finish: () => _pendingServiceAuthenticated = null);

    /// <summary>
    /// Follows the same pattern as SetKeepAwake, mirroring into the local cache preference only
    /// after a successful reply.
    /// </summary>
    public void SetCacheEnabled(bool value) => RunSettingTask("vfs_cache_enabled",
        start: () => _pendingCacheEnabled = value,
        async () => { Store.Apply(await Client.SetVfsCacheEnabledAsync(value)); UserPreferences.CacheEnabled = value; },
        finish: () => _pendingCacheEnabled = null);

    // -- Cache edit form (vfs_cache_size_gb / vfs_cache_path)

    public void PrepareCacheEditor()
    {
        // Drafts start from saved values, with the size clamped to 1 and formatted with the
        // invariant culture so no group separators appear.
        CachePathDraft = CachePath;
        CacheSizeDraft = Math.Max(CacheSizeGb, 1)
            .ToString(System.Globalization.CultureInfo.InvariantCulture);
        IsSavingCacheChanges = false;
        HasSavedCacheChanges = false;
        NotifyChanged();
    }

    public void SetCacheSizeDraft(string value)
    {
        // Only digit characters survive: "12 GB" becomes "12" and "-5" becomes "5". A non-ASCII
        // digit passes char.IsDigit but fails int.TryParse, so the size then reads as 10.
        CacheSizeDraft = new string(value.Where(char.IsDigit).ToArray());
        HasSavedCacheChanges = false;
        NotifyChanged();
    }

    public void SetCachePathDraft(string value)
    {
        CachePathDraft = value;
        HasSavedCacheChanges = false;
        NotifyChanged();
    }
    public void ResetCacheSizeDraftToDefault()
    {
        // The guards mirror the reset buttons' disabled state, so a call that the UI would block
        // does nothing.
        if (DisableCacheSizeReset) return;
        CacheSizeDraft = "10";
        HasSavedCacheChanges = false;
        NotifyChanged();
    }

    public void ResetCacheLocationDraftToDefault()
    {
        if (DisableCacheLocationReset) return;
        CachePathDraft = "";
        HasSavedCacheChanges = false;
        NotifyChanged();
    }

    /// <summary>
    /// The size and path are captured before the call. The size is sent first, and if it fails the
    /// path is never sent. HasSavedCacheChanges turns true only after both calls succeed.
    /// </summary>
    public void SaveCacheChanges()
    {
        if (DisableCacheSave) return;
        var targetSize = CacheDraftSizeGb;
        var targetPath = CachePathDraft.Trim();
        var currentPath = CachePath.Trim();
        var resetToDefault = targetPath.Length == 0 && currentPath.Length > 0;
        RunSettingTask("cache_form_save",
            start: () => { IsSavingCacheChanges = true; HasSavedCacheChanges = false; },
            async () =>
            {
                // CacheSizeGb is read when the body runs, so a snapshot applied after the draft
                // was captured changes whether the size call is sent.
                if (targetSize != Math.Max(CacheSizeGb, 1))
                    Store.Apply(await Client.SetVfsCacheSizeGbAsync(targetSize));
                if (targetPath != currentPath || resetToDefault)
                    Store.Apply(await Client.SetVfsCachePathAsync(targetPath));
                HasSavedCacheChanges = true;
            },
            finish: () => IsSavingCacheChanges = false);
    }

    /// <summary>
    /// This bypasses RunSettingTask, so there is no generation check and the previous ToggleError
    /// is not cleared first. A failure leaves any earlier banner in place.
    /// </summary>
    public async void ClearCache()
    {
        try { await Client.ClearVfsCacheAsync(); BannerMessage = "Cached data reset. Reconnecting the Ixdalor volume…"; }
        catch (Exception ex) { IxdalorLog.Error(LogCategory, "ClearCache failed.", ex); ToggleError = ex.Message; }
        NotifyChanged();
    }

    /// <summary>
    /// Behaves like ClearCache: success sets the banner, and failure sets ToggleError and logs.
    /// </summary>
    public async void ResetPinnedFiles()
    {
        try { await Client.ClearVfsPinnedFilesAsync(); BannerMessage = "Pinned files reset."; }
        catch (Exception ex) { IxdalorLog.Error(LogCategory, "ResetPinnedFiles failed.", ex); ToggleError = ex.Message; }
        NotifyChanged();
    }

    // -- Transfer bandwidth editor

    public void PrepareBandwidthEditor()
    {
        // Stored fractions become percents, so 0.25 shows as 25, and 0 or less shows as 100. A
        // fixed limit of 0 becomes null. Without a snapshot, the drafts keep their previous
        // values.
        var limits = Current?.TransferLimits;
        if (limits is not null)
        {
            BandwidthDownloadPercent = limits.DownloadLimit.PercentageLimit > 0
                ? limits.DownloadLimit.PercentageLimit * 100
                : 100;
            BandwidthUploadPercent = limits.UploadLimit.PercentageLimit > 0
                ? limits.UploadLimit.PercentageLimit * 100
                : 100;
            BandwidthDownloadFixedEnabled = limits.DownloadLimit.UseFixedLimit;
            BandwidthUploadFixedEnabled = limits.UploadLimit.UseFixedLimit;
            BandwidthDownloadFixedMbps = limits.DownloadLimit.FixedMegabitLimit > 0
                ? limits.DownloadLimit.FixedMegabitLimit
                : null;
            BandwidthUploadFixedMbps = limits.UploadLimit.FixedMegabitLimit > 0
                ? limits.UploadLimit.FixedMegabitLimit
                : null;
        }
        NotifyChanged();
    }

    /// <summary>
    /// Subscribers receive a fixed message; the exception's details are dropped.
    /// </summary>
    public event Action<string>? SpeedRefreshFailed;

    public async void RefreshDetectedSpeed()
    {
        try { await _helper.RefreshSpeedTestAsync(); }
        catch (Exception)
        {
            SpeedRefreshFailed?.Invoke("Couldn't measure network speed");
        }
    }

    /// <summary>
    /// Each setter sends the full limits immediately, so dragging a slider issues one call per
    /// change under the same key, and only the latest call reports errors.
    /// </summary>
    public void SetDownloadBandwidthPercent(double value) { BandwidthDownloadPercent = Math.Clamp(value, 0, 100); ApplyTransferLimits(); }
    public void SetUploadBandwidthPercent(double value) { BandwidthUploadPercent = Math.Clamp(value, 0, 100); ApplyTransferLimits(); }
    public void SetDownloadFixedLimitEnabled(bool enabled) { BandwidthDownloadFixedEnabled = enabled; ApplyTransferLimits(); }
    public void SetUploadFixedLimitEnabled(bool enabled) { BandwidthUploadFixedEnabled = enabled; ApplyTransferLimits(); }
    public void SetDownloadFixedLimitMbps(double? value) { BandwidthDownloadFixedMbps = value; ApplyTransferLimits(); }
    public void SetUploadFixedLimitMbps(double? value) { BandwidthUploadFixedMbps = value; ApplyTransferLimits(); }

    /// <summary>
    /// Both limits are always sent as enabled. With a fixed limit on, the percentage is sent as
    /// 1.0, a missing Mbps value becomes 100, and a negative one becomes 0. For example, a 40%
    /// download draft with the fixed limit off sends 0.4 and 100.
    /// </summary>
    private void ApplyTransferLimits()
    {
        var download = new BandwidthLimit
        {
            Enabled = true,
            UseFixedLimit = BandwidthDownloadFixedEnabled,
            PercentageLimit = BandwidthDownloadFixedEnabled ? 1.0 : BandwidthDownloadPercent / 100.0,
            FixedMegabitLimit = Math.Max(BandwidthDownloadFixedMbps ?? 100.0, 0),
        };
        var upload = new BandwidthLimit
        {
            Enabled = true,
            UseFixedLimit = BandwidthUploadFixedEnabled,
            PercentageLimit = BandwidthUploadFixedEnabled ? 1.0 : BandwidthUploadPercent / 100.0,
            FixedMegabitLimit = Math.Max(BandwidthUploadFixedMbps ?? 100.0, 0),
        };
        var limits = new TransferBandwidthLimits
        {
            DownloadLimit = download,
            UploadLimit = upload,
        };
        RunSettingTask("transfer_limits",
            start: () => { },
            async () => Store.Apply(await Client.SetTransferLimitsAsync(limits)),
            finish: () => { });
    }

    // -- Logs / actions

    public void OpenLogsFolder()
    {
        // A failure here sets ToggleError directly, without the generation check used by setting
        // calls.
        try { SupportDiagnostics.OpenLogsFolder(); }
        catch (Exception ex) { IxdalorLog.Error(LogCategory, "OpenLogsFolder failed.", ex); ToggleError = ex.Message; NotifyChanged(); }
    }

    /// <summary>
    /// Restart and shut-down are not tracked by generation. An action outside the two cases does
    /// nothing but still triggers a refresh.
    /// </summary>
    public async void RunSystemAction(SystemAction action)
    {
        IxdalorLog.Info(LogCategory, $"runSystemAction {action}");
        try
        {
            switch (action)
            {
                case SystemAction.Restart:
                    await _helper.RestartHelperAsync();
                    BannerMessage = "Helper restarted.";
                    break;
                case SystemAction.ShutDown:
                    await _helper.ShutDownHelperAsync();
                    BannerMessage = "Helper shut down.";
                    break;
            }
        }
        catch (Exception ex) { IxdalorLog.Error(LogCategory, $"runSystemAction {action} failed.", ex); ToggleError = ex.Message; }
        NotifyChanged();
    }

    /// <summary>Clears the inline setting or system-action error.</summary>
    public void DismissToggleError() { ToggleError = null; NotifyChanged(); }
    /// <summary>
    /// Clears only the success notice; any error line stays visible.
    /// </summary>
    public void DismissBannerMessage() { BannerMessage = null; NotifyChanged(); }
}

using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;
using Velopack;

namespace Ixdalor.Services;

/// <summary>
/// Self-update via Velopack against the configured release feed. Every method
/// is null-safe: when the app isn't Velopack-installed (dev run) or [UpdateFeedUrl] is
/// unresolved (dev), manager creation fails, the manager stays null, and every update
/// action no-ops — nothing crashes.
/// </summary>
public sealed class UpdateService : ObservableObject
{
    private const string LogCategory = "UpdateService";

    /// <summary>
    /// Whether this build has a beta channel at all. Beta exists in production only: dev
    /// and nightly builds are already ahead of stable, so a beta channel would duplicate
    /// them.
    /// </summary>
    public static bool BetaChannelAvailable =>
        BuildConfig.Env == "prod";

    /// <summary>Beta exists and the user is opted in: surface the beta features.</summary>
    public static bool BetaFeaturesAvailable =>
        BetaChannelAvailable && UserPreferences.BetaEnabled;

    /// <summary>
    /// An empty or missing build channel means "stable", so a build with no channel configured
    /// still resolves to a feed subfolder.
    /// </summary>
    private static string DefaultChannel =>
        string.IsNullOrEmpty(BuildConfig.UpdateChannel) ? "stable" : BuildConfig.UpdateChannel;

    /// <summary>
    /// The gauge reads 1 only when beta both exists in this build and is chosen; an opt-in stored
    /// in a non-prod build reports 0.
    /// </summary>
    private static void RecordBetaChannel(bool enabled)
    {
        Metric.Gauge(
            "langohr.update.beta_channel",
            BetaChannelAvailable && enabled ? 1 : 0);
    }

    /// <summary>
    /// The channel the user receives — the single answer point the fallback refers to.
    /// </summary>
    private static string EffectiveChannel => BetaFeaturesAvailable ? "beta" : DefaultChannel;

    /// <summary>
    /// Null when no feed URL is configured, which CreateManager relies on never being reached in
    /// that case.
    /// </summary>
    private readonly string _feedBase;
    private UpdateManager? _manager;

    /// <summary>
    /// The stable-channel manager kept as the beta fallback: a beta install whose channel
    /// can no longer see the beta feed receives stable again. Null when it already is
    /// stable, or when the stable feed is unreachable.
    /// </summary>
    private UpdateManager? _stableManager;
    /// <summary>
    /// The full release already downloaded or staged; RestartToUpdate does nothing while it is
    /// null.
    /// </summary>
    private VelopackAsset? _pending;

    public UpdateService()
    {
        // A pending restart may already be staged by a previous run — surface it.
        RecordBetaChannel(UserPreferences.BetaEnabled);
        // No feed URL leaves both managers null, so IsSupported is false and every update action
        // returns early.
        var feed = BuildConfig.UpdateFeedUrl;
        if (string.IsNullOrEmpty(feed))
        {
            return;
        }

        _feedBase = feed;
        _manager = CreateManager(EffectiveChannel);
        // A second manager exists only when the effective channel differs from the default, that
        // is, on a beta opt-in.
        _stableManager = EffectiveChannel == DefaultChannel ? null : CreateManager(DefaultChannel);
        // Only the primary manager is asked about a staged restart; one staged from the stable
        // fallback is not surfaced here.
        if (_manager?.UpdatePendingRestart is { } pending)
        {
            _pending = pending;
            AvailableVersion = pending.Version?.ToString();
            Status = UpdateStatus.ReadyToRestart;
        }
    }

    /// <summary>
    /// Returns null both when construction throws and when the app is not a Velopack install, so
    /// callers treat either case as "updates off".
    /// </summary>
    private UpdateManager? CreateManager(string channel)
    {
        try
        {
            // The base URL must end with a slash so the per-channel subfolder
            // (…/stable|beta/releases.{channel}.json) is appended correctly.
            var manager = new UpdateManager(
                _feedBase.TrimEnd('/') + "/" + channel + "/",
                new UpdateOptions { ExplicitChannel = channel });
            // A manager for a non-installed run could not apply anything, so it is discarded
            // rather than kept.
            return manager.IsInstalled ? manager : null;
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(LogCategory, "Velopack init failed (updates disabled): " + e.Message);
            return null;
        }
    }

    /// <summary>
    /// Fires after the beta opt-in changes, so surfaces that gate beta features (the
    /// toolbar stack switcher) can re-read <see cref="BetaFeaturesAvailable"/>.
    /// </summary>
    public static event Action? BetaFeaturesChanged;

    /// <summary>
    /// Applies a new beta opt-in: channel switch, immediate re-check, and a notification
    /// so every binding reading <see cref="BetaFeaturesAvailable"/> re-reads it — the
    /// toolbar stack switcher included.
    /// </summary>
    public void SetBetaChannel(bool enabled)
    {
        // The metric and the event fire even when the channel cannot switch, so gated surfaces
        // still re-read the new opt-in.
        RecordBetaChannel(enabled);
        BetaFeaturesChanged?.Invoke();
        // Without a feed or outside prod there is no beta channel to switch to; the stored opt-in
        // alone changes nothing here.
        if (_feedBase is null || !BetaChannelAvailable)
        {
            return;
        }

        // If the new channel's manager cannot be created, the previous managers are kept unchanged
        // rather than left half-switched.
        var manager = CreateManager(enabled ? "beta" : DefaultChannel);
        if (manager is null)
        {
            return;
        }
        _manager = manager;
        // Turning beta off drops the stable fallback, since the primary manager is then already on
        // the default channel.
        _stableManager = enabled ? CreateManager(DefaultChannel) : null;

        // Nothing ready to restart: refresh against the new channel right away.
        // A pending restart stays as is — the next startup re-checks on its own.
        CheckInBackgroundAsync();
        NotifyChanged();
    }

    public bool IsSupported => _manager is not null;

    public UpdateStatus Status { get; private set; } = UpdateStatus.Idle;

    public string? AvailableVersion { get; private set; }

    /// <summary>The download or apply failure of the last attempt; null otherwise.</summary>
    public string? LastError { get; private set; }

    /// <summary>
    /// Hook that detaches native views (the WebView2 comment panel) right before a
    /// restart-to-update: DRM-protected media surfaces are composition-hosted and would
    /// otherwise block the installer's file removal.
    /// </summary>
    public Action? PrepareForRestart { get; set; }

    /// <summary>
    /// Hook that rebuilds whatever <see cref="PrepareForRestart"/> tore down, when the
    /// restart fails and the app keeps running.
    /// </summary>
    public Action? RecoverFromFailedRestart { get; set; }

    /// <summary>
    /// Called once at startup and on manual trigger. Downloads silently when an update
    /// exists; surfaces nothing when there is none.
    /// </summary>
    public Task CheckInBackgroundAsync() => CheckAsync();

    /// <summary>
    /// Manual "check for updates" from the menu — same path as the background check;
    /// there is no dedicated UI promise until a user actually wants one.
    /// </summary>
    public Task CheckForUpdatesAsync() => CheckAsync();

    private async Task CheckAsync()
    {
        // Skipping while checking or downloading prevents two overlapping downloads; once
        // ReadyToRestart, a later check would replace the staged release.
        if (_manager is null || Status is UpdateStatus.Checking or UpdateStatus.Downloading
            or UpdateStatus.ReadyToRestart)
        {
            return;
        }

        Status = UpdateStatus.Checking;
        LastError = null;
        NotifyChanged();
        try
        {
            // The returned manager is the one that must download, because the update info belongs
            // to that manager's feed.
            var (manager, updates) = await CheckFeedsAsync(_manager, _stableManager);
            if (updates is null)
            {
                IxdalorLog.Info(LogCategory, "no update available (channel " + EffectiveChannel + ")");
                Status = UpdateStatus.UpToDate;
                NotifyChanged();
                return;
            }

            // Downloading is published before the await so a second check arriving meanwhile
            // returns early.
            Status = UpdateStatus.Downloading;
            NotifyChanged();
            await manager.DownloadUpdatesAsync(updates);
            _pending = updates.TargetFullRelease;
            AvailableVersion = _pending?.Version?.ToString();
            Status = UpdateStatus.ReadyToRestart;
            NotifyChanged();
            IxdalorLog.Info(LogCategory,
                "update " + AvailableVersion + " downloaded; awaiting restart");
        }
        catch (Exception e)
        {
            // Offline / feed unreachable is normal for a desktop app: never fatal.
            IxdalorLog.Warn(LogCategory, "update check failed (non-fatal): " + e.Message);
            LastError = e.Message;
            // Failed is not in the skip list, so the next check after a failure runs again.
            Status = UpdateStatus.Failed;
            NotifyChanged();
        }
    }

    /// <summary>
    /// Beta first, stable as the fallback: an install on the beta channel must keep
    /// receiving stable updates when stable is ahead.
    /// Beta offers at an equal version, too: the channels mirror the same build, so an
    /// equal version means the beta staging is the preview of it and the beta-only notes
    /// are the point. A beta feed that can't be read — extracted or down — simply
    /// contributes nothing; the stable feed answers instead.
    /// </summary>
    private static async Task<(UpdateManager Manager, UpdateInfo? Updates)> CheckFeedsAsync(
        UpdateManager manager,
        UpdateManager? stableManager)
    {
        // With no fallback, a feed failure propagates to CheckAsync and ends as Failed.
        if (stableManager is null)
        {
            return (manager, await manager.CheckForUpdatesAsync());
        }

        UpdateInfo? updates = null;
        try
        {
            // Only the beta check is guarded; a failing stable check still throws and fails the
            // whole check.
            updates = await manager.CheckForUpdatesAsync();
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(LogCategory, "beta feed check failed, using stable: " + e.Message);
        }

        // Stable wins only when strictly newer: beta 2.1 against stable 2.1 keeps beta, and stable
        // 2.2 against beta 2.1 picks stable.
        var stable = await stableManager.CheckForUpdatesAsync();
        // Equal versions mirror the same build across channels: either feed applies,
        // and beta carries the preview notes (and stays advertised for the user).
        return stable is not null &&
            (updates is null ||
             stable.TargetFullRelease.Version > updates.TargetFullRelease.Version)
            ? (stableManager, stable)
            : (manager, updates);
    }

    /// <summary>
    /// Applies the downloaded update and restarts. The ONLY restart path — never called
    /// behind the user's back. When ApplyUpdatesAndRestart throws the app keeps running,
    /// so the caller's native views get rebuilt rather than left disabled.
    /// </summary>
    public void RestartToUpdate()
    {
        // Nothing downloaded or no installed manager: no restart is attempted and no hooks run.
        if (_manager is null || _pending is null)
        {
            return;
        }
        IxdalorLog.Info(LogCategory,
            "applying update " + AvailableVersion + " and restarting");
        try
        {
            // A failing teardown is logged and the apply still goes ahead, since an update is
            // staged and the user asked for it.
            PrepareForRestart?.Invoke();
        }
        catch (Exception e)
        {
            IxdalorLog.Warn(LogCategory, "PrepareForRestart failed (continuing): " + e.Message);
        }

        try
        {
            // On success this call does not return, so the failure branch below runs only when the
            // apply throws.
            _manager.ApplyUpdatesAndRestart(_pending);
        }
        catch (Exception e)
        {
            IxdalorLog.Error(LogCategory, "ApplyUpdatesAndRestart failed.", e);
            LastError = e.Message;
            Status = UpdateStatus.Failed;
            NotifyChanged();
            try
            {
                // Recovery runs only after a failed apply, undoing what PrepareForRestart
                // detached; its own failure is logged and swallowed.
                RecoverFromFailedRestart?.Invoke();
            }
            catch (Exception re)
            {
                IxdalorLog.Error(LogCategory, "RecoverFromFailedRestart failed.", re);
            }
        }
    }

    /// <summary>
    /// An empty property name tells bindings that every property may have changed, so one call
    /// covers Status, AvailableVersion and LastError.
    /// </summary>
    private void NotifyChanged() => OnPropertyChanged(string.Empty);

    public enum UpdateStatus
    {
        Idle,
        Checking,
        Downloading,
        UpToDate,
        ReadyToRestart,
        Failed
    }
}

using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using Entity.Agent.V1;
using Grpc.Core;
using Microsoft.Win32;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;

namespace Ixdalor.Services;

/// <summary>
/// Owns the app's helper: starts it or finds it in the current <see cref="HelperMode"/>,
/// connects <see cref="Client"/> to its pipe, reports the way there as <see cref="Phase"/>, and
/// while connected dispatches the helper's ServiceEvents stream into the stores and events the
/// screens read. A dropped stream is reconnected with <see cref="BackoffFor"/>, restarting a
/// helper the app started itself.
///
/// State changes and events are raised on the synchronization context the manager was created
/// on (the UI thread), so screens can bind to it directly.
/// </summary>
public sealed partial class HelperManager : ObservableObject
{
    private const string LogCategory = "HelperManager";

    /// <summary>HKCU value (under <see cref="HelperIdentifier.PreferencesKeyPath"/>) recording Background mode.</summary>
    private const string RunInBackgroundValueName = "RunInBackground";

    /// <summary>Connect attempts at start before the phase turns Failed.</summary>
    private const int ConnectAttempts = 5;

    /// <summary>Reconnect attempts before the screens offer a manual restart.</summary>
    private const int RetryNoticeAfter = 3;

    private readonly string _pipeName;
    private readonly bool _forceDevelopment;
    private readonly SynchronizationContext? _context;
    private readonly HelperLocator? _locator;
    private readonly HelperServiceController _service;
    private readonly SemaphoreSlim _gate = new(1, 1);
    private CancellationTokenSource? _streamCts;
    private Process? _child;

    /// <summary>The start-up task of each local store the helper reports opening, migrating or failing.</summary>
    private readonly Dictionary<LocalStoreContext, StartupTask> _storeTasks = [];

    /// <param name="pipeName">The helper's pipe (<see cref="HelperIdentifier.PipeName"/>).</param>
    /// <param name="forceDevelopment">
    /// Treat the helper as one run by hand: connect to whatever serves the pipe, never start,
    /// stop or install one. Without it this holds only when no helper binaries are found.
    /// </param>
    public HelperManager(string pipeName, bool forceDevelopment)
    {
        _pipeName = pipeName;
        _forceDevelopment = forceDevelopment;
        _context = SynchronizationContext.Current;
        _locator = HelperLocator.Locate();
        _service = new HelperServiceController(_locator!);
        Client = new HelperClient(pipeName);
        Subscriptions = new HelperSubscriptions(Client);
        DegradedCache = new DegradedCacheCoordinator(Client, CacheHealthStore, SettingsStore);
        Mode = ReadRunInBackground() ? HelperMode.Background : HelperMode.AppManaged;
        GraphQLCaptureController.Configure(Client);
    }

    public HelperClient Client { get; }

    public HelperSubscriptions Subscriptions { get; }

    public CurrentSettingsStore SettingsStore { get; } = new();

    public VfsStorageUsageStore StorageUsageStore { get; } = new();

    public VfsCacheRelocationStore CacheRelocationStore { get; } = new();

    public VfsCacheHealthStore CacheHealthStore { get; } = new();

    public DegradedCacheCoordinator DegradedCache { get; }

    /// <summary>The sign-in manager that follows the helper's auth state (set once at start).</summary>
    public AuthManager? AuthManager { get; set; }

    [ObservableProperty]
    public partial HelperPhase Phase { get; private set; }

    [ObservableProperty]
    public partial string StatusMessage { get; private set; } = "Starting Ixdalor…";

    /// <summary>The error behind the last failure, when there is one to show.</summary>
    [ObservableProperty]
    public partial string? FailureReason { get; private set; }

    /// <summary>True once reconnecting has failed a few times; it keeps retrying meanwhile.</summary>
    [ObservableProperty]
    public partial bool IsRetrying { get; private set; }

    /// <summary>The failure is a prerequisite that couldn't be installed; StatusMessage says which.</summary>
    [ObservableProperty]
    public partial bool IsPrerequisiteFailure { get; private set; }

    [ObservableProperty]
    public partial HelperMode Mode { get; private set; }

    /// <summary>The background service logs on as the user rather than as a system account.</summary>
    [ObservableProperty]
    public partial bool ServiceAuthenticated { get; private set; }

    /// <summary>This computer's agent id, as the helper reports it.</summary>
    [ObservableProperty]
    public partial string? LocalAgentId { get; private set; }

    [ObservableProperty]
    public partial HealthResponse? LastHealth { get; private set; }

    [ObservableProperty]
    public partial IReadOnlyList<StartupTask> StartupTasks { get; private set; } = [];

    [ObservableProperty]
    public partial VfsStatus VfsStatus { get; private set; }

    [ObservableProperty]
    public partial VfsMountFailureCode VfsMountFailure { get; private set; }

    [ObservableProperty]
    public partial FirewallStatus FirewallStatus { get; private set; }

    [ObservableProperty]
    public partial GetSpeedTestResponse? SpeedTest { get; private set; }

    /// <summary>The lowest app version the helper accepts; null when it sets none.</summary>
    [ObservableProperty]
    public partial string? MinimumVersion { get; private set; }

    /// <summary>This app's version (<see cref="AppVersionGate.Current"/>).</summary>
    public string? AppVersion { get; set; }

    public string? CurrentVersion => AppVersion;

    /// <summary>True when this app is below the given minimum version (<see cref="AppVersionGate.IsBelow"/>).</summary>
    public Func<string, bool>? MinimumVersionEvaluator { get; set; }

    /// <summary>The helper is one run by hand: nothing to start, stop or switch.</summary>
    public bool IsDevelopment => _forceDevelopment || _locator is null;

    /// <summary>The helper's shared folders changed: the screens reload this computer.</summary>
    public event Action? AppRefreshRequested;

    public event Action<string, string>? AgentNodeIdChanged;

    public event Action<string, bool, string>? AgentPresenceChanged;

    public event Action<string>? AgentSharedFoldersChanged;

    public event Action<string, AccessChange>? AccessChanged;

    /// <summary>The wait before reconnect attempt <paramref name="attempt"/> (0-based): 0.5 s doubling, at most 30 s.</summary>
    public static TimeSpan BackoffFor(int attempt) =>
        TimeSpan.FromMilliseconds(Math.Min(30_000, 500 * Math.Pow(2, Math.Clamp(attempt, 0, 16))));

    /// <summary>
    /// Starts the helper the current mode calls for (installing prerequisites first), connects,
    /// and follows its event stream. Runs again from the top after a failure; a helper already
    /// connected and followed is left as it is (both the app's start and the end of a migration
    /// ask for a boot).
    /// </summary>
    public Task BootstrapAsync() => OnContextAsync(async () =>
    {
        await _gate.WaitAsync();
        try
        {
            if (Phase == HelperPhase.Ready && _streamCts is not null) return;
            await BootstrapCoreAsync();
        }
        finally
        {
            _gate.Release();
        }
    });

    private async Task BootstrapCoreAsync()
    {
        StopEventStream();
        FailureReason = null;
        IsRetrying = false;
        IsPrerequisiteFailure = false;
        Report(HelperPhase.Initializing, "Starting Ixdalor…");

        if (!IsDevelopment)
        {
            var prerequisiteFailure = await PrerequisiteInstaller.EnsureAllAsync(name =>
                Post(() =>
                {
                    StartupTasks = [new StartupTask($"Installing {name}", StartupTaskState.Running, "Windows may ask for your permission.")];
                    Report(HelperPhase.RunningStartupTasks, $"Installing {name}…");
                }));
            StartupTasks = [];
            if (prerequisiteFailure is not null)
            {
                IsPrerequisiteFailure = true;
                Fail(prerequisiteFailure, null);
                return;
            }
        }

        if (!await StartHelperAsync()) return;
        if (!await ConnectAsync()) return;
        StartEventStream();
    }

    /// <summary>Stops the helper (the app's child or the service) and boots again.</summary>
    public Task RestartHelperAsync() => OnContextAsync(async () =>
    {
        await _gate.WaitAsync();
        try
        {
            IxdalorLog.Info(LogCategory, $"restarting the helper ({Mode})");
            Metric.Counter("langohr.helper.restart");
            StopEventStream();
            await StopHelperAsync();
            await BootstrapCoreAsync();
        }
        finally
        {
            _gate.Release();
        }
    });

    /// <summary>Stops the background service that holds the pipe of a development helper, then boots again.</summary>
    public Task StopRunningServiceAsync() => OnContextAsync(async () =>
    {
        await _gate.WaitAsync();
        try
        {
            if (!await _service.StopAsync())
            {
                Fail("Couldn't stop the background agent service", null);
                return;
            }
            await BootstrapCoreAsync();
        }
        finally
        {
            _gate.Release();
        }
    });

    /// <summary>Asks the helper to shut down and stays disconnected until a restart.</summary>
    public Task ShutDownHelperAsync() => OnContextAsync(async () =>
    {
        StopEventStream();
        await Client.ShutdownAsync();
        await Client.DisconnectAsync();
        Fail("The Ixdalor helper is shut down", null);
    });

    /// <summary>
    /// Switches between the app's own helper and the background service: the one running now is
    /// stopped (the service uninstalled), the choice recorded, and the other one booted.
    /// </summary>
    public Task SetModeAsync(HelperMode mode) => OnContextAsync(async () =>
    {
        if (mode == Mode || IsDevelopment) return;
        await _gate.WaitAsync();
        try
        {
            IxdalorLog.Info(LogCategory, $"switching helper mode {Mode} -> {mode}");
            StopEventStream();
            if (mode == HelperMode.Background)
            {
                StopChild();
            }
            else if (await _service.IsInstalledAsync())
            {
                await _service.StopAsync();
                if (!await _service.UninstallFullAsync())
                {
                    await BootstrapCoreAsync();
                    throw new InvalidOperationException("The background service couldn't be removed.");
                }
            }
            Mode = mode;
            WriteRunInBackground(mode == HelperMode.Background);
            await BootstrapCoreAsync();
        }
        finally
        {
            _gate.Release();
        }
    });

    /// <summary>Lets the background service log on as the user (network locations) or back as a system account.</summary>
    public Task SetServiceAuthorizedAsync(bool authorized) => OnContextAsync(async () =>
    {
        bool done = authorized ? await _service.AuthorizeAsUserAsync() : await _service.RevertToLocalSystemAsync();
        ServiceAuthenticated = _service.IsRunningAsUser();
        if (!done)
            throw new InvalidOperationException(authorized
                ? "The background service couldn't be authorized."
                : "The background service couldn't be switched back.");
    });

    /// <summary>Runs a fresh speed test and reads its result; later results arrive as events.</summary>
    public Task RefreshSpeedTestAsync() => OnContextAsync(async () =>
    {
        await Client.RefreshSpeedTestAsync();
        SpeedTest = await Client.GetSpeedTestAsync();
    });

    /// <summary>Reads the storage figures (Health) again.</summary>
    public Task RefreshStorageUsageAsync() => OnContextAsync(async () =>
        ApplyHealth(await Client.HealthAsync()));

    /// <summary>Hands one analytics event to the helper; false when it isn't ready or didn't take it.</summary>
    public async Task<bool> SendAmplitudeEventAsync(SendAmplitudeEventRequest request)
    {
        if (Phase != HelperPhase.Ready) return false;
        try
        {
            return await Client.TrackEventAsync(request.Name, Metric.InstallId, request.Properties);
        }
        catch (Exception ex)
        {
            IxdalorLog.Debug(LogCategory, $"analytics event {request.Name} not delivered: {ex.Message}");
            return false;
        }
    }

    /// <summary>Drops the event stream and opens a new one (the helper restates its state on a new stream).</summary>
    public void ReconnectEventStream()
    {
        if (Phase != HelperPhase.Ready) return;
        StopEventStream();
        StartEventStream();
    }

    /// <summary>App exit: stops following the helper and shuts down a helper the app started itself.</summary>
    public async Task ShutdownAsync()
    {
        StopEventStream();
        if (OwnsChild)
        {
            try
            {
                using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(2));
                await Client.ShutdownAsync(timeout.Token);
            }
            catch (Exception ex)
            {
                IxdalorLog.Debug(LogCategory, $"helper shutdown on exit: {ex.Message}");
            }
        }
        await Client.DisconnectAsync();
    }

    /// <summary>App exit, the part that must finish before the process ends: the child helper is killed.</summary>
    public void ShutdownChildSync()
    {
        StopEventStream();
        StopChild();
    }

    /// <summary>Before an update restarts the app: let go of the helper, whose files the update replaces.</summary>
    public void PrepareForAppUpdateSync()
    {
        IxdalorLog.Info(LogCategory, "preparing for the app update");
        ShutdownChildSync();
    }

    /// <summary>The update restart didn't happen and the app carries on: bring the helper back.</summary>
    public void RecoverFromFailedUpdateRestart()
    {
        IxdalorLog.Warn(LogCategory, "update restart failed; starting the helper again");
        _ = BootstrapAsync();
    }

    private bool OwnsChild => !IsDevelopment && Mode == HelperMode.AppManaged;

    /// <summary>Starts or finds the helper for the current mode; false after reporting a failure.</summary>
    private async Task<bool> StartHelperAsync()
    {
        if (IsDevelopment)
        {
            // A running service owns the pipe, so a helper run from source couldn't serve it.
            if (!_forceDevelopment && await _service.IsRunningAsync())
            {
                Report(HelperPhase.StaleServiceInstalled, "A background agent service is running");
                return false;
            }
            return true;
        }

        if (Mode == HelperMode.Background)
            return await StartServiceAsync();

        // The app's own helper from an earlier boot is still serving the pipe.
        if (_child is { HasExited: false }) return true;
        if (!await ReclaimPipeAsync()) return false;
        Report(HelperPhase.Starting, "Starting the Ixdalor helper…");
        if (_locator!.InstallDir == HelperRuntime.RuntimeDir && !await HelperRuntime.EnsureExtractedAsync())
        {
            Fail("Ixdalor couldn't prepare its helper", "Extracting the bundled helper failed; the log has the details.");
            return false;
        }
        return StartChild();
    }

    private async Task<bool> StartServiceAsync()
    {
        ServiceAuthenticated = _service.IsRunningAsUser();
        if (!await _service.IsInstalledAsync() || !_service.IsRegisteredToOurInstall() ||
            _service.RegisteredIxdalorLog() != HelperIdentifier.DesiredIxdalorLog)
        {
            Report(HelperPhase.Installing, "Installing the Ixdalor background service…");
            if (!await _service.InstallFullAsync())
            {
                Fail("Ixdalor couldn't install its background service", "Windows may have asked for permission and not been given it.");
                return false;
            }
        }
        if (await _service.IsStartingOrRunningAsync()) return true;

        Report(HelperPhase.Starting, "Starting the Ixdalor background service…");
        switch (await _service.StartAsync())
        {
            case ServiceStartResult.Started:
                ServiceAuthenticated = _service.IsRunningAsUser();
                return true;
            case ServiceStartResult.LogonFailure:
                Fail("The background service couldn't sign in to Windows",
                    "Its saved account sign-in no longer works. Turn “Run in background” off and on again to set it up anew.");
                return false;
            default:
                Fail("Ixdalor couldn't start its background service", null);
                return false;
        }
    }

    /// <summary>
    /// Another helper (a leftover of an earlier run) may hold the pipe the app's own helper needs:
    /// stop it. False when it couldn't be stopped.
    /// </summary>
    private async Task<bool> ReclaimPipeAsync()
    {
        if (!NamedPipeProbe.HasListener(_pipeName)) return true;

        Report(HelperPhase.ReclaimingHelper, "Stopping a helper left running…");
        uint? pid = NamedPipeProbe.ServerProcessId(_pipeName);
        IxdalorLog.Warn(LogCategory, $"pipe {_pipeName} is held by pid {pid?.ToString() ?? "?"}; reclaiming it");
        try
        {
            if (await _service.IsRunningAsync())
            {
                await _service.StopAsync();
            }
            else if (pid is { } id)
            {
                using var process = Process.GetProcessById((int)id);
                process.Kill(entireProcessTree: true);
                await process.WaitForExitAsync(new CancellationTokenSource(TimeSpan.FromSeconds(5)).Token);
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"reclaiming the pipe failed: {ex.Message}");
        }

        if (!NamedPipeProbe.HasListener(_pipeName)) return true;
        FailureReason = pid is { } held
            ? $"Process {held} holds the helper's pipe and couldn't be stopped. Close it (Task Manager → ixdalor-helper.exe), then click Retry."
            : null;
        Report(HelperPhase.ReclaimFailed, "Another Ixdalor helper is already running");
        return false;
    }

    private bool StartChild()
    {
        try
        {
            var start = new ProcessStartInfo(_locator!.HelperPath, "serve")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = _locator.InstallDir,
            };
            start.Environment["IXDALOR_LOG"] = HelperIdentifier.DesiredIxdalorLog;
            _child = Process.Start(start);
            IxdalorLog.Info(LogCategory, $"started helper pid {_child?.Id} from {_locator.HelperPath}");
            return _child is not null;
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "Starting the helper failed.", ex);
            Fail("Ixdalor couldn't start its helper", ex.Message);
            return false;
        }
    }

    private void StopChild()
    {
        var child = _child;
        _child = null;
        if (child is null) return;
        try
        {
            if (!child.HasExited)
            {
                child.Kill(entireProcessTree: true);
                child.WaitForExit(5000);
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"stopping the helper child failed: {ex.Message}");
        }
        child.Dispose();
    }

    private async Task StopHelperAsync()
    {
        if (IsDevelopment) return;
        if (Mode == HelperMode.Background)
            await _service.StopAsync();
        else
            StopChild();
    }

    /// <summary>Connects and reads the helper's state, trying a few times; false after reporting a failure.</summary>
    private async Task<bool> ConnectAsync()
    {
        Report(HelperPhase.Connecting, "Connecting to the Ixdalor helper…");
        Exception? last = null;
        for (int attempt = 0; attempt < ConnectAttempts; attempt++)
        {
            if (attempt > 0) await Task.Delay(BackoffFor(attempt - 1));
            try
            {
                Client.Connect();
                return await OnConnectedAsync(CancellationToken.None);
            }
            catch (Exception ex)
            {
                last = ex;
                IxdalorLog.Info(LogCategory, $"connect attempt {attempt + 1} failed: {ex.Message}");
            }
        }
        Fail("Ixdalor couldn't connect to its helper", last?.Message);
        return false;
    }

    /// <summary>
    /// Reads health and settings from a freshly connected helper and turns Ready, or UpdateRequired
    /// when the helper wants a newer app (then false).
    /// </summary>
    private async Task<bool> OnConnectedAsync(CancellationToken ct)
    {
        var health = await Client.HealthAsync(cancellationToken: ct);
        ApplyHealth(health);
        if (MinimumVersion is { Length: > 0 } minimum && MinimumVersionEvaluator?.Invoke(minimum) == true)
        {
            IxdalorLog.Warn(LogCategory, $"app {AppVersion} is below the helper's minimum {minimum}");
            Report(HelperPhase.UpdateRequired, "Update required");
            return false;
        }
        SettingsStore.Apply(await Client.GetCurrentSettingsAsync(ct));
        await Subscriptions.RestateAsync();
        _storeTasks.Clear();
        IsRetrying = false;
        FailureReason = null;
        Report(HelperPhase.Ready, "Connected");
        Metric.Gauge("langohr.helper.online", 1);
        return true;
    }

    private void ApplyHealth(HealthResponse health)
    {
        LastHealth = health;
        StorageUsageStore.Apply(health);
        if (health.AgentId.Length > 0)
        {
            LocalAgentId = health.AgentId;
            Metric.SetAgentId(health.AgentId);
        }
        if (health.Version.Length > 0) Metric.SetAgentVersion(health.Version);
        Metric.RememberHelperDeviceId(health.DeviceId);
        MinimumVersion = health.MinimumAppVersion.Length > 0 ? health.MinimumAppVersion : null;
    }

    private void StartEventStream()
    {
        var cts = new CancellationTokenSource();
        _streamCts = cts;
        _ = FollowEventsAsync(cts.Token);
    }

    private void StopEventStream()
    {
        var cts = _streamCts;
        _streamCts = null;
        cts?.Cancel();
    }

    /// <summary>Reads the event stream until cancelled; each time it drops, reconnects and reads on.</summary>
    private async Task FollowEventsAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            try
            {
                using var call = Client.ServiceEvents(ct);
                while (await call.ResponseStream.MoveNext(ct))
                {
                    var serviceEvent = call.ResponseStream.Current;
                    Post(() => Dispatch(serviceEvent));
                }
                IxdalorLog.Warn(LogCategory, "event stream ended");
            }
            catch (Exception) when (ct.IsCancellationRequested)
            {
                return;
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"event stream dropped: {(ex is RpcException rpc ? rpc.Status.ToString() : ex.Message)}");
            }
            GraphQLCaptureController.DisarmOnStreamLoss();
            if (ct.IsCancellationRequested) return;
            await ReconnectAsync(ct);
        }
    }

    /// <summary>Until the helper answers again: restart a child that died, reconnect, back off.</summary>
    private async Task ReconnectAsync(CancellationToken ct)
    {
        Post(() =>
        {
            Report(HelperPhase.Reconnecting, "Reconnecting to the Ixdalor helper…");
            Metric.Gauge("langohr.helper.online", 0);
        });
        for (int attempt = 0; !ct.IsCancellationRequested; attempt++)
        {
            bool retrying = attempt >= RetryNoticeAfter;
            Post(() => IsRetrying = retrying);
            try
            {
                if (OwnsChild && _child is not { HasExited: false })
                {
                    IxdalorLog.Warn(LogCategory, "the helper exited; starting it again");
                    Metric.Counter("langohr.helper.restart");
                    StartChild();
                }
                Client.Connect();
                var connected = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                Post(async () =>
                {
                    try { connected.SetResult(await OnConnectedAsync(ct)); }
                    catch (Exception ex) { connected.SetException(ex); }
                });
                if (await connected.Task) return;
                // UpdateRequired: nothing more to follow.
                StopEventStream();
                return;
            }
            catch (Exception ex) when (!ct.IsCancellationRequested)
            {
                IxdalorLog.Debug(LogCategory, $"reconnect attempt {attempt + 1} failed: {ex.Message}");
            }
            try
            {
                await Task.Delay(BackoffFor(attempt), ct);
            }
            catch (OperationCanceledException)
            {
                return;
            }
        }
    }

    /// <summary>One event from the helper into the store or event it feeds.</summary>
    private void Dispatch(ServiceEventsResponse serviceEvent)
    {
        switch (serviceEvent.ServiceEventCase)
        {
            case ServiceEventsResponse.ServiceEventOneofCase.AuthState:
                AuthManager?.Apply(serviceEvent.AuthState);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.CurrentSettings:
                SettingsStore.Apply(serviceEvent.CurrentSettings);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.SpeedTestResults:
                SpeedTest = serviceEvent.SpeedTestResults;
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.FoldersChanged:
                AppRefreshRequested?.Invoke();
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.VfsStatus:
                VfsStatus = serviceEvent.VfsStatus;
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.AgentNodeIdChanged:
                AgentNodeIdChanged?.Invoke(serviceEvent.AgentNodeIdChanged.AgentId, serviceEvent.AgentNodeIdChanged.NodeId);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.FirewallStatus:
                FirewallStatus = serviceEvent.FirewallStatus;
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.GraphqlCaptureState:
                GraphQLCaptureController.UpdateFromEvent(serviceEvent.GraphqlCaptureState);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.VfsCacheHealth:
                CacheHealthStore.Apply(serviceEvent.VfsCacheHealth);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.VfsMountFailure:
                VfsMountFailure = serviceEvent.VfsMountFailure;
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.AgentPresence:
                var presence = serviceEvent.AgentPresence;
                AgentPresenceChanged?.Invoke(presence.AgentId, presence.Online, presence.NodeId);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.VfsCacheRelocation:
                CacheRelocationStore.Apply(serviceEvent.VfsCacheRelocation);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.AgentSharedFoldersChanged:
                AgentSharedFoldersChanged?.Invoke(serviceEvent.AgentSharedFoldersChanged.AgentId);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.AccessChanged:
                AccessChanged?.Invoke(serviceEvent.AccessChanged.AgentId, serviceEvent.AccessChanged.Change);
                break;
            case ServiceEventsResponse.ServiceEventOneofCase.LocalStoreHealth:
                ApplyLocalStoreHealth(serviceEvent.LocalStoreHealth);
                break;
            default:
                IxdalorLog.Debug(LogCategory, $"event {serviceEvent.ServiceEventCase} has no reader here");
                break;
        }
    }

    /// <summary>
    /// A local store opening or migrating shows as a running start-up task, one degraded or refused
    /// as a failed task with a restart; once no store has a task the helper is ready again.
    /// </summary>
    private void ApplyLocalStoreHealth(LocalStoreHealth health)
    {
        StartupTask? task = health.State switch
        {
            LocalStoreState.Opening => new("Opening Ixdalor's local data", StartupTaskState.Running),
            LocalStoreState.Migrating => new("Updating Ixdalor's local data", StartupTaskState.Running, "This can take a few minutes."),
            LocalStoreState.Degraded or LocalStoreState.Refused => new("Ixdalor's local data couldn't be opened", StartupTaskState.Failed,
                Failure: new($"The helper's {health.Context} store is {health.State}.", StartupTaskAction.Restart)),
            _ => null,
        };
        if (task is null) _storeTasks.Remove(health.Context);
        else _storeTasks[health.Context] = task;
        StartupTasks = [.. _storeTasks.Values.Distinct()];
        if (StartupTasks.Count > 0) Report(HelperPhase.RunningStartupTasks, StartupTasks[0].Title!);
        else if (Phase == HelperPhase.RunningStartupTasks) Report(HelperPhase.Ready, "Connected");
    }

    private void Report(HelperPhase phase, string message)
    {
        if (phase != Phase) IxdalorLog.Info(LogCategory, $"phase {Phase} -> {phase}: {message}");
        StatusMessage = message;
        Phase = phase;
    }

    private void Fail(string message, string? reason)
    {
        IxdalorLog.Error(LogCategory, $"{message}{(reason is null ? "" : ": " + reason)}");
        FailureReason = reason;
        Report(HelperPhase.Failed, message);
        Metric.Gauge("langohr.helper.online", 0);
    }

    /// <summary>Runs <paramref name="action"/> on the manager's context (inline when already there or when it has none).</summary>
    private void Post(Action action)
    {
        if (_context is null || SynchronizationContext.Current == _context) action();
        else _context.Post(_ => action(), null);
    }

    /// <summary>Runs <paramref name="work"/> on the manager's context, so its state changes reach the screens there.</summary>
    private Task OnContextAsync(Func<Task> work)
    {
        if (_context is null || SynchronizationContext.Current == _context) return work();
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        _context.Post(async _ =>
        {
            try
            {
                await work();
                done.SetResult();
            }
            catch (Exception ex)
            {
                done.SetException(ex);
            }
        }, null);
        return done.Task;
    }

    private static bool ReadRunInBackground()
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(HelperIdentifier.PreferencesKeyPath);
            return key?.GetValue(RunInBackgroundValueName) is int value && value == 1;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private static void WriteRunInBackground(bool background)
    {
        try
        {
            using var key = Registry.CurrentUser.CreateSubKey(HelperIdentifier.PreferencesKeyPath);
            if (background) key.SetValue(RunInBackgroundValueName, 1, RegistryValueKind.DWord);
            else key.DeleteValue(RunInBackgroundValueName, throwOnMissingValue: false);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"recording the helper mode failed: {ex.Message}");
        }
    }
}

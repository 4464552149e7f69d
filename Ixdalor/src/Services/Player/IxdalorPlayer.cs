using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.UI.Dispatching;
using Serilog.Context;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;
using Ixdalor.Features.DetailPanel.Player;

namespace Ixdalor.Services.Player;

/// <summary>
/// The Rust playback engine, owned by C#.
/// </summary>
public sealed partial class IxdalorPlayer : IDisposable
{
    private const string LogCategory = nameof(IxdalorPlayer);

    // Upper bound of events and metrics taken from the engine per drain.
    private const int DrainBatch = 64;

    // The dispatcher queue this player was constructed on.
    private readonly DispatcherQueue _dispatcherQueue;
    // The single runner queue the FFI thread posts onto. Read at invocation time
    // by the static runner callback.
    private static DispatcherQueue? s_runnerQueue;
    private SafePlayerHandle? _handle;
    private bool _runnerRegistered;
    private string? _currentSri;
    private bool _publishedInitialized;
    private const ulong DefaultPublishedTimeoutSecs = 30UL;
    private static bool s_machineSurfaceUnavailable;
    private readonly NativePlayer.FfiEvent[] _eventScratch = new NativePlayer.FfiEvent[DrainBatch];

    #region Factory and lifecycle

    /// <summary>
    /// Creates the engine and attaches it to the given child <c>HWND</c>.
    /// Must run on a thread with a dispatcher queue — the constructor captures
    /// the queue of the current thread.
    /// </summary>
    public IxdalorPlayer(nint childHwnd)
        : this(childHwnd, DispatcherQueue.GetForCurrentThread()
            ?? throw new InvalidOperationException("IxdalorPlayer must be constructed on a DispatcherQueue thread."))
    { }

    /// <summary>
    /// Creates the engine attached to <paramref name="dispatcherQueue"/> rather
    /// than the current thread's queue.
    /// </summary>
    public IxdalorPlayer(nint childHwnd, DispatcherQueue dispatcherQueue)
    {
        // Assigned first so the field is set even if Create throws during construction.
        _dispatcherQueue = dispatcherQueue;
        Create(childHwnd);

        // Point the engine at the published relays right away and record how long
        // that took; a failure is only counted, the player stays usable.
        var engineInitStart = DateTime.UtcNow;
        // When Create produced no handle the init is skipped, but the branch below still counts a
        // failure.
        var relayInit = IsCreated
            ? InitPublished(AppEnvironment.IrohRelayUrls, DefaultPublishedTimeoutSecs)
            : NativePlayer.IxdalorStatus.Ok;
        if (IsCreated && relayInit == NativePlayer.IxdalorStatus.Ok)
        {
            Metric.Histogram(
                "ixdalor.player.engine_init_ms",
                (DateTime.UtcNow - engineInitStart).TotalMilliseconds);
        }
        else
        {
            Metric.Counter("ixdalor.player.engine_init_failed", 1);
        }

        // Route FFI-thread events to the shared runner queue.
        RegisterUiThreadRunner();
    }

    public bool IsCreated
    {
        get
        {
            // Copied to a local so a concurrent Dispose nulling the field cannot slip between the
            // null and validity checks.
            var handle = _handle;
            return handle is not null && !handle.IsInvalid;
        }
    }

    private unsafe void Create(nint childHwnd)
    {
        // The player environment is applied before the engine is created so creation sees it.
        PlayerEnvironment.EnsureApplied();

        nint raw;
        var status = NativePlayer.ixdalor_player_create((void*)childHwnd, &raw);
        // A zero handle is treated as failure even when the status reports Ok.
        if (status != NativePlayer.IxdalorStatus.Ok || raw == 0)
        {
            var err = NativePlayer.LastError();
            IxdalorLog.Error(
                LogCategory,
                $"ixdalor_player_create failed: {status}." + (string.IsNullOrEmpty(err) ? "" : " " + err));
            throw new PlayerCreateException(status);
        }

        // From here the engine is owned by the safe handle and released in Dispose.
        _handle = SafePlayerHandle.FromRaw(raw);
        IxdalorLog.Info(LogCategory, $"Player created (hwnd=0x{childHwnd:X}).");
    }

    #endregion

    #region UI thread runner

    // Static: managed function pointers cannot capture state. The shared queue
    // is re-read at invocation time rather than captured per instance.
    [UnmanagedCallersOnly(CallConvs = new[] { typeof(System.Runtime.CompilerServices.CallConvCdecl) })]
    private static unsafe void UiThreadRunnerCallback(
        void* ctx,
        delegate* unmanaged[Cdecl]<void*, void> trampoline,
        void* arg)
    {
        var trampPtr = (nint)trampoline;
        var argPtr = (nint)arg;

        void Invoke()
        {
            var t = (delegate* unmanaged[Cdecl]<void*, void>)trampPtr;
            t((void*)argPtr);
        }

        // Read once so a concurrent change of the shared queue cannot split the null check from
        // the enqueue.
        var queue = s_runnerQueue;
        // The trampoline and argument are carried as nint so the local function and lambda can
        // capture them; pointer types cannot be captured by a closure.
        if (queue?.TryEnqueue(() => Invoke()) == true) return;
        // With no runner queue, or when TryEnqueue refuses (for example a queue that is shutting
        // down), the trampoline runs inline on the calling FFI thread rather than being dropped.
        Invoke();
    }

    // Points the shared runner queue at this player's dispatcher and hands the engine the static
    // callback, once per player; a failed registration is logged and leaves events inline.
    private unsafe void RegisterUiThreadRunner()
    {
        var handle = _handle;
        if (_runnerRegistered || handle is null || handle.IsInvalid) return;

        s_runnerQueue = _dispatcherQueue;
        var status = NativePlayer.ixdalor_player_register_ui_thread_runner(handle.Raw, &UiThreadRunnerCallback, null);
        _runnerRegistered = status == NativePlayer.IxdalorStatus.Ok;
        if (!_runnerRegistered)
            IxdalorLog.Warn(LogCategory, $"register_ui_thread_runner → {status}.");
    }

    #endregion

    #region High-level operations

    /// <summary>Opens a SRI on the engine.</summary>
    internal void Open(
        string sri,
        Guid? agentId,
        string? nodeId,
        Guid? localAgentId,
        bool forceFullReopen,
        ulong startNanos)
    {
        // Recorded before the handle check so log correlation names the requested SRI even when no
        // engine exists.
        _currentSri = sri;
        var handle = _handle;
        if (handle is null || handle.IsInvalid) return;

        // First open points the engine at the published agent and blocks while
        // the client connects.
        if (!_publishedInitialized)
        {
            var initStatus = InitPublished(AppEnvironment.IrohRelayUrls, DefaultPublishedTimeoutSecs);
            if (initStatus != NativePlayer.IxdalorStatus.Ok)
            {
                IxdalorLog.Warn(LogCategory, $"init_published → {initStatus}: {NativePlayer.LastError()}");
            }
        }

        var status = NativePlayer.ixdalor_player_open(
            handle.Raw,
            sri,
            agentId?.ToString() ?? string.Empty,
            nodeId,
            localAgentId?.ToString(),
            false,
            forceFullReopen,
            startNanos);

        if (status != NativePlayer.IxdalorStatus.Ok)
        {
            IxdalorLog.Warn(LogCategory, $"open(sri={sri}) → {status}: {NativePlayer.LastError()}");
            return;
        }

        IxdalorLog.Debug(LogCategory, $"open(sri={sri}, node={nodeId ?? "-"}, fullReopen={forceFullReopen}) queued.");
    }

    /// <summary>
    /// Points this player's engine at the published agent and blocks while its
    /// client connects. Marks the player initialised once it has succeeded.
    /// </summary>
    internal unsafe NativePlayer.IxdalorStatus InitPublished(
        System.Collections.Generic.IReadOnlyList<string> relayUrls, ulong timeoutSecs)
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid) return NativePlayer.IxdalorStatus.NullHandle;

        // Marshal each URL to a NUL-terminated buffer and present the pointer
        // slots to Rust as `const char* const*`.
        var count = relayUrls.Count;
        // With no URLs the native call receives a pointer to an empty array and a count of zero.
        var ptrs = count > 0 ? new nint[count] : Array.Empty<nint>();
        try
        {
            for (var i = 0; i < count; i++)
            {
                ptrs[i] = Marshal.StringToCoTaskMemUTF8(relayUrls[i]);
            }

            NativePlayer.IxdalorStatus status;
            // Pinning keeps the pointer array in place while the engine reads it as a char** list.
            fixed (nint* p = ptrs)
            {
                status = NativePlayer.ixdalor_player_init_published(
                    handle.Raw, (byte**)p, (nuint)count, timeoutSecs);
            }

            if (status == NativePlayer.IxdalorStatus.Ok)
            {
                // The flag is set only on success, so a failed init in the constructor is retried
                // by the first Open.
                _publishedInitialized = true;
            }
            else
            {
                IxdalorLog.Warn(LogCategory, $"init_published → {status}: {NativePlayer.LastError()}");
            }
            return status;
        }
        finally
        {
            // The call blocks inline, so every pointer has been consumed by the
            // time it returns; free the whole array in one place.
            foreach (var p in ptrs)
            {
                // A zero slot was never allocated because marshalling threw part way, and is
                // skipped.
                if (p != 0) Marshal.FreeCoTaskMem(p);
            }
        }
    }

    /// <summary>Negotiated codec/geometry/audio for one flow's published open,
    /// READ-ONLY. <c>null</c> = the flow is not opened yet — never fabricated.</summary>
    public unsafe Ixdalor.Features.DetailPanel.Player.PlayerTrackCaps? GetTrackCaps(ulong flowId, bool stream)
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid) return null;

        NativePlayer.FfiTrackCaps caps;
        var status = NativePlayer.ixdalor_player_get_track_caps(handle.Raw, flowId, stream, &caps);
        // Any non-Ok status, including a flow that is not opened yet, yields null.
        if (status != NativePlayer.IxdalorStatus.Ok)
        {
            // The caller keeps whatever it last had.
            return null;
        }

        return new Ixdalor.Features.DetailPanel.Player.PlayerTrackCaps
        {
            Codec = caps.Codec(),
            Width = caps.width == 0 ? null : (int)caps.width,
            Height = caps.height == 0 ? null : (int)caps.height,
            FrameRateNumerator = caps.frame_rate_numer == 0 ? null : (int)caps.frame_rate_numer,
            FrameRateDenominator = caps.frame_rate_denom == 0 ? null : (int)caps.frame_rate_denom,
            SampleRate = caps.sample_rate == 0 ? null : (int)caps.sample_rate,
            Channels = caps.channels == 0 ? null : (int)caps.channels,
            ChannelLayout = caps.ChannelLayout(),
            BitDepth = caps.bit_depth == 0 ? null : (int)caps.bit_depth,
            BitRate = caps.bit_rate == 0 ? null : (long)caps.bit_rate,
        };
    }

    public void Play() => Invoke(NativePlayer.ixdalor_player_play, nameof(Play));
    public void Pause() => Invoke(NativePlayer.ixdalor_player_pause, nameof(Pause));
    public void Stop() => Invoke(NativePlayer.ixdalor_player_stop, nameof(Stop));
    public void ToggleMute() => Invoke(NativePlayer.ixdalor_player_toggle_mute, nameof(ToggleMute));
    public void Reload() => Invoke(NativePlayer.ixdalor_player_reload, nameof(Reload));
    public void Retry() => Invoke(NativePlayer.ixdalor_player_retry, nameof(Retry));
    public void InvalidateClockSync() => Invoke(
        NativePlayer.ixdalor_player_invalidate_clock_sync, nameof(InvalidateClockSync));
    public void Expose() => Invoke(NativePlayer.ixdalor_player_expose, nameof(Expose));

    /// <summary>Seeks to <paramref name="positionNanos"/>.</summary>
    public void SeekNanos(ulong positionNanos) =>
        Invoke(h => NativePlayer.ixdalor_player_seek_nanos(h, positionNanos), nameof(SeekNanos));

    /// <summary>Signed playback rate. The sign is the direction.</summary>
    public void SetRate(double signedRate) =>
        Invoke(h => NativePlayer.ixdalor_player_set_rate(h, signedRate), nameof(SetRate));

    public void StepFrames(int count) =>
        Invoke(h => NativePlayer.ixdalor_player_step_frames(h, count), nameof(StepFrames));

    /// <summary>Cycles the engine's playback rate.</summary>
    public void CyclePlaybackRate() =>
        Invoke(NativePlayer.ixdalor_player_cycle_playback_rate, nameof(CyclePlaybackRate));

    /// <summary>Sets the playback direction. The raw rate still comes from
    /// <see cref="SetRate"/>.</summary>
    public void SetRateDirection(PlayDirection direction) =>
        Invoke(h => NativePlayer.ixdalor_player_set_rate_direction(h, MapDirection(direction)),
            nameof(SetRateDirection));

    public void StartScrubbing() =>
        Invoke(NativePlayer.ixdalor_player_start_scrubbing, nameof(StartScrubbing));

    public void UpdateScrubbing(double fraction) =>
        Invoke(h => NativePlayer.ixdalor_player_update_scrubbing(h, fraction), nameof(UpdateScrubbing));

    /// <summary>Commits the scrub at <paramref name="fraction"/>.</summary>
    public void FinishScrubbing(double fraction) =>
        Invoke(h => NativePlayer.ixdalor_player_finish_scrubbing(h, fraction), nameof(FinishScrubbing));

    private static NativePlayer.IxdalorPlayDirection MapDirection(PlayDirection direction) =>
        (direction == PlayDirection.Reverse)
            ? NativePlayer.IxdalorPlayDirection.Backward : NativePlayer.IxdalorPlayDirection.Forward;

    public void SetVolume(double volume) =>
        Invoke(h => NativePlayer.ixdalor_player_set_volume(h, volume), nameof(SetVolume));

    public void SetTrackMute(ulong flowId, bool muted) =>
        Invoke(h => NativePlayer.ixdalor_player_set_track_mute(h, flowId, muted), nameof(SetTrackMute));

    public void SetLooping(bool enabled) =>
        Invoke(h => NativePlayer.ixdalor_player_set_looping(h, enabled), nameof(SetLooping));

    /// <summary>
    /// Failures are logged with the open correlation scope and never thrown; a missing or released
    /// handle makes every operation a silent no-op.
    /// </summary>
    private void Invoke(Func<nint, NativePlayer.IxdalorStatus> call, string name)
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid) return;

        var status = call(handle.Raw);
        if (status != NativePlayer.IxdalorStatus.Ok)
        {
            // The scope is built only on the failure path, because building it makes a native call
            // to fetch the open id.
            using var _ = LogScope();
            IxdalorLog.Warn(LogCategory, $"{name} → {status}.");
        }
    }

    #endregion

    /// <summary>
    /// Pulls queued engine metrics into real OTel records, at most one batch
    /// per call. Records a dropped count when the engine overflowed.
    /// </summary>
    public static unsafe void DrainMetrics()
    {
        try
        {
            nuint count;
            ulong dropped;
            fixed (NativePlayer.FfiMetric* metrics = MetricScratch)
            {
                if (NativePlayer.ixdalor_player_drain_metrics(
                        metrics,
                        (nuint)MetricScratch.Length,
                        &count,
                        &dropped) != NativePlayer.IxdalorStatus.Ok)
                {
                    return;
                }

                for (nuint i = 0; i < count; i++)
                {
                    // The count is trusted from the engine, and the buffer length was passed as
                    // the upper bound.
                    var m = metrics[(int)i];
                    Metric.RecordPlayerMetric(
                        m.Instrument(),
                        m.Name(),
                        m.value,
                        m.Attributes());
                }
            }

            // Dropped metrics are reported after the batch is recorded, so the batch still lands
            // when the engine overflowed.
            if (dropped > 0)
            {
                // The drain is a bounded batch — a miss means the engine produced
                // more than a batch between drains and the overflow was dropped.
                IxdalorLog.Warn(LogCategory, $"Dropped {dropped} player metric(s) — drain fell behind.");
                Metric.Counter("langohr.player.metrics.dropped", (long)dropped);
            }
        }
        catch (Exception ex)
        {
            // Logged directly, not via Metric.Counter, so a metrics fault cannot
            // recurse here.
            IxdalorLog.Warn(LogCategory, "Metric drain failed: " + ex.Message);
        }
    }

    #region Correlation

    /// <summary>The engine's CURRENT open attempt id, fetched synchronously.
    /// <c>"-"</c> when there is no engine or the id cannot be read.</summary>
    public unsafe string CurrentOpenId()
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid) return "-";

        try
        {
            // 37 bytes hold a 36-character id plus a terminator; a longer id cannot be returned
            // whole.
            Span<byte> buffer = stackalloc byte[NativePlayer.OpenIdCap];
            fixed (byte* p = buffer)
            {
                var status = NativePlayer.ixdalor_player_open_id(
                    handle.Raw, p, NativePlayer.OpenIdCap);
                if (status != NativePlayer.IxdalorStatus.Ok) return "-";
                var id = Utf8.FromFixed(p, NativePlayer.OpenIdCap);
                // An empty id is shown as "-" so every log prefix carries a placeholder.
                return string.IsNullOrEmpty(id) ? "-" : id;
            }
        }
        catch
        {
            return "-";
        }
    }

    /// <summary>Pushes the per-open correlation properties for a log emission:
    /// <list type="bullet">
    /// <item><c>Correlation</c> — a human prefix <c>[open=&lt;id&gt; sri=…] </c>
    /// carrying both the open id and the SRI.</item>
    /// <item><c>open_id</c> — the open id on its own, as a filterable property.</item>
    /// </list></summary>
    private IDisposable LogScope()
    {
        // The open id is read from the engine at each log emission, so it names the engine's
        // current attempt rather than the one that was requested.
        var openId = CurrentOpenId();

        const string CorrelationKey = "Correlation";

        // The human prefix as the Correlation value.
        var prefix = $"[open={openId} sri={_currentSri ?? "-"}] ";

        // Both properties are popped together when the returned scope is disposed.
        return new CompositeScope(
            LogContext.PushProperty(CorrelationKey, prefix),
            LogContext.PushProperty("open_id", openId));
    }

    #endregion

    #region Machine snapshots (ADR 0016)

    /// <summary>
    /// One coherent state read from the Rust session machine, or <c>null</c> when
    /// no player/engine is behind this yet or the read fails.
    /// </summary>
    public unsafe PlayerMachineSnapshot? PollMachineSnapshot()
    {
        var handle = _handle;
        // Once the surface is latched as missing, every later poll returns null without touching
        // the engine.
        if (handle is null || handle.IsInvalid || s_machineSurfaceUnavailable) return null;

        NativePlayer.FfiMachineSnapshot s;
        try
        {
            if (NativePlayer.ixdalor_player_poll_machine_snapshot(handle.Raw, &s)
                != NativePlayer.IxdalorStatus.Ok)
            {
                return null;
            }
        }
        catch (EntryPointNotFoundException)
        {
            // The ixdalor_player.dll on disk is older than this app build and
            // lacks the state contract. Latch once.
            NoteMachineSurfaceMissing();
            return null;
        }

        var seq = s.seq;
        var mode = MapMode(s.mode);
        var session = MapSession(s.session);
        var openingKind = MapOpeningKind(s.opening_kind);
        var recoveryAttempt = s.recovery_attempt;
        var playback = MapPlayback(s.playback);
        var playbackWillResume = s.playback_will_resume != 0;
        var link = MapLink(s.link);
        var clockSyncPhase = MapClockSyncPhase(s.clock_sync);
        var trackCount = s.track_count;
        var degradationCount = s.degradation_count;
        var failureReason = s.FailureReason();
        var failureDetail = s.FailureDetail();
        var failureKind = MapFailureKind(s.session_failure_kind);
        var failureAction = MapFailureAction(s.session_failure_action);
        // Zero means no recheck is scheduled.
        TimeSpan? sessionRecheckAfter =
            s.session_recheck_after_ms == 0UL
                ? null
                : TimeSpan.FromMilliseconds(s.session_recheck_after_ms);
        var positionNanos = s.position_nanos;
        var durationNanos = s.duration_nanos;
        var hasDuration = s.has_duration != 0;
        var frameNumber = s.frame_number;
        var framerateNumer = s.framerate_numer;
        var framerateDenom = s.framerate_denom;
        var playbackRate = s.playback_rate;
        var volume = s.volume;
        var muted = s.muted != 0;
        var looping = s.looping != 0;
        var transport = MapTransport(s.transport);
        // has_rtt tells a zero round trip apart from no measurement.
        uint? rttMs = s.has_rtt == 0 ? null : s.rtt_ms;
        var outputDevice = s.output_device;
        var timecode = s.Timecode();
        var loadStage = MapLoadStage(s.load_stage);
        var loadSteps = MapLoadSteps(s.LoadSteps());
        // A negative current step means no step is active.
        int? loadCurrentStep = s.load_current_step < 0 ? null : s.load_current_step;
        var intendsPlay = s.intends_play != 0;
        var intentReached = s.intent_reached != 0;
        return new PlayerMachineSnapshot(
            seq, mode, session, openingKind, recoveryAttempt,
            playback, playbackWillResume, link, clockSyncPhase,
            trackCount, degradationCount, failureReason, failureDetail,
            failureKind, failureAction, sessionRecheckAfter,
            positionNanos, durationNanos, hasDuration,
            frameNumber, framerateNumer, framerateDenom,
            playbackRate, volume, muted, looping, transport, rttMs,
            outputDevice, timecode, loadStage, loadSteps, loadCurrentStep, intendsPlay,
            intentReached);
    }

    /// <summary>Maps the engine's load stage to the UI enum. Unknown values read
    /// as <see cref="PlayerLoadStage.Inactive"/>.</summary>
    private static PlayerLoadStage MapLoadStage(NativePlayer.FfiLoadStage s) => s switch
    {
        NativePlayer.FfiLoadStage.Connecting => PlayerLoadStage.Connecting,
        NativePlayer.FfiLoadStage.SyncingClock => PlayerLoadStage.SyncingClock,
        NativePlayer.FfiLoadStage.Loading => PlayerLoadStage.Loading,
        NativePlayer.FfiLoadStage.Reconnecting => PlayerLoadStage.Reconnecting,
        NativePlayer.FfiLoadStage.Disconnected => PlayerLoadStage.Disconnected,
        NativePlayer.FfiLoadStage.Buffering => PlayerLoadStage.Buffering,
        _ => PlayerLoadStage.Inactive,
    };

    /// <summary>Maps the engine's order-preserving step array to the UI enum.
    /// An unknown step is coerced to <see cref="PlayerLoadStep.Asset"/>.</summary>
    private static PlayerLoadStep[] MapLoadSteps(NativePlayer.FfiLoadStep[] steps) =>
        Array.ConvertAll(steps, s => s switch
        {
            NativePlayer.FfiLoadStep.Connection => PlayerLoadStep.Connection,
            NativePlayer.FfiLoadStep.Clock => PlayerLoadStep.Clock,
            _ => PlayerLoadStep.Asset,
        });

    /// <summary>
    /// Reads <paramref name="count"/> tracks. Each row is read by index into
    /// a local buffer and copied into a new value before the next read.
    /// <c>null</c> on any failure.
    /// </summary>
    public unsafe IReadOnlyList<PlayerTrackRow>? ReadTrackRows(uint count)
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid || s_machineSurfaceUnavailable) return null;
        if (count == 0) return Array.Empty<PlayerTrackRow>();

        // The array is sized from count up front; every slot is filled or the method returns null
        // before use.
        var result = new PlayerTrackRow[(int)count];
        for (uint i = 0; i < count; i++)
        {
            NativePlayer.FfiTrackRow row;
            try
            {
                // Any failing row abandons the whole read with null rather than returning a
                // partial list.
                if (NativePlayer.ixdalor_player_get_track_row(handle.Raw, i, &row)
                    != NativePlayer.IxdalorStatus.Ok) return null;
            }
            catch (EntryPointNotFoundException)
            {
                NoteMachineSurfaceMissing();
                return null;
            }

            result[(int)i] = new PlayerTrackRow(
                row.flow_id,
                MapTrackRole(row.role) ?? PlayerTrackRole.Video,
                row.index > 0 ? (int)row.index - 1 : 0,
                MapTrackState(row.state).GetValueOrDefault(),
                row.muted != 0,
                row.FailureReason());
        }

        return result;
    }

    /// <summary>
    /// Reads the engine's setup steps as raw bytes. The first call with no
    /// buffer reports the byte length, then the buffer is sized to it.
    /// <c>null</c> when the engine cannot provide them.
    /// </summary>
    public unsafe byte[]? ReadSetupSteps()
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid || s_machineSurfaceUnavailable) return null;

        try
        {
            // The reported length is authoritative: a result that fills the
            // whole buffer may be truncated, so it is re-read at the reported size.
            var required = NativePlayer.ixdalor_player_get_setup_steps(handle.Raw, null, 0);
            // A first report of zero skips the loop and yields null, so "no steps" and "cannot
            // read" look the same to the caller.
            while (required > 0)
            {
                // One spare byte beyond the reported size lets a fit be told apart from a full
                // buffer: a result shorter than the buffer is complete, a result that fills it may
                // have been cut short.
                var buf = new byte[(int)required + 1]; // slack for a concurrent grow between the calls
                nuint reported;
                fixed (byte* p = buf)
                {
                    reported = NativePlayer.ixdalor_player_get_setup_steps(handle.Raw, p, (nuint)buf.Length);
                }
                // Zero on the second call means the steps vanished or the read failed, and the
                // caller gets null rather than an empty array.
                if (reported == 0) return null;
                // Only a reply strictly shorter than the buffer is returned; equal length loops
                // again with the reported size as the new requirement.
                if (reported < (nuint)buf.Length) return buf[..(int)reported];  // fit: final
                required = reported;   // grew under us: re-read at the reported size
            }
        }
        catch (EntryPointNotFoundException)
        {
            NoteMachineSurfaceMissing();
        }

        return null;
    }

    /// <summary>The engine's degradation notices. Each pair reads code + message
    /// through the SAME index. Empty when the engine lacks the export or holds
    /// none.</summary>
    public IReadOnlyList<(string code, string message)> ReadDegradations(uint count)
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid || s_machineSurfaceUnavailable || count == 0)
        {
            return Array.Empty<(string, string)>();
        }

        var codes = new List<(string, string)>((int)count);

        Span<byte> codeBuf = stackalloc byte[64];
        Span<byte> messageBuf = stackalloc byte[NativePlayer.MessageCap];
        for (uint i = 0; i < count; i++)
        {
            nuint wroteCode, wroteMessage;
            unsafe
            {
                fixed (byte* cp = codeBuf)
                fixed (byte* mp = messageBuf)
                {
                    try
                    {
                        // Code and message are read through the same index i so each pair belongs
                        // to one notice.
                        wroteCode = NativePlayer.ixdalor_player_get_degradation(
                            handle.Raw, i, cp, (nuint)codeBuf.Length);
                        wroteMessage = NativePlayer.ixdalor_player_get_degradation_message(
                            handle.Raw, i, mp, (nuint)messageBuf.Length);
                    }
                    catch (EntryPointNotFoundException)
                    {
                        NoteMachineSurfaceMissing();
                        return Array.Empty<(string, string)>();
                    }
                }
            }

            // A notice whose code came back empty is skipped, so the list can hold fewer entries
            // than count.
            if (wroteCode == 0) continue;
            // One byte of each buffer is held back, so a code is at most 63 bytes and a message at
            // most 511; a longer value is cut at that length, possibly mid-character, which UTF-8
            // decoding turns into a replacement character.
            var code = System.Text.Encoding.UTF8.GetString(codeBuf[..Math.Min((int)wroteCode, codeBuf.Length - 1)]);
            var message = System.Text.Encoding.UTF8.GetString(messageBuf[..Math.Min((int)wroteMessage, messageBuf.Length - 1)]);
            codes.Add((code, message));
        }

        return codes;
    }

    /// <summary>
    /// True once <c>ixdalor_player.dll</c> has been observed without the ADR 0016
    /// state surface. Latched process-wide: the DLL on disk cannot change under
    /// a running process.
    /// </summary>
    public static bool MachineSurfaceUnavailable => s_machineSurfaceUnavailable;

    private static void NoteMachineSurfaceMissing()
    {
        // Latched so the error is logged once per process; the flag is not synchronised, so a race
        // can at worst log it twice.
        if (s_machineSurfaceUnavailable) return;
        s_machineSurfaceUnavailable = true;
        IxdalorLog.Error(
            LogCategory,
            "ixdalor_player.dll predates the ADR 0016 state contract — rebuild "
            + "vallerex/ixdalor-win. Playback state cannot be rendered correctly until it is.");
    }

    #endregion

    #region Events

    /// <summary>Drains up to one batch of engine events.</summary>
    public unsafe IReadOnlyList<PlayerEvent> DrainEvents()
    {
        var handle = _handle;
        if (handle is null || handle.IsInvalid) return Array.Empty<PlayerEvent>();

        // One native call fills the reused scratch buffer.
        int count;
        nuint written;
        fixed (NativePlayer.FfiEvent* buf = _eventScratch)
        {
            // At most DrainBatch events per call, and events beyond that stay queued for the next
            // drain.
            if (NativePlayer.ixdalor_player_drain_events(
                    handle.Raw, buf, DrainBatch, &written) != NativePlayer.IxdalorStatus.Ok || written == 0)
            {
                return Array.Empty<PlayerEvent>();
            }
        }
        // The count is taken after unpinning; the scratch array is a field, so it stays valid to
        // read.
        count = (int)written;

        // A fresh array is returned each time, so callers never see the scratch buffer.
        var events = new PlayerEvent[count];
        for (var i = 0; i < count; i++)
        {
            // By reference, so the event is not copied.
            ref var ev = ref _eventScratch[i];
            // The message is copied out into each event, so the scratch buffer can be reused on
            // the next drain.
            events[i] = new PlayerEvent((PlayerEventKind)ev.kind, ev.Message());
        }

        return events;
    }

    #endregion

    private static PlayerTransport MapTransport(NativePlayer.FfiTransport t) => t switch
    {
        NativePlayer.FfiTransport.Direct => PlayerTransport.Direct,
        NativePlayer.FfiTransport.Relay => PlayerTransport.Relay,
        _ => PlayerTransport.Unknown,
    };

    /// <summary>Maps the engine's session-failure category to the UI enum.</summary>
    private static PlayerSessionFailureKind MapFailureKind(NativePlayer.FfiSessionFailureKind k) => k switch
    {
        NativePlayer.FfiSessionFailureKind.Unsupported => PlayerSessionFailureKind.Unsupported,
        NativePlayer.FfiSessionFailureKind.NeedsSetup => PlayerSessionFailureKind.NeedsSetup,
        NativePlayer.FfiSessionFailureKind.FileUnavailable => PlayerSessionFailureKind.FileUnavailable,
        NativePlayer.FfiSessionFailureKind.StorageNotResponding => PlayerSessionFailureKind.StorageNotResponding,
        NativePlayer.FfiSessionFailureKind.ConnectionLost => PlayerSessionFailureKind.ConnectionLost,
        NativePlayer.FfiSessionFailureKind.SourceNotDelivering => PlayerSessionFailureKind.SourceNotDelivering,
        NativePlayer.FfiSessionFailureKind.AuthExpired => PlayerSessionFailureKind.AuthExpired,
        NativePlayer.FfiSessionFailureKind.ClockSync => PlayerSessionFailureKind.ClockSync,
        NativePlayer.FfiSessionFailureKind.Unknown => PlayerSessionFailureKind.Unknown,
        NativePlayer.FfiSessionFailureKind.Internal => PlayerSessionFailureKind.Internal,
        _ => PlayerSessionFailureKind.None,
    };

    /// <summary>Maps the engine's suggested failure action to the UI enum.</summary>
    private static PlayerFailureAction MapFailureAction(NativePlayer.FfiFailureAction a) => a switch
    {
        NativePlayer.FfiFailureAction.Reconnect => PlayerFailureAction.Reconnect,
        NativePlayer.FfiFailureAction.ContactSupport => PlayerFailureAction.ContactSupport,
        NativePlayer.FfiFailureAction.AwaitFile => PlayerFailureAction.AwaitFile,
        NativePlayer.FfiFailureAction.Setup => PlayerFailureAction.Setup,
        _ => PlayerFailureAction.None,
    };

    /// <summary>The paste-ready support message for a failed player, built by the
    /// engine. Null when the engine yields nothing.</summary>
    public static string? SupportMessage(PlayerSessionFailureKind kind, string sentence, string detail, string file, string app)
    {
        // The UI failure kind is mapped back to the engine's enum one to one; any unmapped kind is
        // sent as None.
        var code = kind switch
        {
            PlayerSessionFailureKind.Unsupported => NativePlayer.FfiSessionFailureKind.Unsupported,
            PlayerSessionFailureKind.NeedsSetup => NativePlayer.FfiSessionFailureKind.NeedsSetup,
            PlayerSessionFailureKind.FileUnavailable => NativePlayer.FfiSessionFailureKind.FileUnavailable,
            PlayerSessionFailureKind.StorageNotResponding => NativePlayer.FfiSessionFailureKind.StorageNotResponding,
            PlayerSessionFailureKind.ConnectionLost => NativePlayer.FfiSessionFailureKind.ConnectionLost,
            PlayerSessionFailureKind.SourceNotDelivering => NativePlayer.FfiSessionFailureKind.SourceNotDelivering,
            PlayerSessionFailureKind.AuthExpired => NativePlayer.FfiSessionFailureKind.AuthExpired,
            PlayerSessionFailureKind.ClockSync => NativePlayer.FfiSessionFailureKind.ClockSync,
            PlayerSessionFailureKind.Unknown => NativePlayer.FfiSessionFailureKind.Unknown,
            PlayerSessionFailureKind.Internal => NativePlayer.FfiSessionFailureKind.Internal,
            _ => NativePlayer.FfiSessionFailureKind.None,
        };
        var message = NativePlayer.SupportMessage(code, sentence, detail, file, app);
        // An empty engine reply becomes null so callers can test for absence.
        return message.Length == 0 ? null : message;
    }

    /// <summary>A neutral "peer offline" line from the engine.</summary>
    public static string PeerOfflineSentence() => NativePlayer.PeerOfflineSentence();

    private static PlayerMode MapMode(NativePlayer.FfiMode m) => m switch
    {
        NativePlayer.FfiMode.Local => PlayerMode.Local,
        NativePlayer.FfiMode.Published => PlayerMode.Published,
        _ => PlayerMode.Empty,
    };

    private static PlayerSessionPhase MapSession(NativePlayer.FfiSessionPhase s) => s switch
    {
        NativePlayer.FfiSessionPhase.Opening => PlayerSessionPhase.Opening,
        NativePlayer.FfiSessionPhase.Ready => PlayerSessionPhase.Ready,
        NativePlayer.FfiSessionPhase.Recovering => PlayerSessionPhase.Recovering,
        NativePlayer.FfiSessionPhase.Failed => PlayerSessionPhase.Failed,
        NativePlayer.FfiSessionPhase.Degraded => PlayerSessionPhase.Degraded,
        _ => PlayerSessionPhase.Empty,
    };

    private static PlayerOpeningKind MapOpeningKind(NativePlayer.FfiOpeningKind k) => k switch
    {
        NativePlayer.FfiOpeningKind.Fresh => PlayerOpeningKind.Fresh,
        NativePlayer.FfiOpeningKind.HotSwap => PlayerOpeningKind.HotSwap,
        NativePlayer.FfiOpeningKind.Recovery => PlayerOpeningKind.Recovery,
        _ => PlayerOpeningKind.None,
    };

    private static PlayerPlaybackPhase MapPlayback(NativePlayer.FfiPlaybackPhase p) => p switch
    {
        NativePlayer.FfiPlaybackPhase.Paused => PlayerPlaybackPhase.Paused,
        NativePlayer.FfiPlaybackPhase.Starting => PlayerPlaybackPhase.Starting,
        NativePlayer.FfiPlaybackPhase.Playing => PlayerPlaybackPhase.Playing,
        NativePlayer.FfiPlaybackPhase.Pausing => PlayerPlaybackPhase.Pausing,
        NativePlayer.FfiPlaybackPhase.Seeking => PlayerPlaybackPhase.Seeking,
        NativePlayer.FfiPlaybackPhase.Scrubbing => PlayerPlaybackPhase.Scrubbing,
        NativePlayer.FfiPlaybackPhase.Ending => PlayerPlaybackPhase.Ending,
        NativePlayer.FfiPlaybackPhase.Ended => PlayerPlaybackPhase.Ended,
        _ => PlayerPlaybackPhase.Idle,
    };

    private static PlayerLinkPhase MapLink(NativePlayer.FfiLinkPhase l) => l switch
    {
        NativePlayer.FfiLinkPhase.Connecting => PlayerLinkPhase.Connecting,
        NativePlayer.FfiLinkPhase.Connected => PlayerLinkPhase.Connected,
        NativePlayer.FfiLinkPhase.Reconnecting => PlayerLinkPhase.Reconnecting,
        NativePlayer.FfiLinkPhase.Lost => PlayerLinkPhase.Lost,
        _ => PlayerLinkPhase.Idle,
    };

    private static PlayerClockSyncPhase MapClockSyncPhase(NativePlayer.FfiClockSyncPhase c) => c switch
    {
        NativePlayer.FfiClockSyncPhase.Syncing => PlayerClockSyncPhase.Syncing,
        NativePlayer.FfiClockSyncPhase.Synced => PlayerClockSyncPhase.Synced,
        NativePlayer.FfiClockSyncPhase.Failed => PlayerClockSyncPhase.Failed,
        _ => PlayerClockSyncPhase.NotRequired,
    };

    private static PlayerTrackRole? MapTrackRole(NativePlayer.FfiTrackRole r) => r switch
    {
        NativePlayer.FfiTrackRole.Video => PlayerTrackRole.Video,
        NativePlayer.FfiTrackRole.Audio => PlayerTrackRole.Audio,
        _ => null,
    };

    private static PlayerTrackState? MapTrackState(NativePlayer.FfiTrackState s) => s switch
    {
        NativePlayer.FfiTrackState.Pending => PlayerTrackState.Pending,
        NativePlayer.FfiTrackState.Ready => PlayerTrackState.Ready,
        NativePlayer.FfiTrackState.Failed => PlayerTrackState.Failed,
        _ => null,
    };

    /// <summary>
    /// Shared by every instance because DrainMetrics is static; sized to one batch.
    /// </summary>
    private static readonly NativePlayer.FfiMetric[] MetricScratch =
        new NativePlayer.FfiMetric[DrainBatch];

    /// <summary>Nests two scopes and disposes them in reverse order.</summary>
    private sealed class CompositeScope : IDisposable
    {
        private readonly IDisposable _first;
        private readonly IDisposable _second;

        public CompositeScope(IDisposable first, IDisposable second)
        {
            _first = first;
            _second = second;
        }

        public void Dispose()
        {
            // Disposed in the reverse of push order, as the log context expects nested scopes to
            // unwind.
            _second.Dispose();
            _first.Dispose();
        }
    }

    /// <summary>
    /// Releases the native engine.
    /// </summary>
    public void Dispose()
    {
        // The shared s_runnerQueue static is left as it is; it may serve other
        // live instances.
        _handle?.Dispose();
        // Nulling the field makes IsCreated false and every later call a no-op; a second Dispose
        // does nothing.
        _handle = null;
    }
}

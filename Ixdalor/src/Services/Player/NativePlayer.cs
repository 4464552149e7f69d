/*
 * Declares the managed side of the ixdalor_player native ABI: source-generated cdecl imports,
 * blittable structs whose field order mirrors native records, and int-backed enums for the codes
 * those calls and records carry. Callers obtain a handle from ixdalor_player_create, send commands
 * that return IxdalorStatus, and poll snapshots, track rows, events and metrics into
 * caller-supplied memory. Describe turns a non-Ok status into text and fetches the native
 * diagnostic only for Error. String results are copied into fixed-size stack buffers and decoded
 * as UTF-8 up to a clamped byte count. The two extension classifiers share one static flag that
 * switches both to fallback answers once the native library or entry point is found missing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Ixdalor.Services.Player;

/// <summary>
/// Raw L13 ABI. This class is the ONLY thing in Ixdalor allowed to reference
/// <c>ixdalor_player_*</c> entry points. Keeping it internal and sealing it in a file
/// preserves the "Rust owns the ABI" rule.
/// </summary>
internal static partial class NativePlayer
{
    /// <summary>Rust library name is <c>ixdalor_player</c>.</summary>
    internal const string Dll = "ixdalor_player";

    /// <summary>Rust <c>message_buf</c> capacity. Every copied-out string uses this buffer width.</summary>
    internal const int MessageCap = 512;

    /// <summary>OpenID wire-form capacity = <c>RegistryOpenId::MAX_WIRE_LEN</c> (36) + 1 (FFI atlas §2.1).</summary>
    internal const int OpenIdCap = 37;

    /// <summary>Native instrument capacity, including the NUL terminator.</summary>
    internal const int InstrumentCap = 16;

    /// <summary>Native metric name capacity, including the NUL terminator.</summary>
    internal const int MetricNameCap = 128;

    /// <summary>Native metric attribute capacity, including the NUL terminator.</summary>
    internal const int MetricAttrsCap = 256;

    /// <summary>Timecode is `HH:MM:SS:FF`. The timecode buffer capacity.</summary>
    internal const int TimecodeCap = 32;

    /// <summary>Bounded step arrays — 3 steps (connection / clock / asset) inline.</summary>
    internal const int LoadStepCap = 3;

    /// <summary>Media codec name capacity, including the NUL terminator.</summary>
    internal const int CodecCap = 64;

    /// <summary>
    /// Shared by MediaKindForExtension and IsBundleExtension. Either method sets it when it catches
    /// a missing library or entry point, and nothing here clears it. For the rest of the process,
    /// both methods return their fallback (Unknown, false) without calling native code or logging
    /// again.
    /// </summary>
    private static bool _classifierUnavailable;

    /// <summary>Creates the native player bound to a window handle.</summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_create(void* window_handle, IntPtr* out_handle);

    /// <summary>
    /// Counterpart of ixdalor_player_create, taking the IntPtr that call wrote to out_handle.
    /// Nothing on this side records that a handle was destroyed, so the owner must stop passing
    /// that IntPtr to other entry points afterwards.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial void ixdalor_player_destroy(IntPtr handle);

    /// <summary>Reads the Rust-owned player diagnostic for <see cref="IxdalorStatus.Error"/>.</summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial nuint ixdalor_player_last_error(byte* @out, nuint cap);

    /// <summary>
    /// Takes no handle. It fills a caller buffer of cap bytes and returns a byte count, and
    /// PeerOfflineSentence wraps it.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial nuint ixdalor_player_peer_offline_sentence(byte* @out, nuint cap);

    /// <summary>FFI atlas §35.4: registers the UI thread runner.</summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_register_ui_thread_runner(IntPtr handle, delegate* unmanaged[Cdecl]<void*, delegate* unmanaged[Cdecl]<void*, void>, void*, void> runner, void* ctx);

    /// <summary>
    /// byte** is passed through untouched, because StringMarshalling converts only string
    /// parameters. The caller builds the relay_count pointers itself and must keep them valid for
    /// the whole call.
    /// </summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_init_published(IntPtr handle, byte** relay_urls, nuint relay_count, ulong timeout_secs);

    /// <summary>FFI atlas §12.5: global process operation.</summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_sign_out();

    /// <summary>FFI atlas §12.9: invalidates the current clock-sync decision before refresh/reconnect/account/device scope change.</summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_invalidate_clock_sync(IntPtr handle);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_expose(IntPtr handle);

    /// <summary>
    /// These transport commands, down to set_looping, take the handle plus plain values and report
    /// their outcome only through IxdalorStatus. Describe can turn a non-Ok result into text.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_play(IntPtr handle);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_pause(IntPtr handle);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_stop(IntPtr handle);

    /// <summary>
    /// The position is in nanoseconds, the same unit as FfiMachineSnapshot.position_nanos; 1.5 s is
    /// 1_500_000_000.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_seek_nanos(IntPtr handle, ulong position_nanos);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_rate(IntPtr handle, double rate);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_step_frames(IntPtr handle, int count);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_cycle_playback_rate(IntPtr handle);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_rate_direction(IntPtr handle, IxdalorPlayDirection direction);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_start_scrubbing(IntPtr handle);

    /// <summary>
    /// The scrubbing calls read as a start, repeated updates and a finish. fraction is passed
    /// through as a raw double, with no range check on this side.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_update_scrubbing(IntPtr handle, double fraction);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_finish_scrubbing(IntPtr handle, double fraction);

    /// <summary>
    /// No clamping happens here; the double goes straight to native code.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_volume(IntPtr handle, double volume);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_toggle_mute(IntPtr handle);

    /// <summary>
    /// MarshalAs U1 makes muted cross as a single byte, 0 or 1, instead of a wider integer.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_track_mute(
        IntPtr handle, ulong flow_id, [MarshalAs(UnmanagedType.U1)] bool muted);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_looping(
        IntPtr handle, [MarshalAs(UnmanagedType.U1)] bool enabled);

    /// <summary>Codec + dims for a track row's media-size caption. `stream` selects Video-vs-Audio
    /// detail keys for a muxed (bundle) file; `stream = false` reads a pure video or audio track.</summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_get_track_caps(
        IntPtr handle, ulong flow_id, [MarshalAs(UnmanagedType.U1)] bool stream, FfiTrackCaps* @out);

    /// <summary>Initialize Rust diagnostics and Velopack Rust bridge. Must be called before any other FFI.</summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_init_logging(string log_dir, byte debug);

    /// <summary>Set centralized service/signal discovery addends. Must be called before account activity starts.</summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_discovery_services(string services_json);

    /// <summary>Must run before the first <see cref="ixdalor_player_open"/> and before any keystore decrypt consumer.</summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_identity(
        string keystore_dir, string keystore_service, string api_url);

    /// <summary>L13 §6.2. Hands the signed-in user and access token to the native session.</summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_set_user_session(string? user_id, string? access_token);

    /// <summary>
    /// Returns a byte count and writes at most cap bytes. ClassifyReason calls it with a 64-byte
    /// stack buffer.
    /// </summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial nuint ixdalor_player_classify_reason(string message, byte* @out, nuint cap);

    /// <summary>
    /// When file is null it marshals to a null pointer. The other strings become temporary
    /// NUL-terminated UTF-8 copies that live only for the call. SupportMessage supplies a 4096-byte
    /// buffer.
    /// </summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial nuint ixdalor_player_support_message(
        FfiSessionFailureKind kind, string sentence, string detail, string? file, string app, byte* @out, nuint cap);

    /// <summary>
    /// The enum comes back by value. Any int the native side returns is accepted, even one that is
    /// not a declared FfiMediaKind member.
    /// </summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial FfiMediaKind ixdalor_player_media_kind_for_extension(string ext);

    /// <summary>
    /// The U1 return attribute reads the result as one byte, and any nonzero value becomes true.
    /// </summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static partial bool ixdalor_player_is_bundle_extension(string ext);

    /// <summary>Rust-owned media taxonomy (ABI atlas §8.12).
    /// Unknown extension → <c>FfiMediaKind::Unknown</c> (fail-closed).</summary>
    internal static FfiMediaKind MediaKindForExtension(string extension)
    {
        // Checked first so that, after one failure, later calls skip the native call and don't
        // throw and catch the same exception again.
        if (_classifierUnavailable) return FfiMediaKind.Unknown;
        try
        {
            return ixdalor_player_media_kind_for_extension(extension);
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException)
        {
            // An older bundled ixdalor_player.dll lacks the classifier export — degrade to
            // Unknown (the FFI's own fail-closed answer) instead of faulting every file the
            // browser classifies.
            _classifierUnavailable = true;
            Ixdalor.Core.Logging.IxdalorLog.Warn(
                nameof(NativePlayer),
                $"ixdalor_player.dll classifier unavailable — file kinds degrade to Unknown ({ex.GetType().Name})",
                nameof(MediaKindForExtension));
            return FfiMediaKind.Unknown;
        }
    }

    /// <summary>ABI-exported bundle set.
    /// Degrades false when the export is absent (same reasoning as
    /// <see cref="MediaKindForExtension"/>).</summary>
    internal static bool IsBundleExtension(string extension)
    {
        // Reads the same flag MediaKindForExtension sets, so a failure in either classifier
        // disables both.
        if (_classifierUnavailable) return false;
        try
        {
            return ixdalor_player_is_bundle_extension(extension);
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException)
        {
            // Setting it here also makes MediaKindForExtension return Unknown from now on, without
            // a native call.
            _classifierUnavailable = true;
            Ixdalor.Core.Logging.IxdalorLog.Warn(
                nameof(NativePlayer),
                $"ixdalor_player.dll classifier unavailable — file kinds degrade to Unknown ({ex.GetType().Name})",
                nameof(IsBundleExtension));
            return false;
        }
    }

    /// <summary>ABI atlas §17.10: managed support sentences retain the stable Rust reason key.</summary>
    internal static unsafe string ClassifyReason(string message)
    {
        // Null or empty input returns the same "other" key the fallback path uses, without calling
        // native code.
        if (string.IsNullOrEmpty(message)) return "other";
        try
        {
            // The reason key buffer reuses CodecCap, so it is 64 bytes.
            byte* buffer = stackalloc byte[CodecCap];
            int written = (int)ixdalor_player_classify_reason(message, buffer, CodecCap);
            // A non-positive count yields "other". Otherwise at most 63 bytes are decoded: a
            // return of 12 decodes 12 bytes, and a return of 200 decodes only the first 63, so the
            // 64th byte is never read as text.
            return written <= 0 ? "other" : Encoding.UTF8.GetString(buffer, Math.Min(written, 63));
        }
        catch (EntryPointNotFoundException)
        {
            // An older bundled ixdalor_player.dll — fallback contract is reason = "other".
            return "other";
        }
    }

    /// <summary>
    /// Uses the 256-byte MetricAttrsCap width for its stack buffer, and returns an empty string
    /// when the count is zero.
    /// </summary>
    internal static unsafe string PeerOfflineSentence()
    {
        byte* buffer = stackalloc byte[MetricAttrsCap];
        int written = (int)ixdalor_player_peer_offline_sentence(buffer, MetricAttrsCap);
        // Decoding stops at 255 bytes; a reported count of 300 still yields only 255 bytes of
        // text.
        return written > 0 ? Encoding.UTF8.GetString(buffer, Math.Min(written, MetricAttrsCap - 1)) : string.Empty;
    }

    /// <summary>FFI atlas §17.12: Rust assembles the support-report body.</summary>
    internal static unsafe string SupportMessage(
        FfiSessionFailureKind kind, string sentence, string detail, string? file, string app)
    {
        // Puts 4096 bytes on the stack per call. The decoded report is capped at 4095 bytes, and a
        // zero or negative count gives an empty string.
        byte* buffer = stackalloc byte[4096];
        int written = (int)ixdalor_player_support_message(
            kind, sentence, detail, file, app, buffer, 4096);
        return written > 0 ? Encoding.UTF8.GetString(buffer, Math.Min(written, 4095)) : string.Empty;
    }

    /// <summary>
    /// The buffer is 1024 bytes, twice MessageCap. A missing entry point yields an empty string,
    /// which Describe then replaces with its generic text.
    /// </summary>
    internal static unsafe string LastError()
    {
        try
        {
            byte* buffer = stackalloc byte[1024];
            int written = (int)ixdalor_player_last_error(buffer, 1024);
            return written <= 0 ? string.Empty : Encoding.UTF8.GetString(buffer, Math.Min(written, 1023));
        }
        catch (EntryPointNotFoundException)
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Passing Ok yields "ixdalor_player call failed: Ok", so callers pass only non-Ok values. For
    /// Error, a non-empty native diagnostic is returned as it is, while an empty one gives
    /// "ixdalor_player call failed: Error".
    /// </summary>
    internal static string Describe(IxdalorStatus status)
    {
        // The Rust diagnostic is read only for Error. Other statuses are described by their enum
        // name, for example "ixdalor_player call failed: NullHandle".
        string diagnostic = status == IxdalorStatus.Error ? LastError() : string.Empty;
        return string.IsNullOrEmpty(diagnostic) ? $"ixdalor_player call failed: {status}" : diagnostic;
    }

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_reload(IntPtr handle);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_retry(IntPtr handle);

    /// <summary>
    /// Copies a whole FfiMachineSnapshot into caller memory. Its two 512-byte text fields and
    /// 32-byte timecode alone take 1056 bytes, so each poll copies over a kilobyte.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_poll_machine_snapshot(IntPtr handle, FfiMachineSnapshot* @out);

    /// <summary>
    /// index is a uint row index. The FfiTrackRow that comes back carries its own index field next
    /// to flow_id, role and state.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_get_track_row(IntPtr handle, uint index, FfiTrackRow* @out);

    /// <summary>
    /// Both degradation readers take an index and copy bytes into a caller buffer. Like the other
    /// nuint-returning readers, they return a byte count instead of a status.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial nuint ixdalor_player_get_degradation(IntPtr handle, uint index, byte* @out, nuint cap);

    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial nuint ixdalor_player_get_degradation_message(IntPtr handle, uint index, byte* @out, nuint cap);

    /// <summary>
    /// Fills a byte buffer rather than FfiLoadStep values; the typed load steps come from
    /// FfiMachineSnapshot.LoadSteps.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial nuint ixdalor_player_get_setup_steps(IntPtr handle, byte* @out, nuint cap);

    /// <summary>
    /// cap is the length of the FfiEvent array at out. Each FfiEvent is 516 bytes (a 4-byte kind
    /// plus 512 message bytes), so 16 entries take 8256 bytes. Read only the first *out_count
    /// entries.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_drain_events(IntPtr handle, FfiEvent* @out, nuint cap, nuint* out_count);

    /// <summary>
    /// Reports through IxdalorStatus rather than a byte count. OpenIdCap is the buffer width
    /// declared for the OpenID wire form.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_open_id(IntPtr handle, byte* @out, nuint cap);

    /// <summary>
    /// A null id marshals to a null pointer. The two force flags cross as one byte each, and
    /// start_nanos uses the same nanosecond unit as seek.
    /// </summary>
    [LibraryImport(Dll, StringMarshalling = StringMarshalling.Utf8)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static partial IxdalorStatus ixdalor_player_open(
        IntPtr handle,
        string sri,
        string? agent_id,
        string? node_id,
        string? local_agent_id,
        [MarshalAs(UnmanagedType.U1)] bool force_remote,
        [MarshalAs(UnmanagedType.U1)] bool force_full_reopen,
        ulong start_nanos);

    /// <summary>
    /// Takes no handle, unlike drain_events. Each FfiMetric is 16 + 128 + 8 + 256 = 408 bytes, with
    /// the double already 8-byte aligned at offset 144. out_dropped is a separate 64-bit output
    /// written next to out_count.
    /// </summary>
    [LibraryImport(Dll)]
    [UnmanagedCallConv(CallConvs = new[] { typeof(CallConvCdecl) })]
    internal static unsafe partial IxdalorStatus ixdalor_player_drain_metrics(FfiMetric* @out, nuint cap, nuint* out_count, ulong* out_dropped);

    /// <summary>
    /// Mirrors the native record field by field. C# structs default to sequential layout, so
    /// reordering, inserting or resizing any field shifts every later offset the native side
    /// writes. Byte fields such as has_duration act as flags where 0 means false.
    /// </summary>
    internal unsafe struct FfiMachineSnapshot
    {
        internal ulong seq;
        internal FfiMode mode;
        internal FfiSessionPhase session;
        internal FfiOpeningKind opening_kind;
        internal uint recovery_attempt;
        internal FfiPlaybackPhase playback;
        internal byte playback_will_resume;
        internal FfiLinkPhase link;
        internal FfiClockSyncPhase clock_sync;
        internal uint track_count;
        internal uint degradation_count;
        /// <summary>
        /// FailureReason returns null unless has_failure_reason is nonzero.
        /// </summary>
        internal fixed byte session_failure_reason[MessageCap];
        internal byte has_failure_reason;
        internal fixed byte session_failure_detail[MessageCap];
        internal FfiSessionFailureKind session_failure_kind;
        internal FfiFailureAction session_failure_action;
        internal ulong session_recheck_after_ms;
        internal ulong position_nanos;
        internal ulong duration_nanos;
        internal byte has_duration;
        internal ulong frame_number;
        /// <summary>
        /// The frame rate stays a rational pair; 30000/1001 is about 29.97 fps.
        /// </summary>
        internal int framerate_numer;
        internal int framerate_denom;
        internal double playback_rate;
        internal double volume;
        internal byte muted;
        internal byte looping;
        internal FfiTransport transport;
        internal byte has_rtt;
        internal uint rtt_ms;
        internal uint output_device;
        internal fixed byte timecode[TimecodeCap];
        internal byte timecode_valid;
        internal FfiLoadStage load_stage;
        /// <summary>
        /// Only the first load_step_count ints count, and LoadSteps caps that number at three.
        /// </summary>
        internal fixed int load_steps[LoadStepCap];
        internal uint load_step_count;
        internal int load_current_step;
        internal byte intends_play;
        internal byte intent_reached;

        /// <summary>
        /// Returns null when timecode_valid is 0, so an absent timecode is distinct from an empty
        /// one. Otherwise the buffer is pinned and read with its full 32-byte width.
        /// </summary>
        internal string? Timecode()
        {
            if (timecode_valid == 0) return null;
            fixed (byte* raw = timecode)
            {
                return Utf8.FromFixed(raw, TimecodeCap);
            }
        }

        internal FfiLoadStep[] LoadSteps()
        {
            // Clamping to LoadStepCap keeps the loop inside the inline array: a native count of 5
            // still reads only 3 ints, and a count of 0 gives an empty array.
            int count = (int)Math.Min(load_step_count, LoadStepCap);
            var steps = new FfiLoadStep[count];
            fixed (int* raw = load_steps)
            {
                for (int i = 0; i < count; i++)
                {
                    // The cast is not validated, so a stored 7 becomes an undeclared FfiLoadStep
                    // value.
                    steps[i] = (FfiLoadStep)raw[i];
                }
            }
            return steps;
        }

        internal string? FailureReason()
        {
            if (has_failure_reason == 0) return null;
            fixed (byte* raw = session_failure_reason)
            {
                return Utf8.FromFixed(raw, MessageCap);
            }
        }

        internal string? FailureDetail()
        {
            fixed (byte* raw = session_failure_detail)
            {
                return Utf8.FromFixed(raw, MessageCap);
            }
        }
    }

    /// <summary>
    /// Follows the same layout rule as the snapshot. One row comes back per get_track_row call,
    /// with muted as a 0/1 byte and failure_reason read through FailureReason.
    /// </summary>
    internal unsafe struct FfiTrackRow
    {
        internal ulong flow_id;
        internal FfiTrackRole role;
        internal uint index;
        internal FfiTrackState state;
        internal byte muted;
        internal fixed byte failure_reason[MessageCap];

        internal string? FailureReason()
        {
            fixed (byte* raw = failure_reason)
            {
                return Utf8.FromFixed(raw, MessageCap);
            }
        }
    }

    /// <summary>
    /// Message maps a null decode to an empty string, so its callers get a non-null string.
    /// </summary>
    internal unsafe struct FfiEvent
    {
        internal FfiEventKind kind;
        internal fixed byte message[MessageCap];

        internal string Message()
        {
            fixed (byte* raw = message)
            {
                return Utf8.FromFixed(raw, MessageCap) ?? string.Empty;
            }
        }
    }

    /// <summary>
    /// Instrument and Name fall back to an empty string through ??. Attributes parses the 256-byte
    /// attribute buffer.
    /// </summary>
    internal unsafe struct FfiMetric
    {
        internal fixed byte instrument[InstrumentCap];
        internal fixed byte name[MetricNameCap];
        internal double value;
        internal fixed byte attributes[MetricAttrsCap];

        internal string Instrument()
        {
            fixed (byte* raw = instrument)
            {
                return Utf8.FromFixed(raw, InstrumentCap) ?? string.Empty;
            }
        }

        internal string Name()
        {
            fixed (byte* raw = name)
            {
                return Utf8.FromFixed(raw, MetricNameCap) ?? string.Empty;
            }
        }

        /// <summary>
        /// Splits on commas, then splits each part at its first '='. "a=1,b=x=y" yields (a,1) and
        /// (b,x=y), and "k=" yields k with an empty value. A part with no '=' or starting with '=',
        /// such as "=v", is dropped. Keys are neither trimmed nor deduplicated, so "a=1,a=2" keeps
        /// both pairs.
        /// </summary>
        internal IReadOnlyList<KeyValuePair<string, string>> Attributes()
        {
            fixed (byte* raw = attributes)
            {
                string? text = Utf8.FromFixed(raw, MetricAttrsCap);
                // Null or empty text returns the shared empty array instead of allocating a list.
                if (string.IsNullOrEmpty(text)) return Array.Empty<KeyValuePair<string, string>>();

                var pairs = new List<KeyValuePair<string, string>>();
                foreach (string part in text.Split(',', StringSplitOptions.None))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0)
                    {
                        pairs.Add(new KeyValuePair<string, string>(part.Substring(0, eq), part[(eq + 1)..]));
                    }
                }
                return pairs;
            }
        }
    }

    /// <summary>
    /// Carries video-style fields (width, height, frame rate) and audio-style fields (sample rate,
    /// channels, layout, bit depth) in one record, so one struct serves any track row. codec and
    /// channel_layout are both 64-byte buffers.
    /// </summary>
    internal unsafe struct FfiTrackCaps
    {
        internal fixed byte codec[CodecCap];
        internal uint width;
        internal uint height;
        internal uint frame_rate_numer;
        internal uint frame_rate_denom;
        internal uint sample_rate;
        internal uint channels;
        internal fixed byte channel_layout[CodecCap];
        internal uint bit_depth;
        internal ulong bit_rate;

        internal string? Codec()
        {
            fixed (byte* raw = codec)
            {
                return Utf8.FromFixed(raw, CodecCap);
            }
        }

        internal string? ChannelLayout()
        {
            fixed (byte* raw = channel_layout)
            {
                return Utf8.FromFixed(raw, CodecCap);
            }
        }
    }

    /// <summary>
    /// Each enum here is int-backed to match a 4-byte native integer, and its numeric values are
    /// part of the ABI. Renumbering or reordering members changes what the native codes mean on
    /// this side.
    /// </summary>
    internal enum FfiClockSyncPhase : int
    {
        NotRequired = 0,
        Syncing = 1,
        Synced = 2,
        Failed = 3,
    }

    internal enum FfiEventKind : int
    {
        Error = 0,
        Warning = 1,
        AssetUnavailable = 2,
    }

    internal enum FfiFailureAction : int
    {
        None = 0,
        Reconnect = 1,
        ContactSupport = 2,
        AwaitFile = 3,
        Setup = 4,
    }

    internal enum FfiLinkPhase : int
    {
        Idle = 0,
        Connecting = 1,
        Connected = 2,
        Reconnecting = 3,
        Lost = 4,
    }

    /// <summary>
    /// The snapshot's current stage. It is separate from FfiLoadStep, which names the entries in
    /// load_steps.
    /// </summary>
    internal enum FfiLoadStage : int
    {
        Inactive = 0,
        Connecting = 1,
        SyncingClock = 2,
        Loading = 3,
        Reconnecting = 4,
        Disconnected = 5,
        Buffering = 6,
    }

    internal enum FfiLoadStep : int
    {
        Connection = 0,
        Clock = 1,
        Asset = 2,
    }

    /// <summary>
    /// MediaKindForExtension returns Unknown (0) both for unrecognized extensions and when the
    /// classifier cannot be reached.
    /// </summary>
    internal enum FfiMediaKind : int
    {
        Unknown = 0,
        Video = 1,
        Audio = 2,
        Image = 3,
        Subtitle = 4,
        Presentation = 5,
        Spreadsheet = 6,
        Model = 7,
        Document = 8,
    }

    internal enum FfiMode : int
    {
        Empty = 0,
        Local = 1,
        Published = 2,
    }

    internal enum FfiOpeningKind : int
    {
        None = 0,
        Fresh = 1,
        HotSwap = 2,
        Recovery = 3,
    }

    internal enum FfiPlaybackPhase : int
    {
        Idle = 0,
        Paused = 1,
        Starting = 2,
        Playing = 3,
        Pausing = 4,
        Seeking = 5,
        Scrubbing = 6,
        Ended = 7,
        Ending = 8,
    }

    internal enum FfiSessionFailureKind : int
    {
        None = 0,
        Unsupported = 1,
        NeedsSetup = 2,
        FileUnavailable = 3,
        StorageNotResponding = 4,
        ConnectionLost = 5,
        SourceNotDelivering = 6,
        AuthExpired = 7,
        ClockSync = 8,
        Unknown = 9,
        Internal = 10,
    }

    internal enum FfiSessionPhase : int
    {
        Empty = 0,
        Opening = 1,
        Ready = 2,
        Recovering = 3,
        Failed = 4,
        Degraded = 5,
    }

    internal enum FfiTrackRole : int
    {
        None = 0,
        Video = 1,
        Audio = 2,
    }

    internal enum FfiTrackState : int
    {
        None = 0,
        Pending = 1,
        Ready = 2,
        Failed = 3,
    }

    internal enum FfiTransport : int
    {
        Unknown = 0,
        Direct = 1,
        Relay = 2,
    }

    internal enum IxdalorPlayDirection : int
    {
        Forward = 0,
        Backward = 1,
    }

    /// <summary>
    /// Ok is 0. Describe reads the native diagnostic only for Error and describes every other
    /// non-Ok value by its member name.
    /// </summary>
    internal enum IxdalorStatus : int
    {
        Ok = 0,
        NullHandle = 1,
        NullArgument = 2,
        InvalidUtf8 = 3,
        Panic = 4,
        Error = 5,
        Unsupported = 6,
        BufferTooSmall = 7,
    }
}

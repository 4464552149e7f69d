using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Entity.Agent.V1;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Metrics;

namespace Ixdalor.Services;

/// <summary>
/// Deep GraphQL capture. Armed only while the server holds an active,
/// unexpired session (delivered over the event stream). Entries flow to the
/// Helper in batches, and the deadline is also enforced locally as a
/// backstop: a dead Helper or a lost stream leaves no indefinite Armed state.
/// Bodies live only in short-lived heap buffers — nothing is persisted
/// client-side.
/// </summary>
public static class GraphQLCaptureController
{
    private const string LogCategory = "GraphQLCapture";

    /// <summary>Source tag sent with every pushed batch.</summary>
    private const string SourceName = "langohr";

    /// <summary>Bounded retention: past this the oldest pending entries go.</summary>
    private const int MaxPending = 256;

    /// <summary>One body's cap. Larger bodies are replaced by a size marker.</summary>
    private const int MaxBodyBytes = 262_144;

    /// <summary>Most entries sent in one push.</summary>
    private const int FlushBatchSize = 32;

    public static bool IsArmed
    {
        get
        {
            // Fast path reads the volatile flag without the lock; a disarmed controller never
            // re-arms here, so a stale true is settled under the lock below.
            if (!_armed) return false;
            lock (Gate)
            {
                // Local backstop: a host that stops delivering cannot extend
                // a window past its deadline.
                if (_armed && _expiresAtUnix > 0
                    && DateTimeOffset.UtcNow.ToUnixTimeSeconds() > _expiresAtUnix)
                {
                    // Disarm also clears pending entries and the session, so an expired window
                    // cannot push anything afterwards.
                    Disarm();
                    IxdalorLog.Info(LogCategory, "graphql capture disarmed (deadline reached)");
                }
                return _armed;
            }
        }
    }

    public static void Configure(HelperClient client)
    {
        lock (Gate)
            _client = client;
    }

    /// <summary>Applies one authoritative StateDelta.graphql_capture.</summary>
    public static void UpdateFromEvent(GraphqlCaptureState state)
    {
        lock (Gate)
        {
            // Only a change of state is logged; repeated armed deltas just refresh the session id
            // and deadline.
            bool previously = _armed;
            if (state.Armed)
            {
                // An armed state with ExpiresAtUnix of zero has no local deadline; IsArmed skips
                // the check when the value is not positive.
                _armed = true;
                _sessionId = state.SessionId;
                _expiresAtUnix = state.ExpiresAtUnix;
            }
            else
            {
                Disarm();
            }
            if (previously != _armed)
                IxdalorLog.Info(LogCategory, _armed ? "graphql capture armed" : "graphql capture disarmed");
        }
    }

    /// <summary>
    /// Disarm-on-loss: call when the EventStream ends for any reason — a
    /// dead Helper or silent agent must not strand a capture window open.
    /// </summary>
    public static void DisarmOnStreamLoss()
    {
        lock (Gate)
        {
            if (!_armed) return;
            Disarm();
        }
        // Logged outside the lock, and only when this call actually disarmed.
        IxdalorLog.Info(LogCategory, "graphql capture disarmed (event stream lost)");
    }

    /// <summary>Records one observed exchange. Dropped while disarmed.</summary>
    public static void Record(Exchange exchange)
    {
        // Built before taking the lock so body sizing stays out of the critical section; the entry
        // is thrown away if capture is disarmed meanwhile.
        var entry = MakeEntry(exchange);
        bool schedule;
        lock (Gate)
        {
            if (!_armed) return;      // raced with disarm
            _pending.Enqueue(entry);
            // Oldest entries go first; _dropped counts them so the next batch reports the loss,
            // e.g. 260 queued gives 4 dropped.
            while (_pending.Count > MaxPending)
            {
                _pending.Dequeue();
                _dropped++;
            }
            // At most one flush loop runs at a time; later records only join the queue it drains.
            schedule = !_flushScheduled;
            _flushScheduled = true;
        }
        if (schedule)
            _ = FlushAfterDelayAsync();
    }

    private static async Task FlushAfterDelayAsync()
    {
        // Records arriving within this delay share one loop, so they go out in batches rather than
        // one call each.
        await Task.Delay(FlushDelay).ConfigureAwait(false);
        while (true)
        {
            HelperClient client;
            PushGraphqlCaptureRequest request;
            lock (Gate)
            {
                // The loop ends and clears the flag in the same locked step, so a record arriving
                // after this check schedules a fresh loop instead of being stranded.
                if (!_armed || _client is null || _pending.Count == 0)
                {
                    _flushScheduled = false;
                    return;
                }
                client = _client;
                request = new PushGraphqlCaptureRequest
                {
                    SessionId = _sessionId,
                    Source = SourceName,
                    Dropped = _dropped,
                };
                // Sends up to 32 entries per call; with 70 pending the loop sends 32, 32, then 6.
                int take = Math.Min(FlushBatchSize, _pending.Count);
                for (int i = 0; i < take; i++) request.Entries.Add(_pending.Dequeue());
                // The drop count travels once, with this batch only.
                _dropped = 0;
            }
            try
            {
                // The push happens outside the lock so Record is never blocked on the RPC; a
                // failure after dequeue loses this batch.
                if (!await client.PushGraphqlCaptureAsync(request).ConfigureAwait(false))
                {
                    // rejected (stale session): stop capturing quietly
                    DisarmAndStopFlushing();
                    IxdalorLog.Info(LogCategory, "graphql capture push rejected (stale session) — disarmed");
                    return;
                }
            }
            catch (Exception ex)
            {
                // backstop: a dead Helper must not queue entries unboundedly
                IxdalorLog.Warn(LogCategory, $"PushGraphqlCapture failed, disarming: {ex.Message}");
                DisarmAndStopFlushing();
                return;
            }
        }
    }

    /// <summary>
    /// Clears _flushScheduled as well, because the loop returns without passing its own exit check.
    /// </summary>
    private static void DisarmAndStopFlushing()
    {
        lock (Gate)
        {
            Disarm();
            _flushScheduled = false;
        }
    }

    /// <summary>
    /// Callers must hold Gate; the method takes no lock itself.
    /// </summary>
    private static void Disarm()
    {
        _armed = false;
        _sessionId = "";
        _expiresAtUnix = 0;
        _pending.Clear();
        _dropped = 0;
    }

    private static CapturedGraphqlEntry MakeEntry(Exchange exchange)
    {
        var entry = new CapturedGraphqlEntry
        {
            OperationName = exchange.OperationName,
            OperationKind = exchange.IsMutation
                ? CapturedGraphqlEntry.Types.OperationKind.Mutation
                : CapturedGraphqlEntry.Types.OperationKind.Query,
            Url = exchange.Url,
            StartedAtUnixMs = exchange.StartedAtUnixMs,
            DurationMs = exchange.DurationMs,
            StatusCode = exchange.StatusCode,
            Error = exchange.Error,
        };
        (entry.RequestBody, entry.RequestTruncated, entry.RequestOriginalBytes) = BodyField(exchange.RequestBody);
        (entry.ResponseBody, entry.ResponseTruncated, entry.ResponseOriginalBytes) = BodyField(exchange.ResponseBody);
        return entry;
    }

    private static (string Body, bool Truncated, ulong OriginalBytes) BodyField(string? body)
    {
        // Null and empty bodies both become an empty, untruncated field of size 0.
        if (string.IsNullOrEmpty(body)) return ("", false, 0);
        // The cap is measured in UTF-8 bytes, not characters, so non-ASCII text reaches it sooner.
        ulong size = (ulong)Encoding.UTF8.GetByteCount(body);
        return size > MaxBodyBytes
            ? ($"[body too large: {size} bytes]", true, size)
            : (body, false, size);
    }

    /// <summary>Recorded entries coalesce over this window into batched RPCs.</summary>
    private static readonly TimeSpan FlushDelay = TimeSpan.FromMilliseconds(500);

    private static readonly object Gate = new();
    private static readonly Queue<CapturedGraphqlEntry> _pending = new();
    private static HelperClient? _client;
    private static volatile bool _armed;
    private static string _sessionId = "";
    private static long _expiresAtUnix;
    private static ulong _dropped;
    private static bool _flushScheduled;

    /// <summary>
    /// A finished GraphQL exchange, as the capture handler observed it.
    /// Bodies are only present while capture is armed — the handler skips
    /// reading them otherwise, keeping the idle path copy-free.
    /// </summary>
    public sealed class Exchange
    {
        public string OperationName { get; set; } = "";
        public bool IsMutation { get; set; }
        public string Url { get; set; } = "";
        public long StartedAtUnixMs { get; set; }
        public uint DurationMs { get; set; }
        public int StatusCode { get; set; }
        public string Error { get; set; } = "";
        public string? RequestBody { get; set; }
        public string? ResponseBody { get; set; }
    }
}

/// <summary>
/// Handler that observes one exchange's request and response buffers while
/// capture is armed. It never alters what the server saw or what the app
/// received — the body reads below only buffer the content streams.
/// </summary>
public sealed class GraphQLCaptureHandler : DelegatingHandler
{
    protected override async Task<HttpResponseMessage> SendAsync(
        HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // When disarmed, the request goes through untouched and no body is read.
        if (!GraphQLCaptureController.IsArmed)
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

        var exchange = new GraphQLCaptureController.Exchange
        {
            Url = request.RequestUri?.ToString() ?? "",
            StartedAtUnixMs = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
        };
        if (request.Content is not null)
        {
            // The body is read before sending so the operation name is known even if the send
            // throws.
            exchange.RequestBody = await request.Content.ReadAsStringAsync(cancellationToken)
                .ConfigureAwait(false);
            DescribeOperation(exchange);
        }

        var stopwatch = Stopwatch.StartNew();
        HttpResponseMessage response;
        try
        {
            response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            exchange.DurationMs = ElapsedMs(stopwatch);
            // Status 0 marks a transport failure with no HTTP response.
            exchange.StatusCode = 0;
            exchange.Error = ex.Message;
            GraphQLCaptureController.Record(exchange);
            throw;
        }

        exchange.DurationMs = ElapsedMs(stopwatch);
        exchange.StatusCode = (int)response.StatusCode;
        try
        {
            // Buffering first lets the app still read the response content after it has been
            // captured here.
            await response.Content.LoadIntoBufferAsync().ConfigureAwait(false);
            exchange.ResponseBody = await response.Content.ReadAsStringAsync(cancellationToken)
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // A failed body read is recorded as an error but the response is still returned.
            exchange.Error = $"capture could not read response body: {ex.Message}";
        }
        GraphQLCaptureController.Record(exchange);
        return response;
    }

    private static uint ElapsedMs(Stopwatch stopwatch)
        => (uint)Math.Clamp(stopwatch.ElapsedMilliseconds, 0, uint.MaxValue);

    /// <summary>
    /// Pulls operation name + kind out of a GraphQL-over-HTTP JSON body;
    /// anything else leaves the metadata empty.
    /// </summary>
    private static void DescribeOperation(GraphQLCaptureController.Exchange exchange)
    {
        try
        {
            using var document = JsonDocument.Parse(exchange.RequestBody!);
            var root = document.RootElement;
            if (root.ValueKind != JsonValueKind.Object) return;
            if (root.TryGetProperty("operationName", out var name)
                && name.ValueKind == JsonValueKind.String)
                exchange.OperationName = name.GetString() ?? "";
            if (root.TryGetProperty("query", out var query)
                && query.ValueKind == JsonValueKind.String)
                exchange.IsMutation = (query.GetString() ?? "").TrimStart()
                    .StartsWith("mutation", StringComparison.Ordinal);
        }
        catch (JsonException) { /* non-GraphQL body */ }
    }
}

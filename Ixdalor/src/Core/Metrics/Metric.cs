using System.Diagnostics.Metrics;
using Microsoft.Win32;
using Ixdalor.Core.Logging;
using Ixdalor.Services;
using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;

namespace Ixdalor.Core.Metrics;

/// <summary>
/// Client metrics → OpenTelemetry OTLP → Dash0.
///
/// Measures the helper half of the app in the field — engine bring-up time, gRPC duration and
/// mount latency.
///
/// Disabled when the build carries no ingest key: such a build exports nothing.
/// </summary>
public static class Metric
{
    private const string LogCategory = "Metrics";
    private const string MeterName = "ixdalor-langohr";

    /// <summary>
    /// One lock guards the meter, the provider, every instrument table and the agent fields; the
    /// gauge callbacks take it too.
    /// </summary>
    private static readonly object Gate = new();

    private static Meter? _meter;
    private static MeterProvider? _provider;

    private static readonly Dictionary<string, Counter<long>> Counters = new();
    private static readonly Dictionary<string, Histogram<double>> Histograms = new();
    private static readonly Dictionary<string, ObservableGauge<double>> Gauges = new();
    /// <summary>
    /// The latest reading per gauge name; the observable callback returns only this, so a later
    /// Gauge call replaces the earlier value and nothing accumulates.
    /// </summary>
    private static readonly Dictionary<string, Measurement<double>> GaugeReadings = new();

    /// <summary>Stamped onto every measurement as agent_id / agent_version.</summary>
    private static string? _agentId;
    private static string? _agentVersion;

    /// <summary>
    /// Unit per metric. Declared rather than inferred from the name, so a suffix rule cannot unit
    /// any of them wrongly. This table must agree with docs/metrics/contract.md.
    /// </summary>
    private static readonly Dictionary<string, string> Units = new()
    {
        // ixdalor-langohr
        ["langohr.cache.notice_action"] = "1",
        ["langohr.cache.notice_shown"] = "1",
        ["langohr.graphql.duration_ms"] = "ms",
        ["langohr.graphql.error"] = "1",
        ["langohr.grpc.duration_ms"] = "ms",
        ["langohr.helper.online"] = "1",
        ["langohr.helper.restart"] = "1",
        ["langohr.mount.op_ms"] = "ms",
        ["langohr.mount.unresponsive"] = "1",
        ["langohr.player.metrics.dropped"] = "1",
        ["langohr.thumbnail.cache_hit"] = "1",
        ["langohr.thumbnail.fetch_failed"] = "1",
        ["langohr.thumbnail.fetch_ms"] = "ms",
        ["langohr.update.beta_channel"] = "1",
        ["ixdalor.player.engine_init_failed"] = "1",
        ["ixdalor.player.engine_init_ms"] = "ms",
        ["langohr.billing.commit"] = "{commit}",
        // ixdalor-player (relayed)
        ["ixdalor.player.clock.failed"] = "{failure}",
        ["ixdalor.player.clock.sync_ms"] = "ms",
        ["ixdalor.player.notice"] = "1",
        ["ixdalor.player.open.attempt"] = "1",
        ["ixdalor.player.probe.abandoned"] = "{thread}",
        ["ixdalor.player.probe.abandoned_ms"] = "ms",
        ["ixdalor.player.probe.timeout"] = "{timeout}",
        ["ixdalor.player.open.duration_ms"] = "ms",
        ["ixdalor.player.open.failed"] = "1",
        ["ixdalor.player.open.succeeded"] = "1",
        ["ixdalor.player.open.superseded"] = "1",
        ["ixdalor.player.open.ttff_ms"] = "ms",
        ["ixdalor.player.recovery.reload"] = "1",
        ["ixdalor.player.session.degraded"] = "1",
        ["ixdalor.player.session.duration_s"] = "s",
        ["ixdalor.player.session.started"] = "1",
        ["ixdalor.player.viewer.preroll.timeout"] = "1",
        ["ixdalor.player.viewer.reconnect"] = "1",
        ["ixdalor.player.viewer.rtt.terminal"] = "1",
    };

    /// <summary>
    /// Returns null for an unlisted name, so the instrument is still created and exported, just
    /// without a unit, and a warning is logged on first creation.
    /// </summary>
    private static string? UnitFor(string name)
    {
        if (Units.TryGetValue(name, out var unit))
        {
            return unit;
        }
        // A metric with no declared unit means the contract has drifted. Say so rather than
        // export one that is silently wrong.
        IxdalorLog.Warn(LogCategory, $"metric '{name}' declares no unit; add it to Metric.Units and docs/metrics/contract.md");
        return null;
    }

    /// <summary>
    /// Agent identity goes in first, so a caller tag named agent_id or agent_version overwrites it;
    /// duplicate caller keys keep the last value.
    /// </summary>
    private static KeyValuePair<string, object?>[] Merged(IEnumerable<KeyValuePair<string, string>>? tags)
    {
        var merged = new Dictionary<string, object?>();
        if (_agentId is not null)
        {
            merged["agent_id"] = _agentId;
        }
        if (_agentVersion is not null)
        {
            merged["agent_version"] = _agentVersion;
        }
        if (tags is not null)
        {
            foreach (var (key, value) in tags)
            {
                merged[key] = value;
            }
        }
        return [.. merged];
    }

    /// <summary>
    /// Resource attributes are fixed when the provider is built, so a helper device id stored later
    /// only shows up after a restart.
    /// </summary>
    private static ResourceBuilder BuildResource() => ResourceBuilder.CreateEmpty().AddAttributes(
        new Dictionary<string, object>
        {
            ["service.name"] = MeterName,
            ["service.version"] = AppVersionGate.Current ?? "unknown",
            ["deployment.environment"] = HelperIdentifier.ResolveEnv() ?? "prod",
            ["device.id"] = DeviceId,
            ["os.type"] = "windows",
            ["os.version"] = Environment.OSVersion.Version.ToString(),
        });

    /// <summary>
    /// The Dash0 dataset this build writes to — derived from the build environment so a production
    /// host and a development machine never share one.
    /// </summary>
    private static string Dash0Dataset
    {
        get
        {
            // An unset environment counts as production: null, prod, production and beta all map
            // to "production", and any other value maps to "default".
            var env = HelperIdentifier.ResolveEnv();
            return env is null or "prod" or "production" or "beta" ? "production" : "default";
        }
    }

    /// <summary>Dash0's ingress endpoint.</summary>
    private static Uri Dash0MetricsEndpoint => new("https://ingress.us-west-2.aws.dash0.com:4318/v1/metrics");

    /// <summary>
    /// The hardware id stored for the helper, or the install id when none was stored.
    /// </summary>
    private static string DeviceId
    {
        get
        {
            // CreateSubKey opens the key, or creates it if it is absent, so a first launch does
            // not throw here. A blank or non-string value falls through to the install id.
            try
            {
                using var key = Registry.CurrentUser.CreateSubKey(HelperIdentifier.PreferencesKeyPath);
                if (key?.GetValue(HelperDeviceIdValueName) is string deviceId && !string.IsNullOrEmpty(deviceId))
                {
                    return deviceId;
                }
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"helper device id read failed: {ex.Message}");
            }
            // Falling back here ties the series to the install id until a helper id has been
            // stored and the app relaunched.
            return InstallId;
        }
    }

    /// <summary>
    /// Registry value holding the helper's hardware id.
    /// </summary>
    private const string HelperDeviceIdValueName = "HelperDeviceId";

    public static void RememberHelperDeviceId(string deviceId)
    {
        // An empty id is ignored, so it never replaces a stored value.
        if (string.IsNullOrEmpty(deviceId))
        {
            return;
        }
        try
        {
            using var key = Registry.CurrentUser.CreateSubKey(HelperIdentifier.PreferencesKeyPath);
            // The write is skipped when the value is unchanged, which avoids a registry write and
            // a log line on every report.
            if (key?.GetValue(HelperDeviceIdValueName) as string == deviceId)
            {
                return;
            }
            key?.SetValue(HelperDeviceIdValueName, deviceId, RegistryValueKind.String);
            IxdalorLog.Info(LogCategory, "stored the helper's hardware UUID; device.id adopts it on the next launch");
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"helper device id write failed: {ex.Message}");
        }
    }

    /// <summary>
    /// A random anonymous id, persisted per user — the fallback when the helper has not reported a
    /// hardware id yet.
    /// </summary>
    private static readonly Lazy<string> LazyInstallId = new(ReadInstallId);

    /// <summary>
    /// Lazy resolves this once per process, so every later read returns the same id even if the
    /// registry write failed.
    /// </summary>
    public static string InstallId => LazyInstallId.Value;

    private static string ReadInstallId()
    {
        try
        {
            using var key = Registry.CurrentUser.CreateSubKey(HelperIdentifier.PreferencesKeyPath);
            if (key?.GetValue(InstallDeviceIdValueName) is string existing && !string.IsNullOrEmpty(existing))
            {
                return existing;
            }
            // The id is minted only when none is stored, and it is reused on every later launch
            // once persisted.
            var minted = Guid.NewGuid().ToString();
            key?.SetValue(InstallDeviceIdValueName, minted, RegistryValueKind.String);
            return minted;
        }
        catch (Exception ex)
        {
            // Unpersisted ids read as several devices each pushing a separate time series.
            IxdalorLog.Warn(LogCategory, $"install id read/write failed: {ex.Message}");
            // A fresh GUID per process means each launch reports as a new device until the
            // registry becomes writable.
            return Guid.NewGuid().ToString();
        }
    }

    /// <summary>Distinct from HelperDeviceIdValueName: this is the fallback identity and must not be
    /// mistaken for the value the helper reports.</summary>
    private const string InstallDeviceIdValueName = "MetricsDeviceId";

    /// <summary>
    /// Build the provider once. The agent identity is attached to every measurement once
    /// SetAgentId / SetAgentVersion have been called.
    /// </summary>
    public static void Bootstrap()
    {
        lock (Gate)
        {
            // Bootstrap is idempotent; a second call after success does nothing. After a failure
            // or a missing key, _meter stays null, so a later call tries again.
            if (_meter is not null)
            {
                return;
            }

            var key = BuildConfig.Dash0IngestKey;
            if (string.IsNullOrEmpty(key))
            {
                // Silent about it was indistinguishable from "nothing is misbehaving".
                IxdalorLog.Error(LogCategory,
                    "metrics DISABLED — no dash0 ingest key in this build; no client metrics will be exported");
                return;
            }

            try
            {
                // With no instrument calls reaching a meter, Counter, Histogram and Gauge all
                // return early while _meter is null.
                _meter = new Meter(MeterName);
                _provider = Sdk.CreateMeterProviderBuilder()
                    .AddMeter(MeterName)
                    .SetResourceBuilder(BuildResource())
                    .AddView(instrument => instrument.GetType().Name.Contains("Histogram", StringComparison.Ordinal)
                        ? new Base2ExponentialBucketHistogramConfiguration { MaxSize = 160, MaxScale = 20 }
                        : null)
                    .AddOtlpExporter((exporter, reader) =>
                    {
                        exporter.Endpoint = Dash0MetricsEndpoint;
                        exporter.Protocol = OtlpExportProtocol.HttpProtobuf;
                        // The OTLP exporter reads headers as comma-separated key=value pairs, so
                        // neither the key nor the dataset may contain a comma.
                        exporter.Headers = $"Authorization=Bearer {key},Dash0-Dataset={Dash0Dataset}";
                        // Sixty seconds per export; any counts after the last export are only sent
                        // by Flush or by disposing the provider.
                        reader.PeriodicExportingMetricReaderOptions.ExportIntervalMilliseconds = 60_000;
                        // Delta, not cumulative. A cumulative counter whose process exits mid-interval
                        // loses that interval's counts outright; delta keeps each one.
                        reader.TemporalityPreference = MetricReaderTemporalityPreference.Delta;
                    })
                    .Build();

                IxdalorLog.Info(LogCategory, $"metrics enabled → dash0 dataset={Dash0Dataset}");
            }
            catch (Exception ex)
            {
                // Reset both so a half-built state never looks enabled and Bootstrap can run
                // again.
                _meter = null;
                _provider = null;
                IxdalorLog.Error(LogCategory, "metrics bootstrap failed; metrics disabled.", ex);
            }
        }
    }

    /// <summary>
    /// Push everything buffered now. Called on shutdown, so the last interval is not lost.
    /// </summary>
    public static void Flush()
    {
        MeterProvider? provider;
        lock (Gate)
        {
            provider = _provider;
        }
        try
        {
            // Waits at most 5,000 ms. It runs outside Gate, so the gauge callbacks can take
            // Gate while the flush collects.
            provider?.ForceFlush(5_000);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"metrics flush raised: {ex.Message}");
        }
    }

    public static void Shutdown()
    {
        MeterProvider? provider;
        Meter? meter;
        lock (Gate)
        {
            provider = _provider;
            _provider = null;
            meter = _meter;
            _meter = null;
        }
        // The provider is disposed before the meter so its final export can still read the
        // instruments. It runs outside Gate, since the final export collects on the exporter's
        // thread and the gauge callbacks take Gate. Calling after Shutdown is a no-op.
        provider?.Dispose();
        meter?.Dispose();
    }

    public static void SetAgentId(string agentId)
    {
        lock (Gate) { _agentId = agentId; }
    }

    public static void SetAgentVersion(string agentVersion)
    {
        lock (Gate) { _agentVersion = agentVersion; }
    }

    public static void Counter(
        string name,
        long value = 1,
        IEnumerable<KeyValuePair<string, string>>? attributes = null)
    {
        lock (Gate)
        {
            if (_meter is null)
            {
                return;
            }
            if (!Counters.TryGetValue(name, out var instrument))
            {
                // Instruments are cached by name and kind. The same name used as both a counter
                // and a histogram would create two instruments with one name.
                instrument = _meter.CreateCounter<long>(name, UnitFor(name));
                Counters[name] = instrument;
            }
            instrument.Add(value, Merged(attributes));
        }
    }

    public static void Histogram(
        string name,
        double value,
        IEnumerable<KeyValuePair<string, string>>? attributes = null)
    {
        lock (Gate)
        {
            if (_meter is null)
            {
                return;
            }
            if (!Histograms.TryGetValue(name, out var instrument))
            {
                instrument = _meter.CreateHistogram<double>(name, UnitFor(name));
                Histograms[name] = instrument;
            }
            instrument.Record(value, Merged(attributes));
        }
    }

    /// <summary>
    /// An observable gauge — a point-in-time level the meter reads on each collection pass.
    /// Set a reading here rather than maintaining a counter that must be decremented on every leave.
    /// </summary>
    public static void Gauge(
        string name,
        double value,
        IEnumerable<KeyValuePair<string, string>>? attributes = null)
    {
        lock (Gate)
        {
            if (_meter is null)
            {
                return;
            }
            GaugeReadings[name] = new Measurement<double>(value, Merged(attributes));
            if (!Gauges.ContainsKey(name))
            {
                // One gauge is registered per name. Its callback reads the latest stored reading
                // under Gate, since the meter may collect on another thread.
                Gauges[name] = _meter.CreateObservableGauge<double>(
                    name,
                    () =>
                    {
                        lock (Gate)
                        {
                            return GaugeReadings[name];
                        }
                    },
                    UnitFor(name));
            }
        }
    }

    /// <summary>
    /// Relays a metric reported by the player subprocess of the same agent. Unknown instrument
    /// kinds are dropped rather than recorded as the wrong instrument.
    /// </summary>
    public static void RecordPlayerMetric(
        string instrument,
        string name,
        double value,
        IReadOnlyList<KeyValuePair<string, string>> attributes)
    {
        switch (instrument)
        {
            case "counter":
                // The cast truncates toward zero, so a relayed 2.9 counts as 2; NaN or
                // out-of-range values give an unspecified long.
                Counter(name, (long)value, attributes);
                break;
            case "histogram":
                Histogram(name, value, attributes);
                break;
            case "gauge":
                Gauge(name, value, attributes);
                break;
            default:
                IxdalorLog.Warn(LogCategory, $"unknown instrument '{instrument}' for '{name}'; dropped.");
                break;
        }
    }
}

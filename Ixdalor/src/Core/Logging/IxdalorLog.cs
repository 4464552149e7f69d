using Serilog;
using Serilog.Core;
using Serilog.Events;
using Ixdalor.Services;
using System.IO;

namespace Ixdalor.Core.Logging;

/// <summary>
/// The category logger — `[Category.Caller] message`, written to a debug sink, a console sink and
/// a daily file under the per-user log folder.
///
/// Quiet by default: Information and above always, Debug output only when debug logging is on.
/// </summary>
public static class IxdalorLog
{
    private static readonly LoggingLevelSwitch LevelSwitch = new(LogEventLevel.Information);
    /// <summary>
    /// Correlation is printed only if some log context pushes it; otherwise it renders empty.
    /// </summary>
    private const string OutputTemplate =
        "[{Timestamp:HH:mm:ss.fff}] [{Level:u3}] [{Category}.{Caller}] {Correlation}{Message:lj}{NewLine}{Exception}";

    /// <summary>The per-user log folder under LocalApplicationData\{Identifier}\Logs.</summary>
    public static string LogDirectory { get; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        HelperIdentifier.Identifier, "Logs");

    /// <summary>
    /// Wire Serilog: a debug sink, a console sink and a daily rolling file in LogDirectory.
    /// Failing must never kill the app — logging then degrades to nothing.
    /// </summary>
    public static void Initialize(bool debug)
    {
        SetDebugLogging(debug);
        try
        {
            // The directory must exist before the file sink opens; if creation or configuration
            // throws, Log.Logger is left unchanged.
            Directory.CreateDirectory(LogDirectory);
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.ControlledBy(LevelSwitch)
                .Enrich.FromLogContext()
                .WriteTo.Debug(outputTemplate: OutputTemplate)
                .WriteTo.Console(outputTemplate: OutputTemplate)
                .WriteTo.File(
                    path: Path.Combine(LogDirectory, "ixdalor-app-.log"),
                    rollingInterval: RollingInterval.Day,
                    fileSizeLimitBytes: 1_073_741_824,
                    retainedFileCountLimit: 5,
                    shared: true,
                    outputTemplate: OutputTemplate)
                .CreateLogger();
            Log.Information("---- app start (pid {ProcessId}) ----", Environment.ProcessId);
        }
        catch (Exception)
        {
            // No logging is better than a thrown startup.
        }
    }

    /// <summary>Apply the diagnostic switch. Debug-level output then reaches every sink —
    /// the level switch gates emit itself.</summary>
    public static void SetDebugLogging(bool debug) =>
        LevelSwitch.MinimumLevel = debug ? LogEventLevel.Debug : LogEventLevel.Information;

    /// <summary>Flush and close Serilog at shutdown so the file tail isn't lost.</summary>
    public static void Shutdown() => Log.CloseAndFlush();

    public static void Verbose(string category, string message, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null) =>
        Emit(LogEventLevel.Verbose, category, caller, message);

    public static void Debug(string category, string message, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null) =>
        Emit(LogEventLevel.Debug, category, caller, message);

    public static void Info(string category, string message, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null) =>
        Emit(LogEventLevel.Information, category, caller, message);

    public static void Warn(string category, string message, [System.Runtime.CompilerServices.CallerMemberName] string? caller = null) =>
        Emit(LogEventLevel.Warning, category, caller, message);

    public static void Error(string category, string message, Exception? exception = null,
        [System.Runtime.CompilerServices.CallerMemberName] string? caller = null) =>
        Emit(LogEventLevel.Error, category, caller, message, exception);

    /// <summary>
    /// Route a record to Serilog with the category parts as enriched properties: the output
    /// template prints [Timestamp] [Level] [Category.Caller] + Message. The level switch makes
    /// Debug chatter vanish unless debug logging is on, with no runtime check here.
    /// </summary>
    private static void Emit(LogEventLevel level, string category, string? caller, string message, Exception? exception = null)
    {
        // Message is passed as a property, not as the template, so braces in the text are never
        // parsed as placeholders.
        Log
            .ForContext("Category", category)
            .ForContext("Caller", caller ?? "?")
            .Write(level, exception, "{Message:l}", message);
    }
}

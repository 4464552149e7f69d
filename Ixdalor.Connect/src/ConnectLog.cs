using System.Runtime.CompilerServices;
using Serilog;
using Serilog.Events;

namespace Ixdalor.Connect;

/// <summary>The single place every Ixdalor Connect host process writes its log lines.</summary>
static class ConnectLog
{
    /// <summary>
    /// Category is the caller's grouping string; the calling method's name is filled in by the
    /// compiler, so callers pass only the category and message.
    /// </summary>
    internal static void Debug(string category, string message, [CallerMemberName] string? caller = null)
        => Emit(LogEventLevel.Debug, category, caller, message);

    internal static void Info(string category, string message, [CallerMemberName] string? caller = null)
        => Emit(LogEventLevel.Information, category, caller, message);

    internal static void Warn(string category, string message, [CallerMemberName] string? caller = null)
        => Emit(LogEventLevel.Warning, category, caller, message);

    /// <summary>
    /// Exception is optional and comes before caller so positional calls can pass one without
    /// touching the compiler-filled name.
    /// </summary>
    internal static void Error(string category, string message, Exception? exception = null, [CallerMemberName] string? caller = null)
        => Emit(LogEventLevel.Error, category, caller, message, exception);

    /// <summary>Structured {Category} and {Caller} properties, read from the caller's member name
    /// (<c>[CallerMemberName]</c>) rather than a string argument — the compiler fills it in, so no
    /// caller has to repeat its own method name by hand and a typo there can't mislabel a log line.</summary>
    static void Emit(LogEventLevel level, string category, string? caller, string message, Exception? exception = null)
        => Log.ForContext("Category", category)
            .ForContext("Caller", caller ?? "?")
            .Write(level, exception, "{Message:l}", message);
}

namespace Ixdalor.Tests.TestSupport;

/// <summary>
/// A fact that runs only on Windows, for code that keeps its state where only Windows has it (the
/// user's registry hive); elsewhere it is reported as skipped with the reason.
/// </summary>
public sealed class WindowsFactAttribute : FactAttribute
{
    public WindowsFactAttribute()
    {
        if (!OperatingSystem.IsWindows())
        {
            Skip = "needs the Windows registry, where the app keeps its per-user preferences";
        }
    }
}

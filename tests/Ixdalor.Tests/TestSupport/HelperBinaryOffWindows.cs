using System.Runtime.CompilerServices;

namespace Ixdalor.Tests.TestSupport;

/// <summary>
/// Off Windows, a HelperManager with no helper binary named looks for the bundled one under the
/// package version, which it reads through WinRT; with no COM here the failed read leaves a WinRT
/// module object whose finalizer crashes the test host at a later garbage collection. The tests
/// name a helper binary (IXDALOR_HELPER_BINARY, as for a helper built from source), so it never reads it.
/// </summary>
internal static class HelperBinaryOffWindows
{
    [ModuleInitializer]
    internal static void Name()
    {
        if (!OperatingSystem.IsWindows())
            Environment.SetEnvironmentVariable("IXDALOR_HELPER_BINARY", Path.Combine(Path.GetTempPath(), "ixdalor-helper"));
    }
}

using System.Runtime.InteropServices;
using Ixdalor.Core.Models;

namespace Ixdalor.Tests.TestSupport;

/// <summary>
/// A fact that runs only where the native <c>ixdalor_player</c> library (the player and the SRI
/// codec) loads; elsewhere it is reported as skipped with the reason.
/// </summary>
public sealed class NativePlayerFactAttribute : FactAttribute
{
    public static readonly bool LibraryLoads =
        NativeLibrary.TryLoad("ixdalor_player", typeof(FolderEntry).Assembly, null, out _);

    public NativePlayerFactAttribute()
    {
        if (!LibraryLoads)
        {
            Skip = "needs the native ixdalor_player library (SRI codec), which did not load";
        }
    }
}

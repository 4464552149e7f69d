using System;
using Microsoft.Win32.SafeHandles;

namespace Ixdalor.Services.Player;

/// <summary>Owns the native player handle; it is released through <c>ixdalor_player_destroy</c>.</summary>
internal sealed class SafePlayerHandle : SafeHandleZeroOrMinusOneIsInvalid
{
    /// <summary>
    /// With ownsHandle true, the runtime calls ReleaseHandle once when the wrapper is disposed or
    /// finalized. Zero and -1 count as invalid and are never released.
    /// </summary>
    private SafePlayerHandle() : base(ownsHandle: true) { }

    internal static SafePlayerHandle FromRaw(IntPtr raw)
    {
        var handle = new SafePlayerHandle();
        handle.SetHandle(raw);
        return handle;
    }

    /// <summary>The raw handle for a P/Invoke call. Only valid while this wrapper is alive.</summary>
    internal IntPtr Raw => handle;

    protected override bool ReleaseHandle()
    {
        NativePlayer.ixdalor_player_destroy(handle);
        // Returning true reports a successful release to the runtime. The destroy call's result is
        // not inspected.
        return true;
    }
}

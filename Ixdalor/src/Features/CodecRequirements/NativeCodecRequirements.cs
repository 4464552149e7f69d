using System.Runtime.InteropServices;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.CodecRequirements;

/// <summary>
/// The entry point of the native player library's codec-requirements module.
/// </summary>
internal static unsafe partial class NativeCodecRequirements
{
    /// <summary>
    /// Resolved by the runtime's native library lookup under this name when first called.
    /// </summary>
    private const string Dll = "ixdalor_player";

    /// <summary>
    /// Takes the request and its length and writes into the caller's buffer up to cap bytes; the
    /// returned size is what the proxy reads back.
    /// </summary>
    [LibraryImport(Dll)]
    internal static partial nuint ixdalor_codec_present(
        byte[] request, nuint requestLen, byte[] @out, nuint cap);
}

using Ixdalor.Core.Models;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// Renders a checksum-mismatch row's SOURCE and DEST path columns from the
/// row's SRIs.
/// </summary>
public static class ChecksumColumns
{
    /// <summary>
    /// The row's SOURCE column: the source SRI's parsed "path", falling back
    /// to the display name when the SRI is missing/unparseable, carries no
    /// path, or is NOT a storage SRI.
    /// </summary>
    public static string Source(string? sourceSri, string displayName)
        => Sri.TryParseAny(sourceSri) is { Kind: Sri.Kind.Path, Path: { } path } ? path : displayName;

    /// <summary>
    /// The row's DEST column: the destination SRI's parsed "path", or null
    /// when the SRI is absent/unparseable. Decoded regardless of kind.
    /// </summary>
    public static string? Destination(string? destinationSri)
        => Sri.TryParseAny(destinationSri)?.Path;
}

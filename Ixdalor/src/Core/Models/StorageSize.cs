using System;

namespace Ixdalor.Core.Models;

/// <summary>Storage sizes, stated the way the rest of the OS states file sizes: decimal units
/// (1 GB = 10<sup>9</sup> bytes).</summary>
public static class StorageSize
{
    /// <summary>Bytes as decimal gigabytes. Leaves the value unrounded so callers that need a
    /// projection or a comparison lose nothing before they format once at the end.</summary>
    public static double Gigabytes(ulong bytes) => bytes / 1_000_000_000.0;

    /// <summary>Formats decimal gigabytes the way a user reads disk space: "512 GB", "1.5 TB",
    /// "2 TB". At or above 1000 GB the value shifts to terabytes — "1220 GB" is "1.2 TB", not a
    /// number to mentally divide. A whole terabyte drops the tenths digit so the label reads
    /// "2 TB" rather than "2.0 TB".</summary>
    public static string Format(double gigabytes)
    {
        // Below 1000 GB the value is whole gigabytes, e.g. 999.4 becomes "999 GB". A value like
        // 999.6 rounds to "1000 GB" here instead of switching to terabytes.
        if (gigabytes < 1000)
        {
            return $"{Math.Round(gigabytes):0} GB";
        }

        // Rounded to tenths first so the whole-number test below sees the shown value: 1999.6 GB
        // gives 2.0, printed as "2 TB"; 1220 GB gives 1.2, printed "1.2 TB".
        var terabytes = Math.Round(gigabytes / 1000.0, 1);
        return terabytes == Math.Round(terabytes)
            ? $"{terabytes:0} TB"
            : $"{terabytes:0.0} TB";
    }

    /// <summary>Bytes formatted through <see cref="Format"/>: whole gigabytes below 1000 GB,
    /// terabytes above.</summary>
    public static string FormatBytes(ulong bytes) => Format(Gigabytes(bytes));

    /// <summary>
    /// <see cref="FormatBytes"/>'s low-magnitude twin: under 1000 GB the value carries one
    /// decimal instead of being rounded to whole gigabytes; at or above it, it reads as
    /// <see cref="Format"/> does.
    /// </summary>
    public static string FormatPrecise(ulong bytes) =>
        Gigabytes(bytes) is var gb && gb >= 1000 ? Format(gb) : $"{gb:0.0} GB";
}

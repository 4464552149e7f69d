namespace Ixdalor.Connect;

/// <summary>Pure, bitmask-based classification for the drive-letter picker and the mount-conflict
/// preflight — no Win32 interop, so the "which letters are taken" decision is the same for both.</summary>
public static class DriveLetterInventory
{
    /// <returns>The set of uppercase letters that are unavailable for use as a mount target.</returns>
    /// <param name="logicalDrivesMask">The Win32 <c>GetLogicalDrives()</c> bitmask (bit 0 = A).</param>
    /// <param name="networkSubkeyNames">Subkey names enumerated at
    /// <c>HKCU\Network</c> — one per persistent-registered SMB mapping.</param>
    /// <param name="nfsPersistentSubkeyNames">Subkey names of persistent-registered NFS mappings.</param>
    /// <param name="dosDeviceLetters">Letters for which <c>QueryDosDevice</c> returned a non-empty
    /// <c>\??\</c> assignment (a held DOS subst/mount assignment).</param>
    /// <remarks>Pure: no Win32, no I/O.</remarks>
    public static IReadOnlySet<char> ClassifyReserved(
        uint logicalDrivesMask,
        IEnumerable<string> networkSubkeyNames,
        IEnumerable<string> nfsPersistentSubkeyNames,
        IEnumerable<char> dosDeviceLetters)
    {
        // Each source below only adds letters, so a letter claimed by several sources appears
        // once, and empty inputs add nothing.
        var reserved = new HashSet<char>();
        // Only bits 0 to 25 map to A to Z; higher bits in the mask are ignored.
        for (var index = 0; index < 26; index++)
        {
            if ((logicalDrivesMask & (1u << index)) != 0)
            {
                reserved.Add((char)('A' + index));
            }
        }

        // Subkey names whose first character isn't a letter are skipped rather than rejected, so
        // one odd registry entry cannot fail the whole scan.
        foreach (var subkeyName in networkSubkeyNames)
        {
            if (LetterOf(subkeyName) is { } letter)
            {
                reserved.Add(letter);
            }
        }

        foreach (var subkeyName in nfsPersistentSubkeyNames)
        {
            if (LetterOf(subkeyName) is { } letter)
            {
                reserved.Add(letter);
            }
        }

        foreach (var letter in dosDeviceLetters)
        {
            // Lowercase input is folded to uppercase so the set compares the same as the
            // mask-derived letters.
            if (char.IsLetter(letter))
            {
                reserved.Add(char.ToUpperInvariant(letter));
            }
        }

        return reserved;
    }

    /// <returns>The uppercase drive letter for a subkey name whose first character is a letter,
    /// otherwise <see langword="null"/>.</returns>
    /// <param name="subkeyName">A registry subkey name; null or empty yields <see langword="null"/>.</param>
    public static char? LetterOf(string subkeyName)
        => !string.IsNullOrEmpty(subkeyName) && char.IsLetter(subkeyName[0])
            ? char.ToUpperInvariant(subkeyName[0])
            : null;

    /// <returns>What holds the letter, or <see langword="null"/> when nothing does — every input is
    /// a plain value, so this is unit-testable without interop.</returns>
    /// <param name="volumePresent">Whether a real (non-empty-format) volume is currently mounted on the letter.</param>
    /// <param name="volumeFormat">The mounted volume's filesystem format; may be <see langword="null"/>.</param>
    /// <param name="networkRemotePath">The remote path recorded for a <c>HKCU\Network\&lt;L&gt;\RemotePath</c>.</param>
    /// <param name="nfsPersistent">Whether this letter has a persistent NFS registration.</param>
    /// <param name="dosDeviceTarget">The held <c>\??\</c> assignment string (including the prefix), or
    /// <see langword="null"/> when none is held.</param>
    public static DriveLetterHolder? ClassifyHolder(
        bool volumePresent,
        string? volumeFormat,
        string? networkRemotePath,
        bool nfsPersistent,
        string? dosDeviceTarget)
    {
        // Order matters: a network mapping wins over a DOS assignment, which wins over a mounted
        // volume, so the most specific holder is reported.
        if (!string.IsNullOrWhiteSpace(networkRemotePath))
        {
            return new DriveLetterHolder(
                DriveLetterHolderKind.NetworkMapping,
                networkRemotePath,
                IsIxdalorRemotePath(networkRemotePath));
        }

        // The four-character prefix is stripped for the detail, e.g. "\??\C:\dir" becomes
        // "C:\dir".
        if (dosDeviceTarget is { } target && target.TrimStart().StartsWith(@"\??\", StringComparison.Ordinal))
        {
            return new DriveLetterHolder(
                DriveLetterHolderKind.DosDeviceAssignment,
                target.TrimStart()[4..],
                IsIxdalor: false);
        }

        if (volumePresent)
        {
            var isIxdalor = volumeFormat?.StartsWith("IxdalorConnect", StringComparison.OrdinalIgnoreCase) ?? false;
            return new DriveLetterHolder(DriveLetterHolderKind.Volume, volumeFormat, isIxdalor);
        }

        // Reached only when no volume is present and no \??\ assignment matched, so a leftover
        // registration or non-prefixed device string is treated as our own stale claim rather than
        // a conflict.
        if (nfsPersistent || !string.IsNullOrWhiteSpace(dosDeviceTarget))
        {
            return new DriveLetterHolder(
                DriveLetterHolderKind.StaleAssignment,
                dosDeviceTarget,
                IsIxdalor: true);
        }

        return null;
    }

    /// <returns><see langword="true"/> only for our OWN loopback share —
    /// <c>\\127.0.0.1\ixdalor</c> or <c>\\127.0.0.1\ixdalor-&lt;index&gt;</c>, compared
    /// case-insensitively; a foreign holder that merely resembles the name must still surface as a
    /// conflict.</returns>
    public static bool IsIxdalorRemotePath(string remotePath)
    {
        var normalized = remotePath.Trim().TrimEnd('\\').ToLowerInvariant();
        const string loopbackPrefix = @"\\127.0.0.1\";
        if (!normalized.StartsWith(loopbackPrefix, StringComparison.Ordinal))
        {
            return false;
        }

        var share = normalized[loopbackPrefix.Length..];
        if (share == "ixdalor")
        {
            return true;
        }

        const string ixdalorPrefix = "ixdalor-";
        // The suffix must be one or more ASCII digits: "ixdalor-3" matches, but "ixdalor-" and
        // "ixdalor-x" do not.
        return share.StartsWith(ixdalorPrefix, StringComparison.Ordinal)
            && share.Length > ixdalorPrefix.Length
            && share[ixdalorPrefix.Length..].All(char.IsAsciiDigit);
    }

    /// <returns>The remediation message for a mount target letter held by something this host did
    /// not create, or <see langword="null"/> when the holder is null or Ixdalor's own letter.</returns>
    /// <param name="drive">The target letter, e.g. <c>S:</c>.</param>
    /// <param name="holder">What currently holds the letter, or <see langword="null"/> if free.</param>
    public static string? ConflictMessage(string drive, DriveLetterHolder? holder)
        => holder is null || holder.IsIxdalor
            ? null
            : "The " + drive + " drive is taken. Pick a different drive letter.";
}

/// <summary>What currently holds a drive letter, for the mount-preflight conflict diagnostics.</summary>
public sealed record DriveLetterHolder(DriveLetterHolderKind Kind, string? Detail, bool IsIxdalor);

/// <summary>The kind of thing holding a drive letter.</summary>
public enum DriveLetterHolderKind
{
    /// <summary>A mapped network drive (an <c>HKCU\Network</c> entry).</summary>
    NetworkMapping,

    /// <summary>A DOS device assignment such as a <c>subst</c>.</summary>
    DosDeviceAssignment,

    /// <summary>A mounted volume.</summary>
    Volume,

    /// <summary>A leftover registration with nothing mounted behind it: our own stale claim.</summary>
    StaleAssignment,
}

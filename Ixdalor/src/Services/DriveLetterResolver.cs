using System;
using System.Text;

namespace Ixdalor.Services;

/// <summary>
/// Resolves a drive-letter path to what the letter points at: the UNC target
/// of a mapped network drive, or the target of a <c>subst</c>. Paths that are
/// not rooted drive-letter paths, and letters that resolve to nothing, are
/// returned as given.
/// </summary>
public static class DriveLetterResolver
{
    private const int NoError = 0;
    private const int ErrorMoreData = 234;

    [System.Runtime.InteropServices.DllImport("mpr.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern int WNetGetConnectionW(string localName, StringBuilder remoteName, ref int length);

    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern uint QueryDosDeviceW(string deviceName, char[] targetPath, uint max);

    /// <summary>The outcome of resolving a path's potential drive letter.</summary>
    /// <param name="Path">The path to use downstream — the resolved form when the letter has a target, otherwise the path as given.</param>
    /// <param name="Original">The path exactly as given.</param>
    /// <param name="Target">What the letter resolved to, when it did; null otherwise.</param>
    public readonly record struct Resolution(string Path, string Original, string? Target)
    {
        /// <summary>True if the path was rewritten.</summary>
        public bool Changed => !string.Equals(Path, Original, StringComparison.Ordinal);
    }

    /// <summary>Resolve <c>X:\path</c> to <c>\\server\share\path</c> when X is a network mapping, or to the subst target when X is a subst.</summary>
    public static Resolution Resolve(string? path)
    {
        if (string.IsNullOrEmpty(path) || path.Length < 2 || path[1] != ':' || !char.IsLetter(path[0]))
        {
            // A null or non-drive path is returned unchanged, so Path and Original may be null.
            return new Resolution(path!, path!, null);
        }

        // Only a rooted path is a drive-letter path. "Z:foo" is relative to
        // drive Z's current directory and is left as given.
        var rest = path.Length > 2 ? path[2..] : string.Empty;
        // Either separator counts as rooted, so "Z:/x" resolves like "Z:\x".
        if (rest.Length > 0 && rest[0] is not ('\\' or '/'))
        {
            return new Resolution(path, path, null);
        }

        var letter = $"{char.ToUpperInvariant(path[0])}:";
        // A network mapping wins over a subst on the same letter.
        var target = NetworkTarget(letter) ?? SubstTarget(letter);
        if (target == null)
        {
            return new Resolution(path, path, null);
        }

        // The target's trailing backslash is trimmed so exactly one separator joins it to the
        // rest. For example, target "\\srv\share\" with "Z:\a" gives "\\srv\share\a", and "Z:" or
        // "Z:\" gives "\\srv\share\".
        return new Resolution(target.TrimEnd('\\') + (rest.Length <= 1 ? "\\" : rest), path, target);
    }

    private static string? NetworkTarget(string letter)
    {
        // Starts at MAX_PATH characters; on ERROR_MORE_DATA the API writes the needed length back
        // into capacity.
        var capacity = 260;
        var buffer = new StringBuilder(capacity);
        var code = WNetGetConnectionW(letter, buffer, ref capacity);
        if (code == ErrorMoreData)
        {
            // The buffer was too small; retry with the length the API asked for.
            buffer = new StringBuilder(capacity);
            code = WNetGetConnectionW(letter, buffer, ref capacity);
        }

        // Any other error code, such as a letter that is not a network drive, gives null so the
        // subst lookup is tried next.
        return code == NoError && buffer.Length > 0 ? buffer.ToString() : null;
    }

    private static string? SubstTarget(string letter)
    {
        // Targets can be longer than MAX_PATH; do not cap at 260.
        var buffer = new char[1024];
        var written = QueryDosDeviceW(letter, buffer, (uint)buffer.Length);
        if (written == 0)
        {
            return null;
        }

        // QueryDosDevice returns a double-NUL-terminated list when a name has several
        // mappings; a drive-letter name only ever has one.
        var first = new string(buffer, 0, (int)written).Split('\0')[0];

        // A subst target has the kernel form "\??\C:\target"; anything else is not a subst.
        return first.StartsWith(@"\??\", StringComparison.Ordinal) ? first[4..] : null;
    }
}

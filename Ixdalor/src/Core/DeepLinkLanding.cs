/*
 * Turns a deep-link path into a landing target. ResolveAsync asks the supplied lookup for the
 * entry and returns a Folder for a navigable folder or a File otherwise, each carrying the
 * resolved Place. Selection then finds the listed entry that stands for a resolved file, falling
 * back to the file itself.
 */
using Ixdalor.Core.Models;

namespace Ixdalor.Core;

public abstract record DeepLinkLanding
{
    /// <summary>
    /// The private constructor stops types outside this record from deriving from it, so Folder and
    /// File are the only cases.
    /// </summary>
    private DeepLinkLanding() { }

    public sealed record Folder(FolderEntry Entry) : DeepLinkLanding;

    public sealed record File(
        FolderEntry Entry,
        FolderEntry? In
    ) : DeepLinkLanding;

    public required MountPlace Place { get; init; }

    public static async Task<DeepLinkLanding> ResolveAsync(
        string path,
        Func<string, Task<ResolvedEntry>> lookup
    ) {
        var resolved = await lookup(path);
        if (resolved.Entry.IsNavigableFolder) {
            return new Folder(resolved.Entry) { Place = resolved.Place };
        }

        // The first ancestor becomes In only when its Path equals the parent path of the entry;
        // otherwise In is null.
        var parent = resolved.Ancestors.FirstOrDefault();
        var folder = parent is not null
                  && parent.Path == Sri.ParentPath(resolved.Entry.Path)
            ? parent : null;
        return new File(resolved.Entry, folder) { Place = resolved.Place };
    }

    public static FolderEntry Selection(
        FolderEntry file,
        IEnumerable<FolderEntry> entries
    ) {
        // A file without an Sri cannot be matched, so it is returned unchanged.
        if (file.Sri is null) {
            return file;
        }

        // Buffered once because the sequence may be walked twice: first for an Sri match, then for
        // a SourceFileSri match.
        var candidates = entries.ToList();
        return candidates.FirstOrDefault(
                   entry => entry.Sri != null && Sri.Equal(entry.Sri, file.Sri))
            ?? candidates.FirstOrDefault(
                   entry => entry.SourceFileSri != null
                        && Sri.Equal(entry.SourceFileSri, file.Sri))
            ?? file;
    }
}

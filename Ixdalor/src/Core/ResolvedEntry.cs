using Ixdalor.Core.Models;

namespace Ixdalor.Core;

/// <summary>
/// An entry resolved by its SRI — to open it in the helper, and to act on
/// the folder holding it.
/// Ancestors run from the entry toward the root — the entry may be the root
/// itself (an empty Ancestors list).
/// </summary>
public sealed record ResolvedEntry(
    FolderEntry Entry,
    IReadOnlyList<FolderEntry> Ancestors,
    MountPlace Place = null);

/// <summary>
/// The sharing machine a resolved folder lives on: its computer name, the
/// shared root's name and that root's path.
/// </summary>
public sealed record MountPlace(string ComputerName, string SharedRootName, string SharedRootPath);

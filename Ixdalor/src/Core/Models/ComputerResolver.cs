using Entity.Agent.V1;

namespace Ixdalor.Core.Models;

/// <summary>
/// Where a computer's shared folders appear on this computer: under the Ixdalor Connect mount
/// root, one folder per computer, one per shared root within it, each name listed as the mount
/// lists it (<see cref="MountNames"/>).
/// </summary>
public static class ComputerResolver
{
	/// <summary>
	/// The mount root the helper's settings name; a bare drive ("Z:") gets its separator, so paths
	/// combine under the drive's root rather than its current directory.
	/// </summary>
	public static string MountRoot(CurrentSettings? settings)
	{
		var root = settings?.VfsMountPath ?? string.Empty;
		return root.Length == 2 && root[1] == ':' ? root + "\\" : root;
	}

	/// <summary>
	/// An entry's path on this computer: its own path when it is local, otherwise its place under
	/// the mount root: computer, shared root, then the entry's path within that root. A shared root
	/// whose path starts with '/' is on a POSIX computer, whose names the mount maps.
	/// </summary>
	public static string FilePath(FolderEntry entry, string? computerName, string? sharedRootName,
		string? sharedRootPath, string? mountRoot, Guid? localAgentId)
	{
		if (!entry.IsOnMount(localAgentId) || mountRoot is null) return entry.Path;
		bool posix = sharedRootPath?.StartsWith('/') == true;
		var relative = sharedRootPath is { Length: > 0 } rootPath && entry.Path.StartsWith(rootPath, StringComparison.Ordinal)
			? entry.Path[rootPath.Length..]
			: entry.Path;
		var parts = new List<string> { mountRoot };
		if (!string.IsNullOrEmpty(computerName)) parts.Add(MountNames.Listed(computerName, posix));
		if (!string.IsNullOrEmpty(sharedRootName)) parts.Add(MountNames.Listed(sharedRootName, posix));
		char[] separators = posix ? ['/'] : ['/', '\\'];
		foreach (var segment in relative.Split(separators, StringSplitOptions.RemoveEmptyEntries))
			parts.Add(MountNames.Listed(segment, posix));
		return Path.Combine(parts.ToArray());
	}
}

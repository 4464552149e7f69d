/*
 * Copies or moves local files and folders into one destination folder, handling one source at a
 * time. PerformAsync settles each name clash by awaiting the caller's resolver on the calling
 * context. It then runs the blocking file work on the thread pool through Transfer, which deletes
 * the old target when replacing and hands off to the file or directory helpers. Cancellation is
 * checked before each source and between directory entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using static Ixdalor.Core.Models.Sri;

namespace Ixdalor.Features.Transfers;

public static class LocalFileTransfer
{
	public delegate Task<ConflictResolution> ConflictResolver(string name);

	public static async Task PerformAsync(IReadOnlyList<Parts> sources, string destinationPath, TransferVerb verb, ConflictResolver resolveConflict, CancellationToken ct)
	{
		foreach (Parts source in sources)
		{
			ct.ThrowIfCancellationRequested();
			string sourcePath = source.Path;
			// Trailing separators are trimmed so a folder path such as C:\Data\ yields Data rather
			// than an empty name. Sources that still have no name, such as a drive root, are
			// skipped.
			string name = Path.GetFileName(sourcePath.TrimEnd('\\', '/'));
			if (string.IsNullOrEmpty(name))
			{
				continue;
			}
			string destination = Path.Combine(destinationPath, name);
			bool isDirectory = Directory.Exists(sourcePath);
			bool replaceExisting = false;
			if (Exists(destination))
			{
				// Stop abandons every source not yet processed, not just this one. KeepBoth picks
				// a numbered name, and Replace marks the existing target for deletion before the
				// transfer.
				switch (await resolveConflict(name).ConfigureAwait(continueOnCapturedContext: true))
				{
				case ConflictResolution.Stop:
					throw new OperationCanceledException();
				case ConflictResolution.KeepBoth:
					destination = UniqueDestination(destinationPath, name);
					break;
				case ConflictResolution.Replace:
					replaceExisting = true;
					break;
				}
			}
			string finalDestination = destination;
			bool replace = replaceExisting;
			// ConfigureAwait(true) resumes on the caller's context, so the next resolver prompt
			// runs there too.
			await Task.Run(delegate
			{
				Transfer(sourcePath, finalDestination, isDirectory, verb, replace, ct);
			}, ct).ConfigureAwait(continueOnCapturedContext: true);
		}
	}

	private static void Transfer(string source, string destination, bool isDirectory, TransferVerb verb, bool replaceExisting, CancellationToken ct)
	{
		if (replaceExisting)
		{
			DeleteExisting(destination);
		}
		if (verb == TransferVerb.Move)
		{
			if (isDirectory)
			{
				MoveDirectory(source, destination, ct);
			}
			else
			{
				File.Move(source, destination);
			}
		}
		else if (isDirectory)
		{
			CopyDirectory(source, destination, ct);
		}
		else
		{
			File.Copy(source, destination, overwrite: false);
		}
	}

	/// <summary>
	/// Directory.Move throws IOException in cases such as a move across volumes. In that case the
	/// tree is copied recursively and the source is deleted afterwards.
	/// </summary>
	private static void MoveDirectory(string source, string destination, CancellationToken ct)
	{
		try
		{
			Directory.Move(source, destination);
		}
		catch (IOException)
		{
			CopyDirectory(source, destination, ct);
			Directory.Delete(source, recursive: true);
		}
	}

	private static void CopyDirectory(string source, string destination, CancellationToken ct)
	{
		Directory.CreateDirectory(destination);
		DirectoryInfo sourceInfo = new DirectoryInfo(source);
		foreach (FileSystemInfo entry in sourceInfo.EnumerateFileSystemInfos())
		{
			ct.ThrowIfCancellationRequested();
			string destinationPath = Path.Combine(destination, entry.Name);
			if (entry is DirectoryInfo)
			{
				CopyDirectory(entry.FullName, destinationPath, ct);
			}
			else
			{
				// Unlike the single-file copy in Transfer, this copy overwrites a file that
				// already exists at the target path.
				File.Copy(entry.FullName, destinationPath, overwrite: true);
			}
		}
	}

	private static void DeleteExisting(string path)
	{
		if (Directory.Exists(path))
		{
			Directory.Delete(path, recursive: true);
		}
		else if (File.Exists(path))
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// Tries "name 2.ext", "name 3.ext" and so on until no file or folder has that path. For
	/// example, report.pdf with report 2.pdf already taken yields report 3.pdf.
	/// </summary>
	private static string UniqueDestination(string directory, string name)
	{
		string baseName = Path.GetFileNameWithoutExtension(name);
		string extension = Path.GetExtension(name);
		int copy = 2;
		while (true)
		{
			string candidate = Path.Combine(directory, $"{baseName} {copy}{extension}");
			if (!Exists(candidate))
			{
				break;
			}
			copy++;
		}
		return Path.Combine(directory, $"{baseName} {copy}{extension}");
	}

	/// <summary>
	/// True when either a file or a directory occupies the path.
	/// </summary>
	private static bool Exists(string path)
	{
		if (!File.Exists(path))
		{
			return Directory.Exists(path);
		}
		return true;
	}
}

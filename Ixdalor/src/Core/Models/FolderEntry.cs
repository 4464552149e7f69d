using System.Diagnostics.CodeAnalysis;
using Ixdalor.Services.Player;

namespace Ixdalor.Core.Models;

public sealed record FolderEntry
{
	/// <summary>
	/// Extensions the player does not know as video, audio or image fall to Unspecified, which
	/// KindLabel shows as "Document".
	/// </summary>
	public static EntryType ClassifyFile(string extension) =>
		NativePlayer.MediaKindForExtension(extension) switch
		{
			NativePlayer.FfiMediaKind.Video => EntryType.Video,
			NativePlayer.FfiMediaKind.Audio => EntryType.Audio,
			NativePlayer.FfiMediaKind.Image => EntryType.Image,
			_ => EntryType.Unspecified,
		};

	public static bool IsBundleExtension(string extension) => NativePlayer.IsBundleExtension(extension);

	public required string Name { get; init; }
	public required string Path { get; init; }
	public required EntryType Type { get; init; }
	public Guid? AgentId { get; init; }

	public string? Sri { get; init; }
	public string ThumbnailUrl { get; init; }
	public long Size { get; init; }
	public DateTimeOffset? DateModified { get; init; }

	public bool IsDirectory => Type == EntryType.Directory;

	// For a proxy row, SourceFileSri names the file the row stands for; ordinary rows leave it null.
	public ProxyRole? ProxyRole { get; init; }
	public string? SourceFileSri { get; init; }

	// The SRI that addresses the entry's bytes: the source file's when known, otherwise the row's own.
	public string? AddressableSri => SourceFileSri ?? Sri;

	public bool IsPendingProxy => ProxyRole == Models.ProxyRole.PendingProxy;

	public bool IsInventedFolder => ProxyRole is Models.ProxyRole.SyntheticDirectory or Models.ProxyRole.PendingProxy;

	// Pending proxies are shown faded.
	public double ListingOpacity => IsPendingProxy ? 0.45 : 1.0;

	public string KindLabel => Type switch
	{
		EntryType.Directory => "Folder",
		EntryType.Video => "Video",
		EntryType.Audio => "Audio",
		EntryType.Image => "Image",
		_ => "Document",
	};

	/// <summary>
	/// The 'or' pattern binds to Type only, so this reads as not pending and either video or image.
	/// </summary>
	public bool SupportsThumbnail => !IsPendingProxy && Type is EntryType.Video or EntryType.Image;

	/// <summary>
	/// An Rdc bundle plays even when it is typed as a directory, which keeps it out of
	/// IsNavigableFolder.
	/// </summary>
	public bool IsPlayable => !IsPendingProxy && (Type is EntryType.Video or EntryType.Audio || Bundle is BundleAssetKind.Rdc);

	public BundleAssetKind Bundle { get; init; }

	public bool IsNavigableFolder => IsDirectory && !IsPlayable;

	/// <summary>
	/// True when the entry lives on another computer, so this one reaches its bytes through the
	/// Ixdalor Connect mount; local entries (no agent, or this computer's own) are not on it.
	/// </summary>
	public bool IsOnMount(Guid? localAgentId) => AgentId is { } agent && agent != localAgentId;

	public FolderEntry()
	{
	}

	/// <summary>
	/// Every property is copied by hand, so a new property must be added here too or copies will
	/// lose it.
	/// </summary>
	[SetsRequiredMembers]
	private FolderEntry(FolderEntry original)
	{
		Name = original.Name;
		Path = original.Path;
		Type = original.Type;
		AgentId = original.AgentId;
		Sri = original.Sri;
		ThumbnailUrl = original.ThumbnailUrl;
		Size = original.Size;
		DateModified = original.DateModified;
		ProxyRole = original.ProxyRole;
		SourceFileSri = original.SourceFileSri;
		Bundle = original.Bundle;
	}
}

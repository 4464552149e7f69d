using Ixdalor.Features.UploadLinks;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// How a destination pill titles a transfer that lands in a sent link: the link's
/// friendly name and kind, plus who created it.
/// </summary>
public sealed record JobLink(string Name, LinkType? Type, string? CreatorName)
{
    /// <summary>"shared by {name}" — absent when no creator is known.</summary>
    public string? SharedBy => CreatorName is null ? null : $"shared by {CreatorName}";
}

/// <summary>
/// What the sent-page rolodex says about a job's destination pill.
/// <see cref="PillTitle"/> is nullable: there's nothing to say while the lookup is loading.
/// </summary>
public abstract record JobLinkLookup
{
    /// <summary>The pill's title: the link kind's title, or the catch-all "Link";
    /// <c>null</c> until there's a fact worth saying.</summary>
    public string? PillTitle => this is Found(var link)
        ? (link.Type.HasValue ? LinkTypes.Title(link.Type.Value) : null) ?? "Link"
        : (this is Gone or Failed) ? "Link" : null;

    /// <summary>The ask is in flight.</summary>
    public sealed record Loading : JobLinkLookup;

    /// <summary>The link was found.</summary>
    public sealed record Found(JobLink Link) : JobLinkLookup;

    /// <summary>The link is no longer there.</summary>
    public sealed record Gone : JobLinkLookup;

    /// <summary>Asked, and failed.</summary>
    public sealed record Failed : JobLinkLookup;
}

using System;
using System.Collections.Generic;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.ReceivePage;

///<summary>A file a link serves, named by its address inside it.</summary>
public static class LinkFileAddress
{
    /// <summary>
    /// ["a", "b"] gives "/a/b", which PathOf splits back.
    /// </summary>
    public static string SriOf(Guid linkId, IReadOnlyList<string> path) =>
        Sri.Urn(linkId, "/" + string.Join("/", path));

    ///<summary>The path the SRI names, or null when it names no file this link serves.
    /// The agent is the link.</summary>
    public static IReadOnlyList<string>? PathOf(string? sri, Guid linkId)
    {
        var parsed = Sri.TryParse(sri);
        // An SRI from another link gives null.
        return parsed is { AgentId: var agent } && agent == linkId
            ? Components(parsed.Value.Path)
            : null;
    }

    /// <summary>
    /// Empty entries are dropped, so the leading slash and any doubled slashes vanish: "/a//b"
    /// gives ["a", "b"].
    /// </summary>
    public static IReadOnlyList<string> Components(string path) =>
        path.Split('/', StringSplitOptions.RemoveEmptyEntries);
}

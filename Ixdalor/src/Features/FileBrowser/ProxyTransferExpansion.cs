using Google.Protobuf;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Services;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// Works out what a drop carries once proxies are in play. The dragged rows are first
/// handed to <see cref="ProxyPresentation.TransferAsking"/>, which says which of them
/// remain in doubt. The presentations behind those rows are then gathered from the
/// agent they came from. <see cref="ProxyPresentation.TransferSources"/> answers from
/// what was gathered.
/// </summary>
public static class ProxyTransferExpansion
{
    const string LogCategory = "ProxyTransferExpansion";

    /// <summary>
    /// How the desktop names a dragged row when it asks about what a drop carries — one
    /// shape, so <see cref="TransferDrag"/> writes what <see cref="TransferSourcesAsync"/>
    /// reads whatever the row is: its Sri, its shown path, whether it is a directory and
    /// whether it is an invented folder.
    /// </summary>
    public static ProxyListing.V1.ProxyDraggedEntry Dragged(FolderEntry entry)
    {
        return new ProxyListing.V1.ProxyDraggedEntry
        {
            Sri = entry.Sri ?? string.Empty,
            ShownPath = entry.Path,
            IsDirectory = entry.IsDirectory,
            IsInvented = entry.IsInventedFolder,
        };
    }

    /// <summary>
    /// Works out the sources a drop of <paramref name="dragged"/> onto
    /// <paramref name="destination"/> should be served from.
    ///
    /// <paramref name="helper"/> may be null: then nothing is gathered, and the jobs of
    /// the shown folder are used instead.
    ///
    /// Returns null where the drop should be refused, because what it carries could not
    /// be worked out.
    /// </summary>
    public static async Task<IReadOnlyList<ProxyListing.V1.ProxyTransferSource>?> TransferSourcesAsync(
        HelperClient? helper,
        IReadOnlyList<ProxyListing.V1.ProxyDraggedEntry> dragged,
        string destination,
        Guid? localAgentId,
        FolderProxies shown)
    {
        // Parsed once up front: it decides whether the drop can keep its dragged Sris, and its
        // first parseable entry names the agent to gather from. An unparseable Sri stays null
        // here.
        var parsed = dragged.Select(
            entry => Sri.TryParseAny(entry.Sri)).ToList();

        var request = new ProxyListing.V1.ProxyTransferAskingRequest
        {
            Dragged = { dragged },
            DestinationSri = destination,
        };
        // Without a local agent the field is left unset rather than written as an empty string.
        if (localAgentId is Guid localAgent)
        {
            request.LocalAgentId = localAgent.ToString();
        }

        var asking = ProxyPresentation.TransferAsking(request);
        if (asking is null)
        {
            IxdalorLog.Warn(LogCategory,
                "Which dragged rows to ask about could not be worked out.",
                nameof(TransferSourcesAsync));
            return null;
        }

        var withinOneComputer = asking.WithinOneComputer;
        // The asking indices point into the dragged list as given, so its order must stay the one
        // the request was built from.
        var toAsk = asking.Asking.Select(index => dragged[(int)index]).ToList();
        // An empty answer only short-cuts when no parsed Sri is a proxy; otherwise it falls
        // through with no jobs and still goes to TransferSources.
        if (toAsk.Count == 0)
        {
            // Nothing in the drop is decided by an answer. Where nothing the drop
            // names is drawn from a proxy, the drop keeps exactly what it was dragged by.
            if (parsed.All(entry => entry is null || entry.Value.Kind != Sri.Kind.Proxy))
            {
                return dragged.Select(entry => new ProxyListing.V1.ProxyTransferSource
                {
                    Sri = entry.Sri,
                }).ToList();
            }
        }

        // Read from the agent the drop came from, not whichever one the shown folder's
        // origin did: a drop from one mount can ask about rows shown under another.
        IReadOnlyList<ProxyJob> jobs = Array.Empty<ProxyJob>();
        // Gathering is skipped when nothing is asked about, or when no dragged Sri parses and so
        // no agent is known.
        if (toAsk.Count > 0 &&
            parsed.FirstOrDefault(entry => entry is not null) is { } source)
        {
            jobs = await GatherAsync(helper, source.AgentId, toAsk, shown);
        }

        // Every dragged row is sent again, not only those asked about, so TransferSources answers
        // for the whole drop.
        var transferRequest = new ProxyListing.V1.ProxyTransferSourcesRequest
        {
            Dragged = { dragged },
            WithinOneComputer = withinOneComputer,
        };
        foreach (var job in jobs)
        {
            transferRequest.Jobs.Add(new ProxyListing.V1.ProxyListingJob
            {
                JobRoot = job.JobRoot,
                Presentation = job.Encoded,
            });
        }

        // TransferSources may return null or throw; both end in a logged refusal (null), never a
        // partial answer.
        try
        {
            var result = ProxyPresentation.TransferSources(transferRequest);
            if (result is not null)
            {
                return result.Sources;
            }

            IxdalorLog.Warn(LogCategory,
                "What the drop carries could not be worked out.",
                nameof(TransferSourcesAsync));
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory,
                $"What the drop carries could not be worked out: {ex.Message}",
                nameof(TransferSourcesAsync));
        }

        return null;
    }

    /// <summary>
    /// Every published presentation, from one agent, that reaches one of
    /// <paramref name="asking"/>: the paths of the ordinary rows, and the paths of the
    /// invented rows as roots. Without a helper, or where gathering fails, the jobs of
    /// the shown folder are used.
    /// </summary>
    static async Task<IReadOnlyList<ProxyJob>> GatherAsync(
        HelperClient? helper,
        Guid agentId,
        IReadOnlyList<ProxyListing.V1.ProxyDraggedEntry> asking,
        FolderProxies fromShown)
    {
        // With no helper the shown folder's jobs stand in, even if the drop came from another
        // agent.
        if (helper is null)
        {
            return fromShown.Jobs;
        }

        try
        {
            // Ordinary rows are sent as paths and invented rows as roots, so a row is never
            // counted under both.
            return await ProxyOverlayLoader.PresentationsReachingAsync(helper, agentId,
                PathsOf(
                    asking.Where(entry => !entry.IsInvented)),
                PathsOf(
                    asking.Where(entry => entry.IsInvented)),
                default);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory,
                $"Gathering the proxies a drop carries failed " +
                $"(agent={agentId}): {ex.Message}",
                nameof(GatherAsync));
            // A failed gathering falls back like a missing helper, so the drop is still worked out
            // from what is shown.
            return fromShown.Jobs;
        }
    }

    /// <summary>
    /// The paths a set of entries names, read from their Sris; an entry whose Sri does
    /// not parse names none.
    /// </summary>
    internal static List<string> PathsOf(
        IEnumerable<ProxyListing.V1.ProxyDraggedEntry> entries)
    {
        // Sri.TryParse is used here, while the caller uses TryParseAny; a Sri only TryParseAny
        // accepts names no path.
        return entries
            .Select(entry => Sri.TryParse(entry.Sri) is { } parts ? parts.Path : null)
            .OfType<string>()
            .ToList();
    }
}

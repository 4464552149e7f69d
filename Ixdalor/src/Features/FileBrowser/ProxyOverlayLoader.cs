using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Entity.Agent.V1;
using ProxyListing.V1;
using Ixdalor.Core.Logging;
using Ixdalor.Services;

namespace Ixdalor.Features.FileBrowser;
/// <summary>
/// Finds out which optimized media jobs a folder is connected to, so the pane can draw the overlay that marks
/// it.
/// <para>
/// The agent answers for the job whose root is the folder itself. The mirrored jobs that reach the folder are
/// either named by the agent or worked out from the composed layout settings, and each is presented on its own.
/// </para>
/// <para>
/// Presentation is resolved in the Core layer against the layouts the agent composed. A presentation that
/// cannot be rendered leaves the folder's media unknown rather than stating a media leg that is not there.
/// </para>
/// </summary>
public static class ProxyOverlayLoader
{
    private const string LogCategory = "ProxyOverlayLoader";
    /// <summary>
    /// The overlay for a folder: the jobs it is connected to, and whether that set is known.
    /// </summary>
    /// <param name="helper">The helper of the computer being administered.</param>
    /// <param name="agentId">The agent the folder belongs to.</param>
    /// <param name="path">The folder's vfs_path on that agent.</param>
    /// <param name="cancellationToken">Cancels mid-flight.</param>
    public static async Task<FolderProxies> LoadAsync(
        HelperClient? helper, Guid agentId, string path, CancellationToken cancellationToken = default)
    {
        if (helper is null) return FolderProxies.Unknown;
        var sri = Core.Models.Sri.Urn(agentId, path);
        try
        {
            // Started independently, so the layouts are not awaited before the folder's status.
            var layoutsTask = helper.ListProxyLayoutsAsync(cancellationToken);
            ProxyStatusVfsResult own;
            try
            {
                own = await helper.GetProxyStatusAsync(sri, includeInProgress: true, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex) when (HelperClient.IsProxyUnsupported(ex))
            {
                // The layouts call is already running; attaching a fault-only continuation reads
                // its exception so a failure there does not go unobserved after this early return.
                Observe(layoutsTask);
                // An agent that does not support optimized media has no jobs, so the set is known
                // and empty rather than unknown.
                return FolderProxies.None;
            }
            var layouts = await layoutsTask.ConfigureAwait(false);
            var jobs = new List<ProxyJob>();
            var known = true;
            var fetchedRoots = new List<string>();
            // Rendering runs on the thread pool so the Core presentation work stays off the
            // calling thread.
            var folder = await Task.Run(() => Present(own, sri, layouts), cancellationToken)
                .ConfigureAwait(false);
            if (folder is Presented.Job mine)
            {
                jobs.Add(mine.Value);
                fetchedRoots.Add(mine.RootSri);
            }
            else if (folder is Presented.Unknown) known = false;
            // Where jobs are presented here the agent names them; otherwise the mirrors reaching the folder
            // are worked out from the layout settings.
            IEnumerable<string> mirrorRootSris;
            if (own.PresentedHere is { } presented)
                mirrorRootSris = presented.Jobs.Select(job => job.JobRootSri);
            else
            {
                var reaching = Core.Models.ProxyPresentation.MirrorsReaching(new ProxyMirrorsReachingRequest
                {
                    AgentId = agentId.ToString(),
                    ListedPath = path,
                    Settings = { layouts.Settings },
                });
                if (reaching is null)
                {
                    IxdalorLog.Warn(LogCategory, $"Could not work out which mirrored jobs reach '{path}'.");
                    // Without the mirror set the folder's own job may still be shown, but the
                    // overall set is marked unknown.
                    return new FolderProxies(Sorted(jobs), Known: false);
                }
                mirrorRootSris = reaching.JobRootSris;
            }
            // Each mirror root not fetched yet is presented as a job of its own.
            var additional = await Task.WhenAll(mirrorRootSris
                .Where(rootSri => !fetchedRoots.Any(fetched => Core.Models.Sri.Equal(fetched, rootSri)))
                .Select(rootSri => PresentMirrorAsync(helper, rootSri, layouts, cancellationToken)))
                .ConfigureAwait(false);
            foreach (var result in additional)
                switch (result)
                {
                    case Presented.Job present:
                        jobs.Add(present.Value);
                        break;
                    case Presented.Unknown:
                        known = false;
                        break;
                }
            return new FolderProxies(Sorted(jobs), known);
        }
        catch (OperationCanceledException)
        {
            return FolderProxies.Unknown;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"Optimized media for '{path}' is unknown: {ex.Message}");
            return FolderProxies.Unknown;
        }
    }
    /// <summary>
    /// Every presentation a set of dragged folders puts data under on THIS computer: the jobs of the invented
    /// folders, the jobs within each dragged folder, and the mirrors that land under it.
    /// </summary>
    /// <param name="invented">
    /// The folders standing in for their whole cluster; their jobs are loaded as a folder's overlay is.
    /// </param>
    /// <param name="folders">The dragged folders' paths.</param>
    /// <param name="cancellationToken">Cancels mid-flight.</param>
    public static async Task<IReadOnlyList<ProxyJob>> PresentationsReachingAsync(
        HelperClient helper, Guid agentId, IReadOnlyList<string> folders,
        IReadOnlyList<string> invented, CancellationToken cancellationToken = default)
    {
        IReadOnlyList<ProxyStatusVfsResult>? statuses = null;
        var layouts = await helper.ListProxyLayoutsAsync(cancellationToken).ConfigureAwait(false);
        // Keyed by SRI, not by a path with slash semantics this loader does not own.
        var byRoot = new List<(string RootSri, ProxyJob Job)>();
        foreach (var path in invented)
        {
            var folder = await LoadAsync(helper, agentId, path, cancellationToken).ConfigureAwait(false);
            // A drop is checked against a complete set only, so an unknown overlay aborts the
            // whole collection instead of returning a partial list.
            if (!folder.Known) throw new InvalidOperationException(
                $"The optimized media in '{path}' is unknown.");
            foreach (var job in folder.Jobs)
                byRoot.Add((Core.Models.Sri.Urn(agentId, job.JobRoot), job));
        }
        foreach (var path in folders)
        {
            var sri = Core.Models.Sri.Urn(agentId, path);
            try
            {
                statuses = await helper.GetProxyJobsWithinAsync(sri, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Grpc.Core.RpcException ex) when (ex.StatusCode == Grpc.Core.StatusCode.Unavailable)
            {
                // The jobs within the folder cannot be listed. Once the folder itself is checked, every job
                // on this agent stands in for them.
                await helper.GetProxyStatusAsync(sri, includeInProgress: false, cancellationToken)
                    .ConfigureAwait(false);
                // Falling back to every proxied folder of this agent over-reports rather than
                // under-reports, so a drop is never checked against too few jobs. The status call
                // above runs first so a failure on the folder itself still throws.
                foreach (var every in await EveryPresentationAsync(helper, agentId, layouts, cancellationToken)
                    .ConfigureAwait(false))
                {
                    var everyRoot = Core.Models.Sri.Urn(agentId, every.JobRoot);
                    byRoot.RemoveAll(held => Core.Models.Sri.Equal(held.RootSri, everyRoot));
                    byRoot.Add((everyRoot, every));
                }
                statuses = Array.Empty<ProxyStatusVfsResult>();
            }
            catch (Exception ex) when (HelperClient.IsProxyUnsupported(ex))
            {
                // A folder on an agent without optimized media contributes no jobs; the loop moves
                // to the next dragged folder.
                continue;
            }
            foreach (var status in statuses)
            {
                var presented = await Task.Run(
                    () => Present(status, sri, layouts), cancellationToken).ConfigureAwait(false);
                switch (presented)
                {
                    case Presented.Job job:
                        // A root seen again replaces the held entry, so each root SRI appears once
                        // and the status within the dragged folder wins over the invented folders'
                        // copy.
                        byRoot.RemoveAll(held => Core.Models.Sri.Equal(held.RootSri, job.RootSri));
                        byRoot.Add((job.RootSri, job.Value));
                        break;
                    case Presented.Unknown:
                        throw new InvalidOperationException(
                            "A job reaching the dropped folders could not be presented.");
                }
            }
            // Mirrors landing under the dragged folder that are not held yet are presented as well.
            var below = Core.Models.ProxyPresentation.MirrorsReaching(new ProxyMirrorsReachingRequest
            {
                AgentId = agentId.ToString(),
                ListedPath = path,
                Settings = { layouts.Settings },
                LandingUnder = true,
            }) ?? throw new InvalidOperationException(
                $"Which mirrors land under '{path}' is unknown.");
            var additional = await Task.WhenAll(below.JobRootSris
                .Where(rootSri => !byRoot.Any(held => Core.Models.Sri.Equal(held.RootSri, rootSri)))
                .Select(async rootSri =>
                {
                    var own = await helper.GetProxyStatusAsync(rootSri, includeInProgress: true, cancellationToken)
                        .ConfigureAwait(false);
                    return await Task.Run(
                        () => Present(own, rootSri, layouts), cancellationToken).ConfigureAwait(false);
                })).ConfigureAwait(false);
            foreach (var extra in additional)
            {
                switch (extra)
                {
                    case Presented.Job present:
                        // Same replacement rule as for the jobs within: one entry per root SRI,
                        // the latest presentation kept.
                        byRoot.RemoveAll(held => Core.Models.Sri.Equal(held.RootSri, present.RootSri));
                        byRoot.Add((present.RootSri, present.Value));
                        break;
                    case Presented.Unknown:
                        throw new InvalidOperationException(
                            "A job reaching the dropped folders could not be presented.");
                }
            }
            // Reset per folder so a later iteration never reads the previous folder's statuses.
            statuses = null;
        }
        return Sorted(byRoot.Select(held => held.Job).ToList());
    }
    /// <summary>
    /// Every presentation a proxied folder of this agent puts data under, used where the jobs within a
    /// dragged folder cannot be listed.
    /// </summary>
    private static async Task<IReadOnlyList<ProxyJob>> EveryPresentationAsync(
        HelperClient helper, Guid agentId, ListProxyLayoutsVfsResult layouts, CancellationToken cancellationToken)
    {
        var proxied = await helper.ListProxiedAsync(cancellationToken).ConfigureAwait(false);
        var presented = await Task.WhenAll(proxied.Folders
            .Where(folder => Core.Models.Sri.SameAgent(folder.AgentId, agentId.ToString()))
            .Select(folder => folder.Sri).ToList()
            .Select(async root =>
            {
                var status = await helper.GetProxyStatusAsync(
                    root, includeInProgress: true, cancellationToken).ConfigureAwait(false);
                return await Task.Run(() => Present(status, root, layouts), cancellationToken).ConfigureAwait(false);
            })).ConfigureAwait(false);
        var jobs = new List<ProxyJob>();
        foreach (var value in presented)
            switch (value)
            {
                case Presented.Job job: jobs.Add(job.Value); break;
                case Presented.Unknown: throw new InvalidOperationException(
                    "A job on this computer could not be presented.");
            }
        return Sorted(jobs);
    }
    private static async Task<Presented> PresentMirrorAsync(
        HelperClient helper, string rootSri, ListProxyLayoutsVfsResult layouts, CancellationToken cancellationToken)
    {
        try
        {
            var status = await helper.GetProxyStatusAsync(rootSri, includeInProgress: true, cancellationToken)
                .ConfigureAwait(false);
            return await Task.Run(() => Present(status, rootSri, layouts), cancellationToken)
                .ConfigureAwait(false);
        }
        catch (Exception ex) when (HelperClient.IsProxyUnsupported(ex))
        {
            return new Presented.NoJob();
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            IxdalorLog.Warn(LogCategory, $"Mirrored job '{rootSri}' is unknown: {ex.Message}");
            return new Presented.Unknown();
        }
    }
    private abstract record Presented
    {
        public sealed record Job(string RootSri, ProxyJob Value) : Presented;
        public sealed record NoJob : Presented;
        public sealed record Unknown : Presented;
    }
    /// <summary>
    /// Returns Unknown when Core cannot render the status, NoJob when no presented job is behind
    /// the asked SRI, and otherwise the job keyed by the root SRI Core reports, which can differ
    /// from the asked SRI.
    /// </summary>
    private static Presented Present(
        ProxyStatusVfsResult status, string askedSri, ListProxyLayoutsVfsResult layouts)
    {
        var present = Core.Models.ProxyPresentation.StatusPresent(new ProxyStatusPresentRequest
        {
            AskedSri = askedSri,
            Status = status,
            Layouts = layouts,
            IncludePending = true,
        });
        if (present is null)
        {
            IxdalorLog.Warn(LogCategory, $"Could not present the optimized media behind '{askedSri}'.");
            return new Presented.Unknown();
        }
        if (present.Job?.Presented is not { } job) return new Presented.NoJob();
        // The raw presentation bytes are parsed here and also kept on the job alongside the parsed
        // form.
        var presentation = ProxyPresentationVfsResult.Parser.ParseFrom(job.Presentation);
        return new Presented.Job(
            present.Job.JobRootSri, new ProxyJob(job.JobRoot, presentation, job.Presentation));
    }
    /// <summary>
    /// Ordinal ordering by job root gives a stable, culture-independent order for display and
    /// comparison.
    /// </summary>
    private static IReadOnlyList<ProxyJob> Sorted(List<ProxyJob> jobs)
        => jobs.OrderBy(job => job.JobRoot, StringComparer.Ordinal).ToList();
    private static void Observe(Task task)
        => task.ContinueWith(
            t => t.Exception,
            TaskContinuationOptions.OnlyOnFaulted);
}

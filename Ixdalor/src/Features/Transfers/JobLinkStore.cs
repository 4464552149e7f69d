using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixdalor.Core.Logging;
using Ixdalor.Features.UploadPage;
using Ixdalor.Services;

namespace Ixdalor.Features.Transfers;

/// Job rows carry a link id rather than an embedded link, so links get fetched on demand; one
/// shared fetch per link covers the history and detail views together.
public sealed class JobLinkStore
{
    private const string LogCategory = "JobLinkStore";

    /// <summary>
    /// One process-wide instance, so the history and detail views share the cache and the Changed
    /// event.
    /// </summary>
    public static JobLinkStore Shared { get; } =
        new(new UploadLinkGraphQL(new Uri(AppEnvironment.ApiUrl), IxdalorHttp.Client));

    private readonly UploadLinkGraphQL _graphQL;
    private readonly Dictionary<Guid, JobLinkLookup> _lookups = new();
    private readonly HashSet<Guid> _fetching = new();

    private JobLinkStore(UploadLinkGraphQL graphQL)
    {
        _graphQL = graphQL;
    }

    public event Action<Guid>? Changed;

    /// The cached entry, possibly `Loading`; `null` only when the job has no link.
    public JobLinkLookup? Lookup(Guid? linkId)
    {
        if (linkId is not { } id)
        {
            return null;
        }

        // An uncached link reads as Loading even before LoadAsync has been called, so callers must
        // still trigger the load.
        return _lookups.GetValueOrDefault(id) ?? new JobLinkLookup.Loading();
    }

    /// Reports `Loading` while a fetch for the link is running, even over a cached entry.
    public JobLinkLookup? DetailLookup(Guid? linkId)
    {
        if (linkId is { } id && _fetching.Contains(id))
        {
            return new JobLinkLookup.Loading();
        }

        return Lookup(linkId);
    }

    public async Task LoadAsync(Guid linkId)
    {
        // Skips when a fetch is already running or a Found or Gone result is cached; only a
        // missing or Failed entry starts a new fetch, so each link is fetched once unless it
        // failed.
        if (_fetching.Contains(linkId) || _lookups.GetValueOrDefault(linkId) is not
            (null or JobLinkLookup.Failed))
        {
            return;
        }

        // Marked before the await so a second call arriving during the fetch returns early instead
        // of starting a duplicate request.
        _fetching.Add(linkId);
        try
        {
            _lookups[linkId] = await _graphQL.FetchJobLinkAsync(linkId) is { } loaded
                ? new JobLinkLookup.Found(loaded)
                : new JobLinkLookup.Gone();
        }
        catch (Exception e)
        {
            // A failed lookup is retried on the next load.
            IxdalorLog.Warn(LogCategory, $"Looking up link {linkId} for a job failed: {e.Message}");
            _lookups[linkId] = new JobLinkLookup.Failed();
        }

        // Cleared after the result is stored, so DetailLookup never reports a finished fetch as
        // idle without an entry; listeners fire on both success and failure.
        _fetching.Remove(linkId);
        Changed?.Invoke(linkId);
    }
}

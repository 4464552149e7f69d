using System.Text.Json;
using Ixdalor.Core.Logging;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Services;

namespace Ixdalor.Features.RecentLinks;

/// <summary>
/// The recently opened links, kept on this device.
///
/// Every link the person opens is recorded, upload and download alike. The store
/// keeps the list and its on-disk copy together, and raises <see cref="Changed"/>
/// whenever either moves.
/// </summary>
public sealed class RecentLinksStore
{
    /// <summary>
    /// An answer older than this counts as stale; five minutes means a link checked at 10:00 is
    /// asked again from 10:05 on.
    /// </summary>
    public static readonly TimeSpan AvailabilityLifetime = TimeSpan.FromMinutes(5);

    private const string LogCategory = "RecentLinks";

    private readonly Func<bool> _isEnabled;

    /// <summary>The transfers this store is carrying, by the link of each, with the password each was opened with.</summary>
    private readonly Dictionary<Guid, (LinkDownloadRun Run, string Password)> _carried = new();

    /// <summary>The windows showing the list, so that the last to close ends the carried transfers.</summary>
    private readonly HashSet<IntPtr> _listWindows = new();

    /// <summary>When each link's availability was last established, so that it is not asked twice.</summary>
    private readonly Dictionary<Guid, DateTimeOffset> _checkedAt = new();

    /// <summary>
    /// The list is read from disk once here; later changes reach disk only through Save.
    /// </summary>
    public RecentLinksStore(Func<bool> isEnabled)
    {
        _isEnabled = isEnabled;
        Links = Load();
    }

    /// <summary>Most recently opened first.</summary>
    public IReadOnlyList<RecentLink> Links { get; private set; }

    public event Action? Changed;

    /// <summary>Whether the list is turned on. Re-read on each use.</summary>
    public bool IsEnabled => _isEnabled();

    /// <summary>
    /// Whether the list stands in for the sign-in page: the user is not signed in,
    /// has opened at least one link, and the list is turned on.
    /// </summary>
    public bool IsLanding(AuthState state) =>
        state == AuthState.Unauthorized && Links.Count > 0 && IsEnabled;

    /// <summary>Records a link the person has just opened, most recent first.</summary>
    public void Record(RecentLink link)
    {
        // While the list is turned off nothing new is recorded, but what is already stored stays.
        if (!IsEnabled) return;
        Save(RecentLinkList.Recording(link, Links));
    }

    /// <summary>Whether a link's availability is stale enough to ask anyone.</summary>
    public bool NeedsAvailabilityCheck(Guid id, DateTimeOffset now) =>
        !_checkedAt.TryGetValue(id, out var checkedAt) || now - checkedAt >= AvailabilityLifetime;

    /// <summary>
    /// Records what just became known about the links, marking each answered link as
    /// checked, and saves only when a link's state actually changed.
    /// </summary>
    public void SetAvailability(IReadOnlyDictionary<Guid, RecentLink.Availability> answers, DateTimeOffset checkedAt)
    {
        // Every answered link is marked checked, even one whose state did not move, so it is not
        // asked again inside the lifetime.
        foreach (var id in answers.Keys)
            _checkedAt[id] = checkedAt;

        var head = new List<RecentLink>(Links.Count);
        var changed = false;

        foreach (var link in Links)
        {
            // A link the answers leave out keeps its state; only a different answer replaces it.
            if (answers.TryGetValue(link.Id, out var availability) && availability != link.State)
            {
                head.Add(link with { State = availability });
                changed = true;
                continue;
            }

            head.Add(link);
        }

        // An unchanged list is neither written nor announced, so a refresh that learns nothing
        // raises no Changed.
        if (changed)
            Save(head);
    }

    /// <summary>The transfer a link has, while the store carries one.</summary>
    public LinkDownloadRun? CarriedRun(Guid id) => _carried.TryGetValue(id, out var carried) ? carried.Run : null;

    /// <summary>
    /// The carried transfer, but only while it is running: a finished one is an earlier
    /// download's record, not one in flight.
    /// </summary>
    public LinkDownloadRun? ActiveRun(Guid id)
    {
        var run = CarriedRun(id);
        return run is { IsActive: true } ? run : null;
    }

    /// <summary>
    /// Carries a transfer, with its password, for the window that has just shown it.
    /// </summary>
    public void Carry(Guid id, LinkDownloadRun run, string password, IntPtr window)
    {
        // A second carry for the same link replaces the first; the replaced transfer is not
        // cancelled here.
        _carried[id] = (run, password);
        _listWindows.Add(window);
        Changed?.Invoke();
    }

    /// <summary>Takes a carried transfer back out of the store.</summary>
    public (LinkDownloadRun Run, string Password)? TakeDownload(Guid id) =>
        _carried.Remove(id, out var carried) ? carried : null;

    /// <summary>Whether any carried transfer is still running.</summary>
    public bool HasActiveCarriedDownload => _carried.Values.Any(carried => carried.Run.IsActive);

    public void ListShown(IntPtr window) => _listWindows.Add(window);

    /// <summary>
    /// A window showing the list closed. When the last one has, the carried downloads
    /// are ended rather than left running with nothing showing them.
    /// </summary>
    public void WindowClosed(IntPtr window)
    {
        // Only a window that was being tracked can end the transfers, so closing an unknown window
        // or closing one twice does nothing.
        if (_listWindows.Remove(window) && _listWindows.Count == 0)
            EndCarriedDownloads();
    }

    /// <summary>Cancels and forgets every carried transfer.</summary>
    public void EndCarriedDownloads()
    {
        // Runs are cancelled before the map is cleared so that none is dropped while still
        // running.
        foreach (var (run, _) in _carried.Values) run.Cancel();
        _carried.Clear();
    }

    private void Save(IReadOnlyList<RecentLink> links)
    {
        // The list moves even when writing fails, so the session shows the new list while disk
        // keeps the old one.
        Links = links;
        try
        {
            UserPreferences.RecentLinks = JsonSerializer.Serialize(links, JsonOptions);
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, "save recent links failed", ex);
        }
        // Raised after a failed write as well, since the in-memory list has changed.
        Changed?.Invoke();
    }

    private static IReadOnlyList<RecentLink> Load()
    {
        var raw = UserPreferences.RecentLinks;
        // No stored value means nothing was ever saved; that is an empty list, not an error.
        if (raw == null) return Array.Empty<RecentLink>();

        try
        {
            // A stored JSON null reads as an empty list.
            return JsonSerializer.Deserialize<List<RecentLink>>(raw, JsonOptions) ?? new List<RecentLink>();
        }
        catch (JsonException ex)
        {
            IxdalorLog.Warn(LogCategory, $"load recent links failed: {ex.Message}");
            // Unreadable stored data yields an empty list instead of stopping the store from being
            // built.
            return Array.Empty<RecentLink>();
        }
    }

    /// <summary>
    /// Enums are written as names, so stored lists depend on member names, not their numbers.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() },
    };
}

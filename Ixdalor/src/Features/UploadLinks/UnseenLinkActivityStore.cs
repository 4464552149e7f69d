using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using StrawberryShake;
using Ixdalor.Core.Logging;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// Keeps whether my links saw new activity since I last looked, and answers to a request
/// after this one instead of a second request beside it.
/// </summary>
/// <remarks>
/// Comparing this read to the last would count the activity between requests rather than what
/// the user has already been shown. The seen marker lets a dot clear early but never past what
/// was shown, so nothing unseen ever reads as seen.
/// </remarks>
public sealed partial class UnseenLinkActivityStore : ObservableObject
{
  private const string LogCategory = "UnseenLinkActivity";

  private readonly Func<bool> _isEnabled;
  private readonly Func<string?> _currentUserId;

  private bool _isStarted;
  private int _generation;
  private bool _reading;
  private int _markGeneration;
  private bool _readWanted;

  public UnseenLinkActivityStore(Func<bool> isEnabled, Func<string?> currentUserId)
  {
    _isEnabled = isEnabled;
    _currentUserId = currentUserId;
  }

  /// <summary>True when new activity exists that has not been seen since the last read.</summary>
  [ObservableProperty]
  public partial bool HasUnseen { get; private set; }

  /// <summary>Starts reading, once.</summary>
  public void Start()
  {
    if (_isStarted) return;
    _isStarted = true;
    Refresh();
  }

  /// <summary>
  /// Stops reporting activity and forgets the last read, so the next owner starts without a
  /// dot.
  /// </summary>
  /// <remarks>
  /// Bumping the generation discards any read already in flight, so a read that lands after
  /// this cannot repaint the dot for the user who has just signed out. Resetting _readWanted
  /// keeps a pending repeat from running after the sign-out.
  /// </remarks>
  public void Stop()
  {
    _isStarted = false;
    // Reads capture the generation when they start; bumping it makes any read in flight discard
    // its result and stop looping.
    _generation++;
    _readWanted = false;
    HasUnseen = false;
  }

  /// <summary>
  /// Reads again when a Network fetch could have changed the answer.
  /// </summary>
  /// <remarks>
  /// Answers to the read instead of adding one: while a read is in flight it records that one
  /// more is wanted, so a Network fetch running beside a poll cannot double it.
  /// </remarks>
  public void Refresh()
  {
    if (!_isStarted) return;

    if (_reading)
    {
      _readWanted = true;
      return;
    }

    _ = ReadUntilSettledAsync();
  }

  /// <summary>
  /// Clears the dot once the screen has actually been shown those tallies.
  /// </summary>
  /// <param name="shown">The tallies the screen's most recent load painted.</param>
  /// <remarks>
  /// Call only after the load that produced them has succeeded: a failed load points the
  /// screen at its previous content, which may be an older read than the stored marker, and
  /// clearing against that would grade later totals as already seen.
  /// </remarks>
  public void MarkSeen(LinkActivityRead shown)
  {
    // A read for a different user than the one now signed in must not clear this user's dot.
    if (!_isStarted || !string.Equals(shown.UserId, _currentUserId(), StringComparison.OrdinalIgnoreCase))
      return;

    // Bumping this tells any read already in flight that a clear has landed, so that read drops
    // its result.
    _markGeneration++;
    var stored = Stored(shown.UserId);
    // With no stored marker, the shown tallies become the baseline, so everything shown counts as
    // seen. A stored marker is copied, so stored still holds what was read for the check below.
    var seen = new LinkActivitySeen(stored?.Tallies ?? shown.Tallies);

    seen.MarkSeen(shown.Tallies);
    // Preferences are written only when the marker is new or actually changed.
    if (stored is null || !stored.SameAs(seen))
      UserPreferences.WriteLinkActivitySeen(shown.UserId, seen.ToJson());

    HasUnseen = false;
  }

  private async Task ReadUntilSettledAsync()
  {
    _reading = true;
    // Captured once, so a Stop during the loop ends it after the current read.
    var generation = _generation;
    try
    {
      do
      {
        _readWanted = false;
        await ReadAsync(generation);
      } while (_readWanted && generation == _generation);
    }
    finally
    {
      _reading = false;
    }

    // A Start after a Stop can ask for a read while the old loop is still ending; this picks that
    // request up under the new generation.
    if (_readWanted)
      Refresh();
  }

  private async Task ReadAsync(int generation)
  {
    // With the feature off, the dot is cleared and nothing is fetched.
    if (!_isEnabled())
    {
      HasUnseen = false;
      return;
    }

    // A clear that lands while this read is out takes precedence over it: the screen has been
    // shown what the clear wrote, and writing back the counters this read already fetched
    // would seed them stale and make a second load of unchanged data show the dot again.
    var markGeneration = _markGeneration;

    var read = await FetchAsync();
    if (read is null || generation != _generation || markGeneration != _markGeneration)
      return;

    var stored = Stored(read.UserId);
    var seen = stored ?? new LinkActivitySeen(read.Tallies);

    // Write when the seen marker absorbed drops in the tallies, or when this is the first baseline
    // for the user.
    if (seen.AbsorbDrops(read.Tallies) || stored is null)
      UserPreferences.WriteLinkActivitySeen(read.UserId, seen.ToJson());

    // The dot reflects this read against the stored marker, not against the previous read.
    HasUnseen = seen.HasUnseen(read.Tallies);
  }

  /// <summary>Shapes the links of a read of Me into per-link tallies.</summary>
  internal static LinkActivityRead ReadOf(Guid userId, IEnumerable<ILinkActivityTotalsFields> links) =>
    LinkActivityRead.Create(userId.ToString(), links.Select(link =>
      (link.Id.ToString(), link.Creator.Id.ToString(),
       LinkActivityTally.FromTotals(link.Activity.Opens, link.Activity.Comments,
         link.Activity.Downloads, link.Activity.UploadedFiles))));

  private static LinkActivitySeen? Stored(string userId)
  {
    // An empty or unreadable record yields null, and the caller then starts a new baseline from
    // the current tallies.
    var raw = UserPreferences.ReadLinkActivitySeen(userId);
    var seen = LinkActivitySeen.FromJson(raw);

    // Null only means there is nothing stored when the string is empty. A record the current
    // reader does not understand also lands here.
    if (seen is null && !string.IsNullOrEmpty(raw))
      IxdalorLog.Warn(LogCategory, "Saved link activity no longer reads; starting a new baseline.");

    return seen;
  }

  private static async Task<LinkActivityRead?> FetchAsync()
  {
    try
    {
      var result = await IxdalorGraphQL.Client.LinkActivityDot.ExecuteAsync();

      if (result.Errors is { Count: > 0 } errors)
      {
        IxdalorLog.Warn(LogCategory, $"Link activity read failed: {errors[0].Message}");
        return null;
      }

      var me = result.Data?.Me;
      if (me is null)
      {
        IxdalorLog.Warn(LogCategory, "Link activity read returned no data.");
        return null;
      }

      return ReadOf(me.Id, me.Links);
    }
    catch (Exception ex)
    {
      IxdalorLog.Warn(LogCategory, $"Link activity read raised: {ex.Message}");
      return null;
    }
  }
}

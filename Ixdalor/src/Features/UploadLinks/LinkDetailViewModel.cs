using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.UploadLinks;

/// <summary>Drives the link detail panel: its name, its settings, and its activity.</summary>
public sealed partial class LinkDetailViewModel : ObservableObject
{
  private const string LogCategory = "LinkDetailViewModel";
  private const int NameSaveDebounceMs = 400;

  /// <summary>Broadcast when a save fails, so the Network screen can toast it.</summary>
  public const string SaveFailedMessage = "Couldn't save link changes";

  public enum DetailTab { Details, Activity }

  private readonly HashSet<LinkSettingsSwitchKey> _savingSwitches = new();
  private readonly SemaphoreSlim _nameSaveGate = new(1, 1);

  /// <summary>Which switches a flip has posted, and which flip each carries, across panel visits.</summary>
  private readonly Dictionary<LinkSettingsSwitchKey, int> _lastFlip = new();
  private int _switchFlips;
  private string _lastSavedName;
  private CancellationTokenSource? _nameSaveCts;
  private bool _loadingDetails, _loadingEntryKind;

  /// <summary>A link that has just been created, painted before its reads have returned.</summary>
  public LinkDetailViewModel(UploadLinkRow row)
  {
    Activity = LoadState<LinkPanelActivity>.Loading();
    LinkId = row.Id;
    LinkType = row.LinkType;
    Name = row.Name;
    _lastSavedName = row.Name;
    Settings = new LinkPanelSettings(row.LinkType, row.Switches ?? new LinkSwitches());
  }

  public System.Guid LinkId { get; }
  public LinkType LinkType { get; }

  /// <summary>Title of the Activity tab, which changes with what is shared.</summary>
  public string ActivityTabTitle => LinkPanelActivity.TabTitle(LinkType);

  /// <summary>Raised whenever the panel saves, so the Network screen can refresh its rows.</summary>
  public event System.Action? Changed;

  /// <summary>Raised when a save fails, so the Network screen can say so.</summary>
  public event System.Action<string>? OperationFailed;

  #region Observable state

  [ObservableProperty]
  private DetailTab _activeTab = DetailTab.Activity;

  [ObservableProperty]
  private string _name;

  [ObservableProperty]
  public partial LinkPanelSettings Settings { get; private set; }

  /// <summary>Whether a switch currently has a ghost ring pending its save.</summary>
  public bool IsSaving(LinkSettingsSwitchKey key) => _savingSwitches.Contains(key);

  [ObservableProperty]
  public partial LoadState<LinkPanelActivity> Activity { get; private set; }

  #endregion

  /// <summary>Reads run back to back: the entry-kind read waits until the detail read has
  /// landed, because that read is what can settle it and spending a second round trip on an
  /// answer already in hand would only leave the fold-back in <see cref="LoadDetailsAsync"/> to
  /// race the assignment.</summary>
  public async Task LoadAsync(CancellationToken ct)
  {
    await LoadDetailsAsync();
    // Skip the second read if the caller cancelled during the first.
    if (!ct.IsCancellationRequested)
      await LoadEntryKindAsync(ct);
  }

  /// <summary>Saves the name after a pause, resetting the timer on each keystroke.</summary>
  public void ScheduleNameSave()
  {
    // Cancel the previous pending save so only the last keystroke's timer survives; each keystroke
    // gets its own token source.
    _nameSaveCts?.Cancel();
    var cts = new CancellationTokenSource();
    _nameSaveCts = cts;
    _ = DebouncedSaveAsync(cts.Token);
  }

  /// <summary>
  /// Commits the typed name on lost focus.
  /// </summary>
  /// <remarks>
  /// Restores the last saved name before committing when the typed name is blank, so
  /// switching away never saves an empty link.
  /// </remarks>
  public Task<bool> CommitNameAsync()
  {
    if (Name.Trim().Length == 0)
      Name = _lastSavedName;
    return SaveNameIfNeededAsync();
  }

  /// <summary>Saves the name when it has changed and is not blank.</summary>
  /// <returns>True when there is nothing left to save, or when the save landed.</returns>
  /// <remarks>
  /// Cancels the debounce first so the mutation fires once. The gate serialises saves so two
  /// callers cannot race a stale name ahead of a newer one, and the saved name is compared
  /// again once the gate is won.
  /// </remarks>
  public async Task<bool> SaveNameIfNeededAsync()
  {
    // Cancelling here stops a pending debounce from firing a second, redundant mutation after this
    // save.
    _nameSaveCts?.Cancel();
    // The gate admits one save at a time, so the name and saved-name check below always see the
    // result of any earlier save.
    await _nameSaveGate.WaitAsync();
    try
    {
      var name = Name.Trim();
      // Blank or unchanged names count as nothing left to save and report success without a round
      // trip.
      if (name.Length == 0 || name == _lastSavedName) return true;

      if (await LinkUpdates.RunAsync(LinkId, new LinkUpdateAttrs { Name = name }, LogCategory))
      {
        _lastSavedName = name;
        Changed?.Invoke();
        return true;
      }

      OperationFailed?.Invoke(SaveFailedMessage);
      return false;
    }
    finally
    {
      _nameSaveGate.Release();
    }
  }

  /// <summary>Flips one switch optimistically and posts it.</summary>
  /// <remarks>
  /// Rolls the switch back when the save fails. Ignores the flip while its own save is still
  /// in flight.
  /// </remarks>
  public async Task SetSwitchAsync(LinkSettingsSwitchKey key, bool isOn)
  {
    // A second flip of the same switch is dropped while its save is out, and a flip to the current
    // value posts nothing.
    if (_savingSwitches.Contains(key) || Settings.Switches[key] == isOn) return;

    _savingSwitches.Add(key);
    // Keep the switch's previous flip number so a failed save can restore it; otherwise the failed
    // flip would keep overriding server values in later detail reads.
    var hadFlip = _lastFlip.TryGetValue(key, out var previousFlip);
    // Flip numbers only grow, so a number greater than a read's snapshot means the flip started
    // after that read was sent.
    _lastFlip[key] = ++_switchFlips;
    Settings = Settings.WithSwitches(Settings.Switches.With(key, isOn));

    try
    {
      if (await LinkUpdates.RunAsync(LinkId, LinkUpdates.Setting(key, isOn), LogCategory))
        Changed?.Invoke();
      else
      {
        if (hadFlip) _lastFlip[key] = previousFlip;
        else _lastFlip.Remove(key);
        // Rollback writes the opposite of the requested value, which is the value the switch held
        // before the flip.
        Settings = Settings.WithSwitches(Settings.Switches.With(key, !isOn));
        OperationFailed?.Invoke(SaveFailedMessage);
      }
    }
    finally
    {
      _savingSwitches.Remove(key);
      // IsSaving is a method, not a property, so raising Settings here makes bindings re-read it
      // once the ring should clear.
      OnPropertyChanged(nameof(Settings));
    }
  }

  #region Loading

  private async Task DebouncedSaveAsync(CancellationToken ct)
  {
    try
    {
      await Task.Delay(NameSaveDebounceMs, ct);
    }
    catch (System.OperationCanceledException)
    {
      return;
    }

    // The delay can finish just as a newer keystroke cancels the token, so check again before
    // saving.
    if (!ct.IsCancellationRequested)
      await SaveNameIfNeededAsync();
  }

  private async Task LoadDetailsAsync()
  {
    // A second call while a read is out returns at once rather than starting a parallel read.
    if (_loadingDetails) return;
    _loadingDetails = true;
    // Snapshot of the flip counter at send time; flips numbered above it began after this read and
    // win over its result.
    var flipsBefore = _switchFlips;
    try
    {
      var result = await IxdalorGraphQL.Client.LinkDetails.ExecuteAsync(LinkId);
      if (result.Errors is { Count: > 0 } errors)
      {
        IxdalorLog.Warn(LogCategory, $"LinkDetails failed for {LinkId}: {errors[0].Message}");
        // Failure keeps the previously loaded activity, if any, so the panel can still show it.
        Activity = LoadState<LinkPanelActivity>.Failure("Couldn't load this link's activity", Activity.Data);
        return;
      }

      var details = result.Data?.Link;
      if (details is null)
      {
        Activity = LoadState<LinkPanelActivity>.Failure("Couldn't load this link's activity", Activity.Data);
        return;
      }

      // A flip that began after this read was sent, or whose save is still out, wins over
      // what the read returned.
      var switches = new LinkSwitches
      {
        AllowComments = details.AllowComments,
        AllowDownloads = details.AllowDownloads,
        AllowUploads = details.AllowUploads,
        RequireFolderName = details.RequireFolderName,
        KeepFolderStructure = details.KeepFolderStructure
      };
      foreach (var (key, postedAt) in _lastFlip)
        if (postedAt > flipsBefore || _savingSwitches.Contains(key))
          switches = switches.With(key, Settings.Switches[key]);

      Settings = Settings.WithSwitches(switches);
      // Take the server's name only when the field holds no unsaved typing; otherwise the user's
      // edit would be overwritten.
      if (Name.Trim() == _lastSavedName)
      {
        Name = details.Name;
        _lastSavedName = details.Name;
      }

      var activity = details.Activity;
      Activity = LoadState<LinkPanelActivity>.Success(new LinkPanelActivity(
        LinkType,
        new LinkPanelTotals(activity.Opens, activity.Comments, activity.Downloads,
          activity.DownloadedBytes, activity.UploadedFiles, activity.UploadedBytes),
        activity.Visitors.Select(v => new LinkPanelVisitor(v.User.Id, v.User.DisplayName, v.User.Email,
          v.User.ProfilePictureUrl, v.Opens, v.Comments, v.Downloads, v.DownloadedBytes, v.UploadedFiles,
          v.UploadedBytes, v.LastActiveAt)).ToList()));
    }
    catch (System.Exception ex)
    {
      IxdalorLog.Warn(LogCategory, $"LinkDetails raised for {LinkId}: {ex.Message}");
      Activity = LoadState<LinkPanelActivity>.Failure("Couldn't load this link's activity", Activity.Data);
    }
    finally
    {
      _loadingDetails = false;
    }
  }

  /// <summary>
  /// Settles whether this review link holds an entry or a folder, which changes which of the
  /// two panels is right for it.
  /// </summary>
  /// <remarks>
  /// Anything past one entry settles it as a folder; otherwise the destination entry's type
  /// decides. Leaves the kind unset when the destination holds no entry, which keeps the
  /// combined panel.
  /// </remarks>
  private async Task LoadEntryKindAsync(CancellationToken ct)
  {
    // Only review links need this, and a kind already settled or a read already running skips it.
    if (LinkType != LinkType.Review || Settings.HoldsFolder.HasValue || _loadingEntryKind) return;

    _loadingEntryKind = true;
    try
    {
      var result = await IxdalorGraphQL.Client.LinkEntryKind.ExecuteAsync(LinkId, ct);
      if (result.Errors is { Count: > 0 } errors)
      {
        IxdalorLog.Warn(LogCategory, $"LinkEntryKind failed for {LinkId}: {errors[0].Message}");
        return;
      }

      var link = result.Data?.Link;
      if (link is null) return;
      // More than one entry always means a folder, whatever the destination says.
      if (link.Entries.Count > 1)
        Settings = Settings with { HoldsFolder = true };
      else if (link.Destination.Entry is { } entry)
        Settings = Settings with { HoldsFolder = entry.EntryType == Ixdalor.GraphQL.EntryType.Directory };
    }
    catch (System.OperationCanceledException) { }
    catch (System.Exception ex)
    {
      IxdalorLog.Warn(LogCategory, $"LinkEntryKind raised for {LinkId}: {ex.Message}");
    }
    finally
    {
      _loadingEntryKind = false;
    }
  }

  #endregion
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Invites;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// Create flow for upload, download and review links. The sheet is driven by the attrs
/// the portal's create form stores: name, password, expiry, and notify-creator for an
/// upload.
///
/// When the sheet offers types, it opens on a type picker before the details step.
/// Otherwise the entry point fixes the type and the sheet opens straight on the details
/// step. CreateLinkAsync picks the right GraphQL mutation.
/// </summary>
public sealed partial class UploadLinkCreateViewModel : ObservableObject, IEmailPillHost
{
    private const string LogCategory = nameof(UploadLinkCreateViewModel);

    private readonly LinkScope _scope;
    private readonly Func<Task<LinkScopeStats?>>? _loadScopeStats;
    private readonly Func<FolderEntry, Task<IReadOnlyList<FolderEntry>?>>? _listFolder;
    private readonly Action<LinkFunnelEvent> _funnel;
    private readonly List<EmailPill> _emailPills = new();
    private nint _windowHandle;

    public Func<FolderEntry, Task<BitmapImage?>> Thumbnail { get; }

    // ReSharper disable once NullableWarningSuppressionIsUsed
    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread()!;

    /// <param name="offersTypes">True when the owner route-picks this link's type (the
    /// shared upload links, which can become downloads or review links). False for a
    /// link whose type the user already chose, so the sheet opens on the details step.
    /// It also picks the mutation: the typed link create, or the shipped upload-link
    /// create.</param>
    /// <param name="funnel">Reports the link funnel. Injected so the tests can
    /// assert the two steps emit what analytics looks for; production sends.</param>
    public UploadLinkCreateViewModel(
        LinkScope scope,
        string servedFrom,
        Func<Task<LinkScopeStats?>>? countFolder = null,
        Func<FolderEntry, Task<IReadOnlyList<FolderEntry>?>>? listFolder = null,
        Func<FolderEntry, Task<BitmapImage?>>? loadThumbnail = null,
        bool offersTypes = true,
        Action<LinkFunnelEvent>? funnel = null)
    {
        _scope = scope;
        _loadScopeStats = countFolder;
        _listFolder = listFolder;
        // Without a thumbnail source, every entry shows no thumbnail instead of failing.
        Thumbnail = loadThumbnail ?? (_ => Task.FromResult<BitmapImage?>(null));
        ServedFrom = servedFrom;
        OffersTypes = offersTypes;
        // Without an injected sink, events go to the production funnel.
        _funnel = funnel ?? LinkFunnel.Send;
        Settings = new LinkSettings { Name = scope.DefaultLinkName };
        SelectedType = LinkType.Upload;
        // Without a type offer, the sheet opens on the details step with Upload as the type.
        CurrentPhase = offersTypes ? Phase.Type : Phase.Details;
        _ = LoadScopeStatsAsync();
    }

    public bool OffersTypes { get; }

    public LinkScope Scope => _scope;
    public string ServedFrom { get; }

    // ---- phase 1: the "what do you want to link?" type step ----

    public string DefaultLinkName => _scope.DefaultLinkName;

    /// <summary>The subject icon: a single folder glyph, or a file glyph when the
    /// selection is one file – playable or not.</summary>
    public string ScopeGlyph => _scope.Scope == LinkScope.Kind.File
        ? (_scope.Entries[0].IsPlayable ? "\uE714" : "\uE8A5")
        : "\uE8B7";

    public IReadOnlyList<LinkTypeCard> TypeCards => _scope.TypeCards;

    [ObservableProperty]
    public partial LinkType SelectedType { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanContinue))]
    public partial LinkType? PickedType { get; private set; }

    // ---- phase 2: the details sheet ----

    [ObservableProperty]
    public partial LinkScopeStats? ScopeStats { get; private set; }

    public string HeaderTitle => CurrentPhase switch
    {
        Phase.Type => "New link",
        Phase.Details => "New " + SelectedType.Title().ToLowerInvariant(),
        _ => SelectedType.Title() + " ready",
    };

    public string ScopeLabel => _scope.HeaderLabel(ScopeStats);
    public string DetailsDescription => _scope.SettingsDescription(SelectedType);

    public void SelectType(LinkType type)
    {
        // A card that isn't available can't be picked, and the previous pick stays in place.
        if (_scope.Card(type).IsAvailable)
        {
            PickedType = type;
        }
    }

    /// <summary>Whether Continue leads on: a type has been picked.</summary>
    public bool CanContinue => PickedType is not null;

    public void ContinueToSettings()
    {
        // Continue does nothing until a type is picked. Only then do the type and phase change and
        // the choice get reported.
        if (CurrentPhase == Phase.Type && PickedType is { } type)
        {
            SelectedType = type;
            CurrentPhase = Phase.Details;
            Report(LinkFunnel.TypeChosen(SelectedType, _scope.Scope));
        }
    }

    /// <summary>Funnel events are reported only for the typed flow. Once the link
    /// exists, they are keyed on the created link.</summary>
    private void Report(LinkFunnelEvent linkEvent)
    {
        if (OffersTypes)
        {
            // Before creation LinkId is empty, and the event then carries no link id.
            _funnel(linkEvent.About(LinkId != Guid.Empty ? LinkId : null));
        }
    }

    public void BackToTypeStep()
    {
        // Going back is blocked while a create is in flight, so the details step it posts from
        // can't change under it.
        if (OffersTypes && CurrentPhase == Phase.Details && !IsCreating)
        {
            CurrentPhase = Phase.Type;
        }
    }

    private async Task LoadScopeStatsAsync()
    {
        // Stats load once. A loader that returns null leaves them unset.
        if (ScopeStats is not null)
        {
            return;
        }

        // The injected loader owns these numbers' freshness; without one, the stats
        // are computed from the entries the host passed.
        var loader = _loadScopeStats;
        // The await stays on the UI thread so the property change reaches bound controls.
        ScopeStats = loader is not null
            ? await loader().ConfigureAwait(true)
            : LinkScopeStats.Of(_scope.Entries);
    }

    // ---- CurrentPhase, Settings, IsCreating, CreateError, LinkId, CurrentShareTab ----

    /// <summary>The step the sheet is on: the type picker (when offered), the details
    /// step posting to the matching endpoint, or the result.</summary>
    [ObservableProperty]
    public partial Phase CurrentPhase { get; private set; }

    /// <summary>The name, password and expiry fields of the step.</summary>
    [ObservableProperty]
    public partial LinkSettings Settings { get; set; } = new();

    /// <summary>The form for SelectedType, describing the attrs the server stores.</summary>
    public LinkSettingsForm Form => new(SelectedType, _scope);

    /// <summary>Why create is disabled, for the tooltip; null when the form is valid.</summary>
    public string? CreateBlocker => Form.Blocker(Settings);

    [ObservableProperty]
    public partial bool IsCreating { get; private set; }

    [ObservableProperty]
    public partial string? CreateError { get; private set; }

    /// <summary>The created link's id, once creation succeeds (empty until then).</summary>
    public Guid LinkId { get; private set; }

    /// <summary>The created link's shareable URL (empty until then).</summary>
    public string Url { get; private set; } = string.Empty;

    [ObservableProperty]
    public partial ShareTab CurrentShareTab { get; set; } = ShareTab.Link;

    /// <summary>
    /// QR code for the new link, created as soon as the link exists so the QR tab is
    /// ready. WindowHandle is supplied by the sheet once it's attached to a live window.
    /// </summary>
    public Ixdalor.Core.Components.QrCodeViewModel? QrCode { get; private set; }

    /// <summary>Candidate thumbnails for the optional cover image, when the scope is a
    /// folder: the folder's own files first.</summary>
    [ObservableProperty]
    public partial IReadOnlyList<FolderEntry> CoverCandidates { get; private set; } =
        Array.Empty<FolderEntry>();

    /// <summary>The selected cover file, or null when the link image shows instead.</summary>
    [ObservableProperty]
    public partial FolderEntry? CoverEntry { get; private set; }

    [ObservableProperty]
    public partial bool IsSettingCover { get; private set; }

    [ObservableProperty]
    public partial string? CoverError { get; private set; }

    /// <summary>True while the link URL is announced as copied.</summary>
    [ObservableProperty]
    public partial bool JustCopied { get; private set; }

    /// <summary>The open cover browser over a folder's children; null when closed.</summary>
    [ObservableProperty]
    public partial CoverPickerState? CoverPicker { get; private set; }

    /// <summary>The settings as words for the summary preview.</summary>
    public IReadOnlyList<string> Chips =>
        LinkShare.Chips(SelectedType, Settings, _scope);

    /// <summary>The preview-card cover row: folder links only.</summary>
    public bool HasCoverRow => OffersTypes && _scope.Scope == LinkScope.Kind.Folder;

    private async Task LoadCoverCandidatesAsync()
    {
        if (!OffersTypes)
        {
            return;
        }

        switch (_scope.Scope)
        {
            case LinkScope.Kind.File:
                // A single-file link's cover is that file – nothing to pick.
                CoverEntry = _scope.Entries[0];
                // For a single-file link the cover is the file itself and is not saved through
                // SetCoverAsync.
                break;
            // A listing that raises leaves the candidates empty and the link image showing,
            // rather than an error on the share step.
            case LinkScope.Kind.Folder when _listFolder is { } listFolder:
                IReadOnlyList<FolderEntry> children;
                try
                {
                    // A null listing is treated as an empty folder.
                    children = await listFolder(_scope.Entries[0]).ConfigureAwait(true) ?? [];
                }
                catch (Exception ex)
                {
                    IxdalorLog.Warn(LogCategory, "Listing for covers raised: " + ex.Message,
                        nameof(LoadCoverCandidatesAsync));
                    return;
                }

                CoverCandidates = LinkShare.SuggestedCovers(children, 5);
                // Default to the first suggestion once nothing was set *or selected* while
                // listing: a pick made during the round trip wins over the default. The
                // user can still change it after.
                if (CoverEntry == null && !IsSettingCover
                    && CoverCandidates.FirstOrDefault() is { } suggestion)
                {
                    await SetCoverAsync(suggestion, chosenByUser: false).ConfigureAwait(true);
                }
                break;
        }
    }

    /// <summary>
    /// Saves the cover on the created link the moment a file is picked – no separate
    /// save. Only a file inside the link can be its cover. A default the view model picks
    /// itself reports no error when it fails.
    /// </summary>
    public async Task SetCoverAsync(FolderEntry entry, bool chosenByUser = true)
    {
        // A cover needs a created link and a typed folder or file scope. Otherwise the call
        // quietly does nothing.
        if (LinkId == Guid.Empty || !HasCoverRow)
        {
            return;
        }

        // A null result means the entry is outside the link's root entry, so it can't be the
        // cover.
        IReadOnlyList<string>? names = LinkShare.CoverNames(entry, _scope.Entries[0]);
        if (names is null)
        {
            CoverError = "Only a file inside this link can be its cover.";
            return;
        }

        IsSettingCover = true;
        // A user pick clears the previous error. A default pick leaves it alone and never sets
        // one.
        if (chosenByUser)
        {
            CoverError = null;
        }

        try
        {
            var result = await IxdalorGraphQL.Client.UpdateLinkCover
                .ExecuteAsync(LinkId, [.. names])
                .ConfigureAwait(true);
            // The cover counts as saved only when the server echoes back exactly the names sent,
            // in the same order. Errors, missing data or a different list are all treated as
            // failure.
            if (result.Errors is { Count: > 0 } || result.Data?.Links.Update.Cover is not { } cover
                || !cover.SequenceEqual(names))
            {
                IxdalorLog.Warn(LogCategory,
                    "UpdateLinkCover failed: " + result.Errors?.FirstOrDefault()?.Message,
                    nameof(SetCoverAsync));
                if (chosenByUser)
                {
                    CoverError = "Couldn’t set the cover.";
                }

                return;
            }

            CoverEntry = entry;
            if (!CoverCandidates.Contains(entry))
            {
                // The saved cover goes to the front and the list is capped at 5. For example, 5
                // candidates plus a new cover gives the cover followed by the first 4.
                CoverCandidates = CoverCandidates.Prepend(entry).Take(5).ToList();
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, "UpdateLinkCover raised: " + ex.Message,
                nameof(SetCoverAsync));
            if (chosenByUser)
            {
                CoverError = "Couldn’t set the cover.";
            }
        }
        finally
        {
            IsSettingCover = false;
        }
    }

    public void OpenCoverPicker()
    {
        if (!HasCoverRow)
        {
            return;
        }

        // The browser opens on the link's root entry, in the loading state, with the current cover
        // preselected.
        CoverPicker = new CoverPickerState([_scope.Entries[0]], [], true, CoverEntry);
        _ = LoadPickerFolderAsync();
    }

    public void PickerOpen(FolderEntry folder)
    {
        if (CoverPicker is { } state)
        {
            // Opening a folder pushes it onto the trail and clears the stale entries until its
            // listing arrives.
            CoverPicker = state with { Trail = [.. state.Trail, folder], Entries = [], IsLoading = true, ListingFailed = false };
            _ = LoadPickerFolderAsync();
        }
    }

    public void PickerBack(int index)
    {
        // The index is a position in the trail, and the last position is the current folder, so
        // choosing it does nothing. For example, a trail of 3 with index 0 goes back to the root
        // alone.
        if (CoverPicker is { } state && index < state.Trail.Count - 1)
        {
            CoverPicker = state with { Trail = [.. state.Trail.Take(index + 1)], Entries = [], IsLoading = true, ListingFailed = false };
            _ = LoadPickerFolderAsync();
        }
    }

    public void PickerSelect(FolderEntry entry)
    {
        if (CoverPicker is { } state)
        {
            CoverPicker = state with { Selection = entry };
        }
    }

    public void CloseCoverPicker() => CoverPicker = null;

    public async Task ApplyCoverPickerAsync()
    {
        if (CoverPicker?.Selection is not { } selection)
        {
            return;
        }

        await SetCoverAsync(selection).ConfigureAwait(true);
        // Keep the browser open on failure so the user can retry.
        if (CoverError == null)
        {
            CoverPicker = null;
        }
    }

    private async Task LoadPickerFolderAsync()
    {
        if (CoverPicker is not { } state || _listFolder is not { } listFolder)
        {
            return;
        }

        FolderEntry folder = state.Folder;
        IReadOnlyList<FolderEntry>? result;
        try
        {
            result = await listFolder(folder).ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, "Listing for the cover picker raised: " + ex.Message,
                nameof(LoadPickerFolderAsync));
            result = null;
        }
        // A listing that returns after the user has opened or gone back to another folder is
        // dropped. Only the reply for the folder still on screen fills the entries. A null listing
        // shows as an empty folder with ListingFailed set.
        if (CoverPicker is { } current && current.Folder == folder)
        {
            CoverPicker = current with
            {
                Entries = result ?? [],
                IsLoading = false,
                ListingFailed = result == null,
            };
        }
    }

    /// <summary>
    /// The cover browser's state: the trail of opened folders, the current folder's
    /// entries, and the pending selection.
    /// </summary>
    public sealed record CoverPickerState(
        IReadOnlyList<FolderEntry> Trail,
        IReadOnlyList<FolderEntry> Entries,
        bool IsLoading,
        FolderEntry? Selection,
        bool ListingFailed = false)
    {
        /// <summary>
        /// The trail is never empty, because the picker always starts with the root entry.
        /// </summary>
        public FolderEntry Folder => Trail[^1];
        public IEnumerable<FolderEntry> Subfolders => Entries.Where(e => e.IsNavigableFolder);
        public IEnumerable<FolderEntry> Files => Entries.Where(e => e.SupportsThumbnail);
    }

    /// <summary>
    /// Window handle supplied by the sheet once it's attached to a live window. Late-bound
    /// because the host creates the view model before the window handle is available.
    /// </summary>
    public nint WindowHandle
    {
        get => _windowHandle;
        set
        {
            _windowHandle = value;
            // The QR code only exists after creation. A handle that arrives after that must be
            // forwarded to it.
            if (QrCode is not null)
            {
                QrCode.WindowHandle = value;
            }
        }
    }

    // ---- share the new link by email – the same pill field as the invitations sheet ----

    /// <summary>
    /// Raw recipient text as typed. CommitEmails turns the valid addresses into pills and
    /// keeps the unfinished remainder here.
    /// </summary>
    [ObservableProperty]
    public partial string EmailInput { get; set; } = string.Empty;

    [ObservableProperty]
    public partial string? RecipientError { get; private set; }
    /// <summary>Committed recipients as chips in the field.</summary>
    public IReadOnlyList<EmailPill> EmailPills => _emailPills;

    /// <summary>The pill the next Backspace removes, to be highlighted before removal.</summary>
    public EmailPill? LastPill => _emailPills.Count > 0 ? _emailPills[^1] : null;

    [ObservableProperty]
    public partial string Message { get; set; } = string.Empty;

    [ObservableProperty]
    public partial bool IsSending { get; private set; }

    [ObservableProperty]
    public partial string? SendError { get; private set; }

    public string MessageCharacterCountLabel => $"{Message.Length} / {MaxMessageLength} Characters";

    /// <summary>True when create should be disabled (the form is blocked, or already creating).</summary>
    public bool IsCreateDisabled => IsCreating || CreateBlocker != null;

    /// <summary>True while a typed link's email is sending, so the dialog stays open.</summary>
    public bool HoldsDialogOpen => OffersTypes && IsSending;

    /// <summary>
    /// True when an address is waiting: a committed pill, or a valid email still being
    /// typed.
    /// </summary>
    public bool CanSendEmail => !IsSending
        && (_emailPills.Count > 0 || EmailParsing.ContainsValidEmail(EmailInput));

    private const int MaxMessageLength = 200;

    public void CommitEmails()
    {
        EmailParsing.CommitResult result = EmailParsing.Commit(
            EmailInput, _emailPills.Select(p => p.Email));
        foreach (string email in result.NewValid)
        {
            _emailPills.Add(new EmailPill(email));
        }

        EmailInput = result.RemainderForField;
        // Pill listeners are notified only when something was added. The remainder text still
        // updates the field.
        if (result.NewValid.Count > 0)
        {
            NotifyPillsChanged();
        }
    }

    public void RemoveEmailPill(string email)
    {
        // Every pill with that address is removed, and listeners are notified only when one was
        // actually removed.
        if (_emailPills.RemoveAll(p => p.Email == email) > 0)
        {
            NotifyPillsChanged();
        }
    }

    /// <summary>Drops the committed pills: a send just went out, so the next line of
    /// recipients starts a fresh list (the create sheet stays open after a send).</summary>
    private void ClearPills()
    {
        _emailPills.Clear();
        EmailInput = string.Empty;
        NotifyPillsChanged();
    }

    private void NotifyPillsChanged()
    {
        OnPropertyChanged(nameof(EmailPills));
        OnPropertyChanged(nameof(CanSendEmail));
    }

    /// <summary>
    /// Creates the link for SelectedType: through the typed link create mutation when the
    /// sheet offers types, otherwise through the shipped upload-link mutation. Returns true
    /// and advances to the Share phase with the Url and a QR code on success.
    /// </summary>
    public async Task<bool> CreateLinkAsync()
    {
        // A second call while one is running returns false without starting another create.
        if (IsCreating)
        {
            return false;
        }

        // No request means the form is blocked. Its blocker text becomes the visible error.
        if (Form.Request(Settings) is not { } request)
        {
            CreateError = CreateBlocker;
            return false;
        }

        // The failure text is built up front, so every failure path reports the same message for
        // the type being created.
        string failureMessage = "Failed to create " + SelectedType.Title().ToLowerInvariant();
        IsCreating = true;
        CreateError = null;
        try
        {
            (Guid Id, string Url)? link = OffersTypes
                ? await CreateTypedLinkAsync(request).ConfigureAwait(true)
                : await CreateShippedUploadLinkAsync(request).ConfigureAwait(true);
            if (link is not { } created)
            {
                CreateError = failureMessage;
                return false;
            }

            // LinkId must be set before the Created report, so that event and every later one are
            // keyed on the new link.
            LinkId = created.Id;
            Report(LinkFunnel.Created(request, _scope.Scope));

            Url = created.Url;
            // The QR code takes the window handle known right now. If the sheet attaches later,
            // the WindowHandle setter forwards the new handle.
            QrCode = UploadLinkQrCodeNaming.CreateForLink(Url, request.Name, SelectedType, WindowHandle);
            QrCode.Shared = () => Report(LinkFunnel.Shared(SelectedType, LinkFunnel.ShareMethod.Qr));
            CurrentPhase = Phase.Share;
            // This runs after LinkId is set, because SetCoverAsync does nothing until a link
            // exists. It is fire-and-forget, so a slow listing never delays the share step.
            _ = LoadCoverCandidatesAsync();
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, "CreateLink raised: " + ex.Message, nameof(CreateLinkAsync));
            CreateError = failureMessage;
            return false;
        }
        finally
        {
            IsCreating = false;
        }
    }

    private static async Task<(Guid Id, string Url)?> CreateTypedLinkAsync(LinkCreateRequest request)
    {
        var result = await IxdalorGraphQL.Client.CreateLink
            .ExecuteAsync(Attrs(request))
            .ConfigureAwait(true);
        if (result.Errors is { Count: > 0 } errors)
        {
            IxdalorLog.Warn(LogCategory, "CreateLink failed: " + errors[0].Message,
                nameof(CreateTypedLinkAsync));
            return null;
        }

        return result.Data?.Links.Create is { } created
            ? (created.Id, created.Url)
            : null;
    }

    private static async Task<(Guid Id, string Url)?> CreateShippedUploadLinkAsync(LinkCreateRequest request)
    {
        var attrs = new UploadLinkCreateAttrs
        {
            Name = request.Name,
            AgentTarget = request.TargetSris[0],
            Password = request.Password,
            ExpiresAt = request.ExpiresAt,
        };
        var result = await IxdalorGraphQL.Client.CreateUploadLink
            .ExecuteAsync(attrs)
            .ConfigureAwait(true);
        if (result.Errors is { Count: > 0 } errors)
        {
            IxdalorLog.Warn(LogCategory, "CreateUploadLink failed: " + errors[0].Message,
                nameof(CreateShippedUploadLinkAsync));
            return null;
        }

        return result.Data?.UploadLinks.Create is { } created
            ? (created.Id, $"{AppEnvironment.WebAppUrl}/upload/{created.Id}")
            : null;
    }

    private static LinkCreateAttrs Attrs(LinkCreateRequest request) => new()
    {
        LinkType = request.Type switch
        {
            LinkType.Upload => Ixdalor.GraphQL.LinkType.Upload,
            LinkType.Download => Ixdalor.GraphQL.LinkType.Download,
            _ => Ixdalor.GraphQL.LinkType.Review,
        },
        Name = request.Name,
        Entries = request.TargetSris.ToList(),
        Password = request.Password,
        ExpiresAt = request.ExpiresAt,
        NotifyCreator = request.NotifyCreator,
        AllowComments = request.AllowComments,
        AllowDownloads = request.AllowDownloads,
        AllowUploads = request.AllowUploads,
        RequireFolderName = request.RequireFolderName,
    };

    [ObservableProperty]
    public partial bool CopyFailed { get; private set; }

    /// <summary>
    /// Copies the shareable link to the system clipboard, flipping copied state and
    /// reporting the share on success. Returns false (and flags CopyFailed) on failure.
    /// </summary>
    public bool CopyUrl()
    {
        bool succeeded = UploadLinkSharing.TryCopyUrl(Url);
        if (succeeded)
        {
            // The copy button reports a link share; Email reports from the send, QR from
            // the QR code's own copy control.
            Report(LinkFunnel.Shared(SelectedType, LinkFunnel.ShareMethod.Copy));
        }

        JustCopied = succeeded;
        CopyFailed = !succeeded;

        _copiedReset?.Cancel();
        _copiedReset?.Dispose();
        var cts = _copiedReset = new System.Threading.CancellationTokenSource();
        // Each copy cancels the previous timer, so a second copy within the window restarts the
        // full 2 seconds. A cancelled delay never runs the reset, because the continuation only
        // runs on completion. The reset is posted back to the UI thread, since the continuation
        // runs on a pool thread.
        _ = Task.Delay(TimeSpan.FromSeconds(2), cts.Token).ContinueWith(_ =>
            _dispatcher.TryEnqueue(() =>
            {
                JustCopied = false;
                CopyFailed = false;
            }), TaskContinuationOptions.OnlyOnRanToCompletion);

        return succeeded;
    }

    private System.Threading.CancellationTokenSource? _copiedReset;

    /// <summary>The tabs of the share step.</summary>
    public enum ShareTab { Link, Qr }

    public enum Phase { Type, Details, Share }

    /// <summary>
    /// Emails the new link to the recipients: through the typed link notification when the
    /// sheet offers types, otherwise through the legacy notification for the upload link.
    /// Returns true when every recipient was emailed.
    /// </summary>
    public async Task<bool> SendEmailAsync()
    {
        // Re-entry while a send is running is refused.
        if (IsSending)
        {
            return false;
        }

        // Text still in the field is committed first, so a valid address the user hasn't turned
        // into a pill is still sent.
        CommitEmails();
        var emails = _emailPills.Select(p => p.Email).ToList();
        if (emails.Count == 0)
        {
            RecipientError = "Add at least one valid email";
            return false;
        }

        IsSending = true;
        SendError = null;
        try
        {
            string? trimmed = Message.Trim();
            // A whitespace-only message is sent as no message. Any other message is sent
            // untrimmed, exactly as typed.
            string? messageToSend = trimmed.Length == 0 ? null : Message;
            IReadOnlyList<string>? unsent = OffersTypes
                ? await UploadLinkSharing.SendLinkNotificationAsync(LinkId, emails, messageToSend).ConfigureAwait(true)
                : await UploadLinkSharing.SendNotificationAsync(LinkId, emails, messageToSend).ConfigureAwait(true) ? []
                : null;
            // A null result means the whole send failed. So does an unsent count at or above the
            // recipient count. The legacy path only returns a bool, so true becomes an empty
            // unsent list and false becomes null.
            if (unsent is null || unsent.Count >= emails.Count)
            {
                SendError = LinkShare.SendFailure(SelectedType);
                return false;
            }

            // Only addresses that were actually delivered count toward the share.
            Report(LinkFunnel.Shared(SelectedType, LinkFunnel.ShareMethod.Email, emails.Count - unsent.Count));

            if (unsent.Count > 0)
            {
                // Partial delivery: keep the unsent pills with the message and say who
                // they are for, since one email goes out per address.
                IxdalorLog.Warn(LogCategory,
                    $"links.sendNotification left {unsent.Count} of {emails.Count} unsent for {LinkId}",
                    nameof(SendEmailAsync));
                // Keep only the pills whose address went unsent. For example, sending to 3 with 1
                // unsent leaves 1 pill and reports 2 shares.
                _emailPills.RemoveAll(p => !unsent.Contains(p.Email));
                NotifyPillsChanged();
                SendError = LinkShare.UnsentFailure(unsent);
                return false;
            }

            // A full delivery clears the sent recipients and the message, keeping the
            // sheet open for another line of recipients.
            ClearPills();
            // The message is cleared only after a full delivery. On a partial one it stays for the
            // retry.
            Message = string.Empty;
            RecipientError = null;
            return true;
        }
        finally
        {
            IsSending = false;
        }
    }

    partial void OnSelectedTypeChanged(LinkType value)
    {
        CreateError = null;
        OnPropertyChanged(nameof(Form));
        OnPropertyChanged(nameof(CreateBlocker));
        OnPropertyChanged(nameof(IsCreateDisabled));
        OnPropertyChanged(nameof(DetailsDescription));
        OnPropertyChanged(nameof(HeaderTitle));
    }

    partial void OnScopeStatsChanged(LinkScopeStats? value)
    {
        OnPropertyChanged(nameof(ScopeLabel));
    }

    partial void OnCurrentPhaseChanged(Phase value)
    {
        OnPropertyChanged(nameof(HeaderTitle));
    }

    partial void OnSettingsChanged(LinkSettings value)
    {
        CreateError = null;
        OnPropertyChanged(nameof(CreateBlocker));
        OnPropertyChanged(nameof(IsCreateDisabled));
    }

    partial void OnIsCreatingChanged(bool value)
    {
        OnPropertyChanged(nameof(IsCreateDisabled));
    }

    partial void OnEmailInputChanged(string value)
    {
        RecipientError = null;
        OnPropertyChanged(nameof(CanSendEmail));
    }

    partial void OnMessageChanged(string value)
    {
        // Truncating re-sets Message, which re-enters this handler with a value within the limit.
        // That second pass raises the label change, so this pass returns to avoid notifying twice.
        if (value.Length > MaxMessageLength)
        {
            Message = value.Substring(0, MaxMessageLength);
            return;
        }

        OnPropertyChanged(nameof(MessageCharacterCountLabel));
    }

    partial void OnIsSendingChanged(bool value)
    {
        OnPropertyChanged(nameof(CanSendEmail));
    }
}

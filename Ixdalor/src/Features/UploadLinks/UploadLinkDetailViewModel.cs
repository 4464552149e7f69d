/*
 * Backs the detail pane for one upload link: edits to its name, password, expiration and
 * folder-name setting are sent to the GraphQL API one at a time, and the share side collects email
 * recipients and a message and sends a notification. Most saves go through UpdateAsync or
 * RunAsync, which log the first error or exception, raise OperationFailed and return false, so
 * callers change local state and raise Changed only after a success. Name edits are debounced
 * through a cancellable delay that an explicit save also cancels. Recipient pills live in a
 * private list whose changes are announced by hand. The file list starts as Loading and is fetched
 * on request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Ixdalor.Core.Components;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Invites;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.UploadLinks;

/// Mac's UploadLinkDetailViewModel — detail pane for one upload link: edit Name, Password,
/// Require Folder Name, Expiration, plus a Share Page tab (copy link / email recipients+message /
/// per-file list). Updates commit through `updateUploadLink` and fire Changed on success.
public sealed partial class UploadLinkDetailViewModel : ObservableObject, IEmailPillHost
{
    /// <summary>
    /// Tag for warnings written here and passed to LinkUpdates.RunAsync.
    /// </summary>
    private const string LogCategory = "UploadLinkDetailViewModel";
    /// <summary>
    /// Each ScheduleNameSave restarts this wait, so typing "abc" quickly sends one update, 400 ms
    /// after the last keystroke.
    /// </summary>
    private const int NameSaveDebounceMs = 400;
    private const int MaxMessageLength = 200; // Mac: Message.TextMaxLength = 200

    /// <summary>
    /// Committed recipients in entry order; the list raises no notifications itself, so every
    /// change must go through NotifyPillsChanged for bindings to refresh.
    /// </summary>
    private readonly List<EmailPill> _emailPills = [];

    /// HWND reused for the embedded QR code's save-to-file dialog — the detail pane is a
    /// content-area child with no window of its own to resolve from, mirroring the invite/share
    /// modals injected their host HWND. Forwarded into QrCode on assignment.
    private nint _windowHandle;
    public nint WindowHandle
    {
        get => _windowHandle;
        set { _windowHandle = value; QrCode.WindowHandle = value; }
    }

    public Guid LinkId { get; }
    public string Url { get; }
    public QrCodeViewModel QrCode { get; }

    /// <summary>
    /// Raised only after a server save succeeds, never for local edits or email sends.
    /// </summary>
    public event Action? Changed;
    /// <summary>
    /// Carries a user-facing message; every raise in this class passes the same text.
    /// </summary>
    public event Action<string>? OperationFailed;

    public enum DetailTab { Details, Files }
    public enum ShareTab { Link, Qr }

    [ObservableProperty] private DetailTab _activeTab = DetailTab.Details;
    [ObservableProperty] private ShareTab _currentShareTab = ShareTab.Link;
    [ObservableProperty] private string _name = string.Empty;
    [ObservableProperty] private bool _requirePassword;
    [ObservableProperty] private string _password = string.Empty;
    [ObservableProperty] private bool _hasExpiration;
    /// Mac: RequireFolderName.isOnPublisher. Tri-state (null until first set); changes are
    /// ignored while it is still null.
    [ObservableProperty] public partial bool? RequireFolderName { get; private set; }
    [ObservableProperty] public partial bool IsSavingRequireFolderName { get; private set; }
    [ObservableProperty] private DateTimeOffset? _expiresAt;
    [ObservableProperty] private string _emailInput = string.Empty;
    [ObservableProperty] public partial string? RecipientError { get; private set; }
    [ObservableProperty] private string _message = string.Empty;
    [ObservableProperty] public partial bool IsSending { get; private set; }
    [ObservableProperty] public partial string? SendError { get; private set; }
    /// <summary>
    /// Replaced by LoadFilesIfNeededAsync with Success or Failure.
    /// </summary>
    [ObservableProperty] public partial LoadState<IReadOnlyList<UploadLinkFileEntry>> Files { get; private set; }

    public IReadOnlyList<EmailPill> EmailPills => _emailPills;
    /// <summary>
    /// Returns null rather than throwing when there are no pills.
    /// </summary>
    public EmailPill? LastPill => _emailPills.Count > 0 ? _emailPills[^1] : null;

    /// <summary>
    /// Moves addresses parsed from the field into pills, giving EmailParsing.Commit the addresses
    /// already held, and puts back whatever it returns as the remainder; pill notifications fire
    /// only when at least one pill was added.
    /// </summary>
    public void CommitEmails()
    {
        var result = EmailParsing.Commit(EmailInput, _emailPills.Select(p => p.Email));
        foreach (var email in result.NewValid)
            _emailPills.Add(new EmailPill(email));
        // When the text changes, OnEmailInputChanged clears RecipientError and refreshes
        // CanSendEmail.
        EmailInput = result.RemainderForField;
        if (result.NewValid.Count > 0) NotifyPillsChanged();
    }

    public void RemoveEmailPill(string email)
    {
        // Uses a case-sensitive string comparison, so a copy with different casing stays.
        if (_emailPills.RemoveAll(p => p.Email == email) > 0) NotifyPillsChanged();
    }

    /// <summary>
    /// Clearing a non-empty field also clears RecipientError through OnEmailInputChanged.
    /// </summary>
    private void ClearPills()
    {
        _emailPills.Clear();
        EmailInput = string.Empty;
        NotifyPillsChanged();
    }

    /// <summary>
    /// CanSendEmail depends on the pill count, so it must be raised together with EmailPills.
    /// </summary>
    private void NotifyPillsChanged()
    {
        OnPropertyChanged(nameof(EmailPills));
        OnPropertyChanged(nameof(CanSendEmail));
    }

    public bool CopyUrl() => UploadLinkSharing.TryCopyUrl(Url);

    /// <summary>
    /// A 37-character message gives "37 / 200 Characters"; being computed, it refreshes only when
    /// OnMessageChanged raises it.
    /// </summary>
    public string MessageCharacterCountLabel => $"{Message.Length} / {MaxMessageLength} Characters";

    /// <summary>
    /// Starts null, so the first non-empty name is always sent; afterwards an unchanged trimmed
    /// name is skipped.
    /// </summary>
    private string _lastSavedName;
    /// <summary>
    /// Token of the pending debounced save; replaced on each schedule and cancelled by any explicit
    /// save.
    /// </summary>
    private CancellationTokenSource? _nameSaveCts;

    /// <summary>
    /// Keeps overlapping calls from starting a second fetch while one is in flight.
    /// </summary>
    private bool _filesLoading;

    public UploadLinkDetailViewModel(UploadLinkRow row)
    {
        LinkId = row.Id;
        Url = row.Url;
        QrCode = UploadLinkQrCodeNaming.CreateForLink(row.Url, row.Name, row.LinkType, 0);
        Files = LoadState<IReadOnlyList<UploadLinkFileEntry>>.Loading();
    }

    /// <summary>
    /// True with no pills if the field holds a valid address, because SendEmailAsync commits the
    /// field before sending; false while a send is running.
    /// </summary>
    public bool CanSendEmail => !IsSending && (_emailPills.Count > 0 || EmailParsing.ContainsValidEmail(EmailInput));

    partial void OnEmailInputChanged(string value)
    {
        RecipientError = null;
        OnPropertyChanged(nameof(CanSendEmail));
    }

    /// <summary>
    /// Truncating reassigns Message, which re-enters this handler with 200 characters and takes the
    /// else branch, so pasting 250 characters keeps the first 200 and the label refreshes once.
    /// </summary>
    partial void OnMessageChanged(string value)
    {
        if (value.Length > MaxMessageLength)
            Message = value[..MaxMessageLength];
        else
            OnPropertyChanged(nameof(MessageCharacterCountLabel));
    }

    /// <summary>
    /// Keeps sending disabled while a send is running.
    /// </summary>
    partial void OnIsSendingChanged(bool value) => OnPropertyChanged(nameof(CanSendEmail));

    /// <summary>
    /// Cancelling the previous delay first means only the last call in a burst reaches
    /// SaveNameIfNeededAsync; the returned task is not awaited.
    /// </summary>
    public void ScheduleNameSave()
    {
        _nameSaveCts?.Cancel();
        var cts = new CancellationTokenSource();
        _nameSaveCts = cts;
        _ = DebouncedSaveAsync(cts.Token);
    }

    private async Task DebouncedSaveAsync(CancellationToken ct)
    {
        try
        {
            // Cancellation makes the delay throw, which ends this attempt quietly.
            await Task.Delay(NameSaveDebounceMs, ct);
        }
        catch (OperationCanceledException)
        {
            return;
        }

        // Covers a cancel that lands just as the delay completes.
        if (!ct.IsCancellationRequested)
            await SaveNameIfNeededAsync();
    }

    public async Task SaveNameIfNeededAsync()
    {
        // Stops a pending debounced save so a direct call is not followed by a duplicate.
        _nameSaveCts?.Cancel();
        var trimmed = Name.Trim();
        // "  Docs " trims to "Docs"; if that was the last saved name, nothing is sent, and blank
        // names are never sent.
        if (trimmed.Length == 0 || trimmed == _lastSavedName) return;

        var ok = await UpdateAsync(attrs => attrs.Name = trimmed);
        if (ok)
        {
            _lastSavedName = trimmed;
            Changed?.Invoke();
        }
    }

    /// <summary>
    /// A blank or whitespace password returns false with no request; otherwise the text is sent
    /// untrimmed, so " pw " keeps its spaces.
    /// </summary>
    public async Task<bool> SavePasswordAsync()
    {
        if (Password.Trim().Length == 0) return false;
        var pw = Password;
        var ok = await UpdateAsync(attrs => attrs.Password = pw);
        if (ok)
        {
            // RequirePassword turns on only after the server accepts the password.
            RequirePassword = true;
            Changed?.Invoke();
            return true;
        }
        return false;
    }

    /// Mac RequireFolderName `.onChange { isOn in Task { await updateSetting() } }` — optimistic
    /// set with rollback on failure, Changed fires on success.
    public async Task SetRequireFolderNameAsync(bool isOn)
    {
        // Toggles made while a save is running, while the value is still unknown, or that change
        // nothing are dropped, not queued.
        if (IsSavingRequireFolderName || RequireFolderName is not { } previous || previous == isOn) return;
        IsSavingRequireFolderName = true;
        // The new value shows at once; previous is restored below if the save fails.
        RequireFolderName = isOn;

        try
        {
            var settings = LinkUpdates.Setting(LinkSettingsSwitchKey.RequireFolderName, isOn);
            var saved = await LinkUpdates.RunAsync(LinkId, settings, LogCategory);
            if (saved)
            {
                Changed?.Invoke();
                return;
            }

            // Rolling back keeps the switch matching the server after a rejected save.
            RequireFolderName = previous;
            OperationFailed?.Invoke("Couldn't save upload link changes");
        }
        finally
        {
            // Cleared on every exit, including the success return above.
            IsSavingRequireFolderName = false;
        }
    }

    /// Removes the saved password, leaving the link sharable without one (mac's
    /// `removeSavedPassword()` → `UploadLinkDelete.removeSavedPassword`).
    public async Task ClearPasswordAsync()
    {
        // The operation starts as soon as ExecuteAsync is called; RunAsync only awaits it and
        // counts any result without errors as success.
        var ok = await RunAsync(Ixdalor.Services.IxdalorGraphQL.Client.ClearUploadLinkPassword.ExecuteAsync(LinkId), "clear upload link password");
        if (ok)
        {
            // Local fields change only after the server confirms, so a failed clear leaves them as
            // they were.
            Password = string.Empty;
            RequirePassword = false;
            Changed?.Invoke();
        }
    }

    /// Replaces any existing expiration (mac's updateUploadLinkExpiration).
    public async Task UpdateExpirationAsync(DateTimeOffset date)
    {
        // A failed save leaves the old date and HasExpiration shown.
        var ok = await UpdateAsync(attrs => attrs.ExpiresAt = date);
        if (ok)
        {
            ExpiresAt = date;
            HasExpiration = true;
            Changed?.Invoke();
        }
    }

    /// Removes the expiration, leaving the link valid indefinitely (mac's
    /// `removeExpiration()` → `UploadLinkDelete.removeExpiration`).
    public async Task ClearExpirationAsync()
    {
        var ok = await RunAsync(Ixdalor.Services.IxdalorGraphQL.Client.ClearUploadLinkExpiration.ExecuteAsync(LinkId), "clear upload link expiration");
        if (ok)
        {
            ExpiresAt = null;
            HasExpiration = false;
            Changed?.Invoke();
        }
    }

    public async Task<bool> SendEmailAsync()
    {
        // Committing first lets an address still in the field count as a recipient.
        CommitEmails();
        var recipients = _emailPills.Select(p => p.Email).ToList();
        if (recipients.Count == 0)
        {
            // If the field holds only invalid text, no pill is made, this error shows and no
            // request is sent.
            RecipientError = "Add at least one valid email";
            return false;
        }

        IsSending = true;
        SendError = null;
        try
        {
            var trimmed = Message.Trim();
            // A whitespace-only message is sent as null; any other message is sent untrimmed.
            var message = trimmed.Length == 0 ? null : Message;
            var ok = await UploadLinkSharing.SendNotificationAsync(LinkId, recipients, message);
            if (!ok)
            {
                SendError = "Failed to send upload link";
                return false;
            }

            // Pills, field and message are cleared only on success, so a failed send keeps the
            // input for a retry.
            ClearPills();
            Message = string.Empty;
            RecipientError = null;
            return true;
        }
        finally
        {
            // Resetting IsSending refreshes CanSendEmail through OnIsSendingChanged.
            IsSending = false;
        }
    }

    // -- loading ---------------------------------------------------------------
    public async Task LoadFilesIfNeededAsync()
    {
        // Only blocks concurrent calls; once a load finishes, a later call fetches again.
        if (_filesLoading) return;
        _filesLoading = true;
        var op = await Ixdalor.Services.IxdalorGraphQL.Client.UploadLinkDetails.ExecuteAsync(LinkId);
        // Null when the result carries no data, which becomes the Failure state below rather than
        // an exception; entries from all jobs are flattened in job order.
        var details = op.Data?.UploadLink;
        // Missing data or jobs become a failure. Otherwise only Verified or Completed entries are
        // shown, a blank name shows "Untitled file", and a missing size shows 0.
        Files = details?.Jobs is not { } jobs
            ? LoadState<IReadOnlyList<UploadLinkFileEntry>>.Failure("no files in the answer")
            : LoadState<IReadOnlyList<UploadLinkFileEntry>>.Success(jobs
                .SelectMany(j => j.Entries)
                .Where(e => e.Status is JobStatus.Verified or JobStatus.Completed)
                .Select(e => new UploadLinkFileEntry
                {
                    Id = e.Id,
                    DisplayName = !string.IsNullOrEmpty(e.FolderEntry.DisplayName)
                        ? e.FolderEntry.DisplayName
                        : "Untitled file",
                    SizeBytes = e.FolderEntry.Entry?.FilesizeBytes ?? 0L,
                    CreatedAt = ParseDate(e.InsertedAt),
                })
                .ToList());
        // Cleared after Files is assigned so a later call can reload.
        _filesLoading = false;
    }

    // -- helpers ---------------------------------------------------------------
    private async Task<bool> UpdateAsync(Action<UploadLinkUpdateAttrs> configure)
    {
        // Callers set only the field they change on the new attrs object.
        var attrs = new UploadLinkUpdateAttrs();
        configure(attrs);
        try
        {
            var op = await Ixdalor.Services.IxdalorGraphQL.Client.UpdateUploadLink.ExecuteAsync(LinkId, attrs);
            var errors = op.Errors;
            // Only the first error is logged.
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(LogCategory, $"UpdateUploadLink failed for {LinkId}: {errors[0].Message}");
                OperationFailed?.Invoke("Couldn't save upload link changes");
                return false;
            }
            // With no errors, success still needs a non-null update payload; a null payload
            // returns false without logging or raising OperationFailed.
            return op.Data?.UploadLinks.Update != null;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"UpdateUploadLink raised for {LinkId}: {ex.Message}");
            OperationFailed?.Invoke("Couldn't save upload link changes");
            return false;
        }
    }

    /// <summary>
    /// Takes an operation that is already running; any result without errors counts as success, and
    /// its data is not checked.
    /// </summary>
    private async Task<bool> RunAsync<T>(Task<StrawberryShake.IOperationResult<T>> operation, string label)
        where T : class
    {
        try
        {
            var op = await operation;
            var errors = op.Errors;
            if (errors is { Count: > 0 })
            {
                IxdalorLog.Warn(LogCategory, $"{label} failed for {LinkId}: {errors[0].Message}");
                OperationFailed?.Invoke("Couldn't save upload link changes");
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"{label} raised for {LinkId}: {ex.Message}");
            OperationFailed?.Invoke("Couldn't save upload link changes");
            return false;
        }
    }

    /// <summary>
    /// Text with no offset is read as UTC and text with one is converted to UTC; empty or
    /// unparsable text yields null, leaving CreatedAt empty.
    /// </summary>
    private static DateTimeOffset? ParseDate(string? value)
    {
        if (string.IsNullOrEmpty(value)) return null;
        return DateTimeOffset.TryParse(value, System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal,
            out var parsed) ? parsed : null;
    }
}

/*
 * Drives a folder's invite screen. LoadAsync fetches the folder's invites over GraphQL into a
 * LoadState. The user gathers recipient emails as pills, either typed and committed or picked from
 * suggestions, then sends one bulk invite. Role changes, removals and successful invites all call
 * LoadAsync again, so the lists shown come from the server. State and the pill list are shared:
 * BlockedEmails reads both to filter suggestions, and each EmailInput change becomes the
 * suggestion query. Derived properties have no backing fields, so change events for them are
 * raised by hand wherever their inputs change.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Features.Invites.Core;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.Invites;

public sealed partial class InviteViewModel : ObservableObject, IEmailPillHost, IRecipientSuggestionHost
{
    private const string LogCategory = nameof(InviteViewModel);

    private readonly Guid _agentId;
    private readonly string _folderPath;
    private readonly SubscriptionManager _subscription;
    private readonly RecipientSuggestionController _suggestions;
    /// <summary>
    /// Mutated in place by add, remove and clear calls, which is why NotifyPillsChanged must follow
    /// each change. Insertion order is kept, so the last element is the most recently added pill.
    /// </summary>
    private readonly List<EmailPill> _emailPills = new();

    public InviteViewModel(
        Guid agentId,
        string folderPath,
        string folderName,
        string? folderSri,
        SubscriptionManager subscription,
        IRecipientSearch recipientSearch)
    {
        _agentId = agentId;
        _folderPath = folderPath;
        FolderName = folderName;
        _subscription = subscription;
        // Passes the BlockedEmails method itself rather than a built set, so each time the
        // controller invokes it the set reflects State and the pills at that moment.
        _suggestions = new RecipientSuggestionController(recipientSearch, folderSri, BlockedEmails);
        // Without this forwarding, bindings to Suggestions, IsSearchingSuggestions and
        // SuggestionError would never refresh.
        _suggestions.PropertyChanged += OnSuggestionsChanged;
    }

    public IReadOnlyList<NetworkMemberResult> Suggestions => _suggestions.Results;

    public bool IsSearchingSuggestions => _suggestions.IsSearching;

    public string? SuggestionError => _suggestions.Error;

    private ISet<string> BlockedEmails()
    {
        var blocked = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var data = State.Data;
        if (data is not null)
        {
            if (data.Owner is not null)
            {
                blocked.Add(data.Owner.PrimaryEmail);
            }

            foreach (var viewer in data.DirectViewers)
            {
                blocked.Add(viewer.PrimaryEmail);
            }

            foreach (var viewer in data.ParentViewers)
            {
                blocked.Add(viewer.PrimaryEmail);
            }
        }

        foreach (var pill in _emailPills)
        {
            blocked.Add(pill.Email);
        }

        return blocked;
    }

    /// <summary>
    /// Translates the controller's property names into this view model's names; changes to any
    /// other controller property are ignored.
    /// </summary>
    private void OnSuggestionsChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(RecipientSuggestionController.Results):
                OnPropertyChanged(nameof(Suggestions));
                break;
            case nameof(RecipientSuggestionController.IsSearching):
                OnPropertyChanged(nameof(IsSearchingSuggestions));
                break;
            case nameof(RecipientSuggestionController.Error):
                OnPropertyChanged(nameof(SuggestionError));
                break;
        }
    }

    /// <summary>
    /// Adds the picked member as a pill unless BlockedEmails already contains the address. In
    /// either case the typed text is cleared and the suggestions are closed.
    /// </summary>
    public void PickSuggestion(NetworkMemberResult member)
    {
        var added = false;

        if (!BlockedEmails().Contains(member.Email))
        {
            _emailPills.Add(new EmailPill(member.Email)
            {
                DisplayName = member.User.DisplayName,
                ProfilePictureUrl = member.User.ProfilePictureUrl,
            });
            added = true;
        }

        // Setting EmailInput runs OnEmailInputChanged, which also sets the suggestion query to
        // empty before Dismiss is called.
        EmailInput = string.Empty;
        _suggestions.Dismiss();

        if (added)
        {
            // Raised only when a pill was added, because a blocked pick leaves the pill list
            // unchanged.
            NotifyPillsChanged();
        }
    }

    public void DismissSuggestions() => _suggestions.Dismiss();

    public string FolderName { get; }
    [ObservableProperty] public partial LoadState<InviteData> State { get; private set; } = LoadState<InviteData>.Loading();
    [ObservableProperty] public partial bool IsSendingInvite { get; private set; }
    [ObservableProperty] private string _emailInput = string.Empty;
    /// <summary>
    /// Starts as Downloader, and LoadAsync may replace it with the role flagged as default.
    /// </summary>
    [ObservableProperty] private InviteRole _selectedRole = InviteRole.Downloader;
    [ObservableProperty] private string? _confirmingRemovalId;
    public string FolderDisplayName => State.Data?.FolderDisplayName ?? FolderName;

    /// <summary>
    /// Reports true until data arrives, and also when loading has failed.
    /// </summary>
    public bool CanManageInvites => State.Data?.CanManageInvites ?? true;

    public IReadOnlyList<AvailableRole> AvailableRoles => State.Data?.AvailableRoles ?? AvailableRole.Defaults;

    public IReadOnlyList<EmailPill> EmailPills => _emailPills;

    /// <summary>
    /// Typed text that holds a valid address counts before it is committed, so the invite action
    /// can be enabled early. InviteUsersAsync commits that text before sending.
    /// </summary>
    public bool HasValidEmails => _emailPills.Count > 0 || InputHasValidEmail;

    private bool InputHasValidEmail => EmailParsing.ContainsValidEmail(EmailInput);

    public bool CanInvite => HasValidEmails && !IsSendingInvite;

    public async Task LoadAsync()
    {
        // Switches to Loading first, so a reload after a change shows the loading state instead of
        // stale lists.
        State = LoadState<InviteData>.Loading();

        try
        {
            var result = await IxdalorGraphQL.Client.UserInvites.ExecuteAsync(_agentId, _folderPath);
            var errors = result.Errors;
            if (errors is not null && errors.Count > 0)
            {
                // Only the first GraphQL error is logged, and any error at all turns the whole
                // load into a Failure.
                IxdalorLog.Warn(LogCategory, $"UserInvites failed: {errors[0].Message}");
                State = LoadState<InviteData>.Failure("Failed to load invite data");
                return;
            }

            var entry = result.Data?.Entry;
            if (entry is null)
            {
                State = LoadState<InviteData>.Failure("Failed to load invite data");
                return;
            }

            var direct = new List<InvitedUser>();
            // Direct invites go into a list as they arrive. Invites inherited from parent folders
            // are keyed by email, case-insensitively, so each address is kept only once.
            var parentByEmail = new Dictionary<string, InvitedUser>(StringComparer.OrdinalIgnoreCase);
            foreach (var invite in entry.UserInvites)
            {
                // An invite counts as direct only if its path equals this folder's path, ignoring
                // case. A null path never matches, so such an invite is treated as inherited and
                // cannot be edited.
                var isDirect = IsCurrentFolder(invite.Path);
                Bucket(
                    new InvitedUser
                    {
                        Id = invite.Id.ToString(),
                        DisplayName = invite.User.DisplayName,
                        PrimaryEmail = invite.User.PrimaryEmail,
                        ProfilePictureUrl = invite.User.ProfilePictureUrl,
                        Role = invite.UserRole.FromGraphQL(),
                        IsPending = false,
                        DisableEdit = !isDirect,
                        IsDirect = isDirect,
                    },
                    isDirect,
                    direct,
                    parentByEmail);
            }

            // Pending invites are bucketed the same way, so a pending and an accepted inherited
            // invite for the same address collapse into one entry.
            foreach (var pending in entry.PendingUserInvites)
            {
                var isDirect = IsCurrentFolder(pending.Path);
                Bucket(
                    new InvitedUser
                    {
                        Id = pending.Id.ToString(),
                        DisplayName = string.Empty,
                        PrimaryEmail = pending.Email,
                        ProfilePictureUrl = null,
                        Role = pending.UserRole.FromGraphQL(),
                        IsPending = true,
                        DisableEdit = !isDirect,
                        IsDirect = isDirect,
                    },
                    isDirect,
                    direct,
                    parentByEmail);
            }

            // The owner comes from the agent's creator, not from the invite lists, and is always
            // marked as not editable.
            InvitedUser? owner = null;
            var creator = result.Data?.Agent?.Creator;
            if (creator is not null)
            {
                owner = new InvitedUser
                {
                    Id = creator.Id.ToString(),
                    DisplayName = creator.DisplayName,
                    PrimaryEmail = creator.PrimaryEmail,
                    ProfilePictureUrl = creator.ProfilePictureUrl,
                    Role = InviteRole.Owner,
                    IsPending = false,
                    DisableEdit = true,
                    IsDirect = true,
                };
            }

            // Viewer and Admin availability depends on the subscription, which matches
            // IsRoleAllowed. Downloader and Editor are always available.
            var hasEnhanced = _subscription.HasEnhancedPermissions;
            var availableRoles = new List<AvailableRole>
            {
                new(InviteRole.Viewer, hasEnhanced),
                new(InviteRole.Downloader, IsAvailable: true, IsDefault: true),
                new(InviteRole.Editor, IsAvailable: true, IsDefault: false),
                new(InviteRole.Admin, hasEnhanced),
            };

            var data = new InviteData(
                entry.DisplayName,
                owner,
                direct.OrderBy(u => u.SortKey, StringComparer.Ordinal).ToList(),
                parentByEmail.Values.OrderBy(u => u.SortKey, StringComparer.Ordinal).ToList(),
                entry.Permissions.CanManageInvites,
                availableRoles);

            State = LoadState<InviteData>.Success(data);

            // Every successful load resets the selection to the first role flagged as default,
            // including the reload after an invite.
            var defaultRole = availableRoles.FirstOrDefault(r => r.IsDefault);
            if (defaultRole is not null)
            {
                SelectedRole = defaultRole.Role;
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged and turned into a Failure state instead of propagating to the
            // caller.
            IxdalorLog.Warn(LogCategory, $"UserInvites raised: {ex.Message}");
            State = LoadState<InviteData>.Failure("Failed to load invite data");
        }
    }

    private bool IsCurrentFolder(string? path) =>
        string.Equals(path, _folderPath, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Direct users are always appended. An inherited user replaces an existing entry with the same
    /// email only when its role has a strictly greater Priority(); on a tie the earlier entry
    /// stays. For example, if a Viewer entry is stored first and a later Editor entry has greater
    /// priority, the Editor entry replaces it.
    /// </summary>
    private static void Bucket(
        InvitedUser user,
        bool isDirect,
        List<InvitedUser> direct,
        Dictionary<string, InvitedUser> parentByEmail)
    {
        if (isDirect)
        {
            direct.Add(user);
            return;
        }

        if (parentByEmail.TryGetValue(user.PrimaryEmail, out var existing))
        {
            if (user.Role.Priority() > existing.Role.Priority())
            {
                parentByEmail[user.PrimaryEmail] = user;
            }
        }
        else
        {
            parentByEmail[user.PrimaryEmail] = user;
        }
    }

    public async Task<bool> InviteUsersAsync()
    {
        // Commits any typed addresses first, so text still in the field is sent along with the
        // pills.
        CommitEmails();

        var emails = _emailPills.Select(p => p.Email).ToList();
        // Returns false without calling the server when there are no emails, when the role has no
        // GraphQL mapping, or when the subscription does not allow the role.
        if (emails.Count == 0 || SelectedRole.ToGraphQL() is not { } graphQlRole || !IsRoleAllowed(SelectedRole))
        {
            return false;
        }

        IsSendingInvite = true;
        try
        {
            var parameters = new BulkInviteUsersParams
            {
                AgentId = _agentId,
                UserRole = graphQlRole,
                Path = _folderPath,
                Emails = emails,
            };

            var result = await IxdalorGraphQL.Client.InviteUsersToFolder.ExecuteAsync(parameters);
            var errors = result.Errors;
            if (errors is not null && errors.Count > 0)
            {
                IxdalorLog.Warn(LogCategory, $"InviteUsersToFolder failed: {errors[0].Message}");
                // On failure the pills are kept, so the user can retry without retyping.
                return false;
            }

            // Pills are cleared before the reload, and the result is true once that reload
            // finishes, whatever state the reload ends in.
            ClearPills();
            await LoadAsync();
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"InviteUsersToFolder raised: {ex.Message}");
            return false;
        }
        finally
        {
            // Cleared in finally so that CanInvite turns true again on success, on failure and on
            // exceptions.
            IsSendingInvite = false;
        }
    }

    public async Task UpdateRoleAsync(string inviteId, InviteRole newRole)
    {
        // An invalid role or a non-GUID id returns at once, and this early return is the only path
        // that skips the reload.
        if (newRole.ToGraphQL() is not { } graphQlRole || !IsRoleAllowed(newRole) || !Guid.TryParse(inviteId, out var id))
        {
            return;
        }

        try
        {
            var attrs = new UserInviteUpdateAttrs { UserRole = graphQlRole };
            var result = await IxdalorGraphQL.Client.UpdateUserRole.ExecuteAsync(id, attrs);
            var errors = result.Errors;
            if (errors is not null && errors.Count > 0)
            {
                IxdalorLog.Warn(LogCategory, $"UpdateUserRole failed: {errors[0].Message}");
            }
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"UpdateUserRole raised: {ex.Message}");
        }

        // Reloads whether or not the update succeeded, so the roles shown always reflect the
        // server.
        await LoadAsync();
    }

    public async Task RemoveInviteAsync(string id, bool isPending)
    {
        if (Guid.TryParse(id, out var guid))
        {
            try
            {
                // The isPending flag chooses which mutation runs, because pending and accepted
                // invites are deleted through different mutations.
                if (isPending)
                {
                    var result = await IxdalorGraphQL.Client.DeletePendingUserInvite.ExecuteAsync(guid);
                    var errors = result.Errors;
                    if (errors is not null && errors.Count > 0)
                    {
                        IxdalorLog.Warn(LogCategory, $"DeletePendingUserInvite failed: {errors[0].Message}");
                    }
                }
                else
                {
                    var result = await IxdalorGraphQL.Client.DeleteUserInvite.ExecuteAsync(guid);
                    var errors = result.Errors;
                    if (errors is not null && errors.Count > 0)
                    {
                        IxdalorLog.Warn(LogCategory, $"DeleteUserInvite failed: {errors[0].Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                IxdalorLog.Warn(LogCategory, $"Remove invite raised: {ex.Message}");
            }
        }

        // The confirmation is cleared and the lists reloaded even when the id could not be parsed
        // or the deletion failed.
        ConfirmingRemovalId = null;
        await LoadAsync();
    }

    /// <summary>
    /// Admin and Viewer require enhanced permissions. Every other role passes this check, but it
    /// can still be rejected when ToGraphQL has no mapping for it.
    /// </summary>
    private bool IsRoleAllowed(InviteRole role) =>
        (role != InviteRole.Admin && role != InviteRole.Viewer) || _subscription.HasEnhancedPermissions;

    public void CommitEmails()
    {
        var existing = _emailPills.Select(p => p.Email);
        // EmailParsing.Commit receives the current pill emails and returns the newly valid
        // addresses together with the text that should stay in the field.
        var result = EmailParsing.Commit(EmailInput, existing);

        foreach (var email in result.NewValid)
        {
            _emailPills.Add(new EmailPill(email));
        }

        EmailInput = result.RemainderForField;

        if (result.NewValid.Count > 0)
        {
            NotifyPillsChanged();
        }
    }

    public void RemoveEmailPill(string email)
    {
        // Matching is exact and case-sensitive, unlike the case-insensitive BlockedEmails. Every
        // pill with that address is removed.
        if (_emailPills.RemoveAll(p => p.Email == email) > 0)
        {
            NotifyPillsChanged();
        }
    }

    public EmailPill? LastPill => _emailPills.Count > 0 ? _emailPills[^1] : null;

    /// <summary>
    /// Returns early when there are no pills, which leaves both the field and the suggestions
    /// untouched.
    /// </summary>
    private void ClearPills()
    {
        if (_emailPills.Count == 0)
        {
            return;
        }

        _emailPills.Clear();
        EmailInput = string.Empty;
        _suggestions.Dismiss();
        NotifyPillsChanged();
    }

    /// <summary>
    /// Raises the pill-derived properties by hand, since mutating the list raises no events on its
    /// own.
    /// </summary>
    private void NotifyPillsChanged()
    {
        OnPropertyChanged(nameof(EmailPills));
        OnPropertyChanged(nameof(HasValidEmails));
        OnPropertyChanged(nameof(CanInvite));
    }

    /// <summary>
    /// Runs whenever State is assigned, refreshing the properties that fall back to defaults while
    /// State holds no data.
    /// </summary>
    partial void OnStateChanged(LoadState<InviteData> value)
    {
        OnPropertyChanged(nameof(FolderDisplayName));
        OnPropertyChanged(nameof(CanManageInvites));
        OnPropertyChanged(nameof(AvailableRoles));
    }

    partial void OnIsSendingInviteChanged(bool value)
    {
        OnPropertyChanged(nameof(CanInvite));
    }

    partial void OnEmailInputChanged(string value)
    {
        OnPropertyChanged(nameof(HasValidEmails));
        OnPropertyChanged(nameof(CanInvite));
        // Each keystroke becomes the suggestion controller's query.
        _suggestions.Query = value;
    }

    /// <summary>
    /// Holds a snapshot built by each successful load. Both viewer lists are already sorted by
    /// SortKey.
    /// </summary>
    public sealed record InviteData(
        string FolderDisplayName,
        InvitedUser? Owner,
        IReadOnlyList<InvitedUser> DirectViewers,
        IReadOnlyList<InvitedUser> ParentViewers,
        bool CanManageInvites,
        IReadOnlyList<AvailableRole> AvailableRoles);
}

using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Core.Logging;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Features.Invites;

namespace Ixdalor.Features.Billing;

/// <summary>
/// The invite lead card: invite an external person as the workspace's Admin
/// or Manager. The card refuses to send while a request is in flight or while
/// the email is not a valid address; a refusal by the service is shown as the
/// card's failure line.
/// </summary>
public sealed partial class InviteLeadViewModel : ObservableObject
{
    /// <summary>Completes the confirmed send; the error, when the service refuses, is the card's failure line source.</summary>
    readonly Func<string, WorkspaceRole, Task> _send;

    public InviteLeadViewModel(Func<string, WorkspaceRole, Task> send)
    {
        _send = send;
        _email = "";
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSend))]
    string _email;

    /// <summary>The role the invited person is recorded with.</summary>
    [ObservableProperty]
    WorkspaceRole _role;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSend))]
    public partial bool IsSending { get; private set; }

    [ObservableProperty]
    public partial string? Failure { get; private set; }

    /// <summary>The two asks the card can record, in the order its choice offers them.</summary>
    public static readonly IReadOnlyList<WorkspaceRole> Roles =
        [WorkspaceRole.Admin, WorkspaceRole.Manager];

    /// <summary>The Send gate: idle, and a syntactically valid email.</summary>
    public bool CanSend => !IsSending && EmailParsing.IsValidEmail(Email.Trim());

    /// <summary>
    /// Sends the invite with the trimmed email and the chosen role. Returns true
    /// on success; a refusal keeps the card open with the message in
    /// <see cref="Failure"/>.
    /// </summary>
    public async Task<bool> SubmitAsync()
    {
        // This repeats the Send gate, so a second call while one is in flight, or with an invalid
        // address, returns false without sending.
        if (!CanSend) return false;
        IsSending = true;
        // A failure from an earlier attempt is cleared before the new attempt starts.
        Failure = null;
        try
        {
            await _send(Email.Trim(), Role);
            return true;
        }
        catch (Exception ex)
        {
            // Only the exception message is logged; the role is part of the line, and the email
            // address is left out.
            IxdalorLog.Warn("Billing", $"invite workspace lead as {Role} failed: {ex.Message}",
                nameof(SubmitAsync));
            // The message shown comes from the same mapping used by BillingConfirmationViewModel,
            // so both cards word refusals alike.
            Failure = BillingConfirmationViewModel.Message(ex);
            return false;
        }
        finally
        {
            // Cleared in finally so CanSend recovers after success, refusal, or any thrown
            // exception.
            IsSending = false;
        }
    }
}

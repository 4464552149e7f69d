using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Features.Billing.Core;
using Ixdalor.Features.Invites;

namespace Ixdalor.Features.Billing;

/// <summary>
/// The add-people card's state. The form decides which catalogue options exist
/// for the staged emails (Core/AddPeopleForm), and the card reviews the
/// combination into exactly one change.
/// 
/// Committed text becomes a pill (<see cref="EmailPills"/>) through
/// <see cref="CommitEmails"/>; the field keeps only what is still being typed.
/// </summary>
public sealed partial class AddPeopleViewModel : ObservableObject, IEmailPillHost
{
    readonly List<EmailPill> _emailPills;

    public AddPeopleViewModel(AddPeopleForm form, IEnumerable<string>? named = null)
    {
        Form = form;
        // With no named emails the tray starts empty; named entries become pills as given, without
        // going through EmailParsing.
        _emailPills = (named ?? []).Select(email => new EmailPill(email)).ToList();
        // The offer starts at the form's default, so Choice has an offer before the user picks
        // one.
        SelectedOfferId = form.DefaultOfferId;
    }

    public AddPeopleForm Form { get; }

    /// <summary>
    /// The typed trailer: the text after the committed pills, still being
    /// formed. Committed text lives in <see cref="EmailPills"/>.
    /// </summary>
    [ObservableProperty] string _emailInput = "";

    /// <summary>The accepted addresses, one pill each, in the order they were committed.</summary>
    public IReadOnlyList<EmailPill> EmailPills => _emailPills;

    /// <summary>The most recently committed pill, or null when the tray is empty.</summary>
    public EmailPill? LastPill => _emailPills.Count > 0 ? _emailPills[_emailPills.Count - 1] : null;

    /// <summary>The chosen offer, preset to the form's default.</summary>
    [ObservableProperty] string? _selectedOfferId;

    /// <summary>True while a commit is in progress; <see cref="Review"/> offers no change then.</summary>
    [ObservableProperty] bool _isCommitting;

    /// <summary>The card's visible failure line, null while the form is clean.</summary>
    [ObservableProperty] string? _failure;

    /// <summary>The emails named for this card: the pills, plus a complete address still typed but not yet committed.</summary>
    public IReadOnlyList<string> NamedEmails =>
        [.. _emailPills.Select(pill => pill.Email),
         .. EmailParsing.Commit(EmailInput, [.. _emailPills.Select(pill => pill.Email)]).NewValid];

    /// <summary>The one change the card offers right now for the chosen offer and the named emails.</summary>
    public AddPeopleForm.Choice Choice => Form.Choose(SelectedOfferId, NamedEmails);

    /// <summary>
    /// Commits <see cref="EmailInput"/> into pills, keeping any unfinished
    /// remainder in the field.
    /// </summary>
    public void CommitEmails()
    {
        // Existing pill addresses go in as the already-taken set, so an address already in the
        // tray is not returned again as new and never gets a second pill.
        var result = EmailParsing.Commit(EmailInput, _emailPills.Select(pill => pill.Email));
        _emailPills.AddRange(result.NewValid.Select(email => new EmailPill(email)));
        // The field keeps only the unfinished remainder; the committed part now lives in the
        // pills.
        EmailInput = result.RemainderForField;
        // The pill list is mutated in place, so bindings learn of the change only through this
        // notification, raised just when a pill was actually added.
        if (result.NewValid.Count > 0) OnPropertyChanged(nameof(EmailPills));
    }

    /// <summary>Removes one committed pill by its address; a no-op when no pill exists for it.</summary>
    public void RemoveEmailPill(string email)
    {
        // Every pill with this exact address is removed, compared case-sensitively; nothing is
        // raised when none matched.
        if (_emailPills.RemoveAll(pill => pill.Email == email) > 0) OnPropertyChanged(nameof(EmailPills));
    }

    /// <summary>
    /// The click: commit any field text so it stages with the rest, then review
    /// what the form offers. Null while <see cref="IsCommitting"/> is set.
    /// </summary>
    public BillingChange? Review()
    {
        // Committing first stages a complete typed address as a pill, so the reviewed choice and
        // the tray show the same emails.
        CommitEmails();
        // The change is read from Choice after the commit, so it reflects the pills just added.
        return IsCommitting ? null : Choice.Change;
    }
}

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Ixdalor.Features.Billing.Core;
using System;
using System.Linq;
using Windows.System;

namespace Ixdalor.Features.Billing.Views;

/// The add-people card: the emails as pills, the tier to hand out, what the form
/// says about that choice, and one submit. The form decides what is offered and
/// what the change is; a purchase goes on to the confirmation, which shows the
/// server's charge before anything is bought.
internal sealed class AddPeopleView
{
    private readonly BillingViewModel _billing;
    private readonly Action<string>? _copyEmail;
    private readonly TextBox? _email;
    private readonly StackPanel _pills = new() { Orientation = Orientation.Horizontal, Spacing = 6 };
    private readonly StackPanel _status = new() { Spacing = 8 };
    private readonly DialogFooter _footer;

    public AddPeopleView(AddPeopleViewModel viewModel, BillingViewModel billing, Action<string>? copyEmail)
    {
        ViewModel = viewModel;
        _billing = billing;
        _copyEmail = copyEmail;
        var form = viewModel.Form;

        var panel = new StackPanel { Spacing = 16 };
        panel.Children.Add(BillingUi.Heading(form.Title, form.Subtitle));

        // A preset recipient takes the licence alone, so there is nothing to type.
        if (form.PresetMember is null)
        {
            _email = new TextBox { PlaceholderText = form.EmailPlaceholder, Text = viewModel.EmailInput };
            _email.TextChanged += (_, _) => viewModel.EmailInput = _email.Text;
            _email.KeyDown += OnEmailKeyDown;
            panel.Children.Add(_email);
            panel.Children.Add(_pills);
        }

        if (form.Offers.Count == 0)
        {
            panel.Children.Add(BillingUi.Text(form.NoOffers, "IxdalorBodyMd", "IxdalorTextSecondaryBrush", wrap: true));
        }
        else
        {
            var offers = form.Offers;
            panel.Children.Add(BillingUi.Choices(offers.Select(form.Label).ToList(), "Tier",
                offers.ToList().FindIndex(offer => offer.Id == viewModel.SelectedOfferId),
                index => viewModel.SelectedOfferId = offers[index].Id));
        }

        panel.Children.Add(_status);
        _footer = new DialogFooter("Cancel", billing.EndModal, () => _ = billing.SubmitAddingPeopleAsync());
        panel.Children.Add(_footer.Root);
        Root = panel;
        Update();
    }

    public AddPeopleViewModel ViewModel { get; }

    public UIElement Root { get; }

    public void Update()
    {
        var viewModel = ViewModel;
        var choice = viewModel.Choice;

        _pills.Children.Clear();
        foreach (var pill in viewModel.EmailPills)
        {
            var email = pill.Email;
            _pills.Children.Add(BillingUi.LinkButton(email + "  \u2715", () => viewModel.RemoveEmailPill(email),
                brush: "IxdalorTextPrimaryBrush"));
        }
        if (_email is not null && _email.Text != viewModel.EmailInput)
            _email.Text = viewModel.EmailInput;

        _status.Children.Clear();
        if (choice.StatusLine is { } line)
            _status.Children.Add(BillingUi.Text(line.Text, "IxdalorBodyMd",
                line.IsProblem ? "IxdalorStatusErrorTextBrush" : "IxdalorTextSecondaryBrush", wrap: true));
        // Someone not yet on Ixdalor gets the licence when they sign up with that address.
        if (choice.Change is not null && choice.Handout!.Recipients.Any(recipient => recipient is LicenseRecipient.Email))
            _status.Children.Add(BillingUi.Text(AddPeopleForm.NewToIxdalorNote, "IxdalorCaptionMd", "IxdalorTextSecondaryBrush", wrap: true));
        foreach (var admin in choice.AdminsToAskNow)
            _status.Children.Add(BillingUi.Row(admin.DisplayName, admin.Email,
                _copyEmail is null ? null : BillingUi.LinkButton("Copy email", () => _copyEmail(admin.Email))));
        if (viewModel.Failure is { } failure)
            _status.Children.Add(BillingUi.Text(failure, "IxdalorBodyMd", "IxdalorStatusErrorTextBrush", wrap: true));

        _footer.Update(choice.SubmitTitle, choice.Change is not null && !viewModel.IsCommitting, viewModel.IsCommitting);
    }

    /// Enter commits what's typed into pills; a comma or space is left to the parser.
    private void OnEmailKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter)
            return;
        e.Handled = true;
        ViewModel.CommitEmails();
    }
}

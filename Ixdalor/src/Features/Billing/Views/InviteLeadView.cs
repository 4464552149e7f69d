using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;
using System.Linq;

namespace Ixdalor.Features.Billing.Views;

/// The invite-lead card: one email and the role to record, sent through the view
/// model, whose gate (<see cref="InviteLeadViewModel.CanSend"/>) the footer follows.
internal sealed class InviteLeadView
{
    private readonly InviteLeadViewModel _viewModel;
    private readonly TextBlock _failure;
    private readonly DialogFooter _footer;

    public InviteLeadView(InviteLeadViewModel viewModel, BillingViewModel billing, string workspaceName)
    {
        _viewModel = viewModel;

        var email = new TextBox { PlaceholderText = "Enter an email", Text = viewModel.Email };
        email.TextChanged += (_, _) => viewModel.Email = email.Text;

        var roles = InviteLeadViewModel.Roles;
        var role = BillingUi.Choices(roles.Select(r => r.DisplayName()).ToList(), "Role",
            roles.ToList().IndexOf(viewModel.Role), index => viewModel.Role = roles[index]);

        _failure = BillingUi.Text("", "IxdalorBodyMd", "IxdalorStatusErrorTextBrush", wrap: true);
        _footer = new DialogFooter("Cancel", billing.EndModal, () => _ = billing.SubmitLeadInviteAsync());

        Root = new StackPanel
        {
            Spacing = 16,
            Children =
            {
                BillingUi.Heading("Invite someone to run " + workspaceName,
                    "They join as the role you choose once they accept."),
                email,
                role,
                _failure,
                _footer.Root,
            },
        };
        Update();
    }

    public UIElement Root { get; }

    public void Update()
    {
        _failure.Text = _viewModel.Failure ?? "";
        _failure.Visibility = _viewModel.Failure is null ? Visibility.Collapsed : Visibility.Visible;
        _footer.Update("Send invite", _viewModel.CanSend, _viewModel.IsSending);
    }
}

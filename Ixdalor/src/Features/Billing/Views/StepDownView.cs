using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// The viewer is about to take themselves off a role: say what they lose and ask once.
/// Nothing changes until they confirm; closing keeps the role as it is.
internal static class StepDownView
{
    public static UIElement Build(RoleChange change, BillingViewModel viewModel, string workspaceName)
    {
        var panel = new StackPanel { Spacing = 16 };
        panel.Children.Add(BillingUi.Heading(
            $"Step down to {change.To.DisplayName().ToLowerInvariant()}?",
            $"You'll no longer be {change.From.DisplayName().ToLowerInvariant()} of {workspaceName}. Only another {change.From.DisplayName().ToLowerInvariant()} can give the role back."));

        var footer = new DialogFooter("Cancel", viewModel.EndModal, viewModel.ConfirmPendingRoleChange, isDestructive: true);
        footer.Update("Step down", canConfirm: true, isBusy: false);
        panel.Children.Add(footer.Root);
        return panel;
    }
}

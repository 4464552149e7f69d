using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Ixdalor.Core.Logging;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// Asks the user for a name and creates a workspace of their own.
/// </summary>
internal static class CreateOwnWorkspaceDialog
{
    /// <summary>
    /// Shows the dialog and resolves once it has been dismissed. Navigating to the
    /// new workspace's billing page is left to the caller.
    /// </summary>
    public static async Task ShowAsync(XamlRoot xamlRoot, BillingViewModel viewModel)
    {
        // The box starts from the view model's last name, so reopening the dialog keeps what was
        // typed before.
        var name = new TextBox { Text = viewModel.NewWorkspaceName, PlaceholderText = "Workspace name" };

        // Placeholder for the failure notice; empty until a create attempt fails.
        var error = new ContentControl { HorizontalContentAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch };

        var dialog = new ContentDialog
        {
            XamlRoot = xamlRoot,
            Title = "Create your workspace",
            Content = new StackPanel
            {
                Spacing = 6,
                Width = 400,
                Children =
                {
                    BillingUi.Caps("WORKSPACE NAME", "IxdalorTextSecondaryBrush"),
                    name,
                    BillingUi.Text(
                        "Only you will see this name unless you invite people. Creating it doesn't charge you anything — you pick a plan afterwards.",
                        "IxdalorCaptionMd", "IxdalorTextMutedBrush", true),
                    error
                }
            },
            PrimaryButtonText = "Create",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = name.Text.Trim().Length > 0
        };

        name.TextChanged += (_, _) =>
        {
            viewModel.NewWorkspaceName = name.Text;
            // Also checks IsCreatingWorkspace so typing during a create cannot re-enable Create.
            dialog.IsPrimaryButtonEnabled = name.Text.Trim().Length > 0 && !viewModel.IsCreatingWorkspace;
        };

        // Clicking Create never closes the dialog unless the work succeeded: on a
        // failure it stays open with the billing plane's own message.
        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // The deferral keeps the dialog waiting for the awaited create before deciding whether
            // to close.
            var deferral = args.GetDeferral();
            try
            {
                // Locks the name and the button so a second click or edit cannot start a parallel
                // create.
                name.IsEnabled = false;
                dialog.IsPrimaryButtonEnabled = false;
                // Clears the previous attempt's message before retrying.
                error.Content = null;

                var created = await viewModel.CreateOwnWorkspaceAsync();
                // Cancel set to true keeps the dialog open; only a successful create lets it
                // close.
                args.Cancel = !created;
                // A failure without a message keeps the dialog open but shows nothing.
                if (!created && viewModel.CreateWorkspaceError is { } message)
                {
                    error.Content = BillingUi.NoticeRow(message);
                }
            }
            catch (Exception exception)
            {
                // Never let an exception escape an async void event handler; the
                // deferral is always completed below.
                args.Cancel = true;
                IxdalorLog.Error("Billing", "create workspace dialog failed", exception);
            }
            finally
            {
                name.IsEnabled = true;
                // Re-enabled only for a non-blank name, matching the TextChanged rule.
                dialog.IsPrimaryButtonEnabled = name.Text.Trim().Length > 0;
                // Must run on every path, or the dialog would wait forever.
                deferral.Complete();
            }
        };

        // WinUI throws if ContentDialog.ShowAsync is called while another
        // ContentDialog is already open; that must not take the process down.
        try
        {
            await dialog.ShowAsync();
        }
        catch (Exception exception)
        {
            IxdalorLog.Warn("Billing", "create workspace dialog failed to show: " + exception.Message);
        }
    }
}

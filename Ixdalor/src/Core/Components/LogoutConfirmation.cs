namespace Ixdalor.Core.Components;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Logging;

// One "really log out?" dialog shared by every place that can end the session, so the
// warning and the button labels cannot drift between callers. Returns true only on an
// explicit "Log Out" — Cancel and Escape both say no.
public static class LogoutConfirmation
{
    public static async Task<bool> ConfirmAsync(XamlRoot xamlRoot)
    {
        // Close is the default button, so pressing Enter without choosing keeps the session.
        var dialog = new ContentDialog
        {
            XamlRoot = xamlRoot,
            Title = "Log out?",
            Content = "You'll be signed out and local caches (agents, folders, transfers) will be cleared on this computer.",
            PrimaryButtonText = "Log Out",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
        };

        try
        {
            // Only Primary counts as consent; None, from Cancel or Escape, returns false.
            return await dialog.ShowAsync() == ContentDialogResult.Primary;
        }
        catch (Exception ex)
        {
            // The dialog could not be shown. Refusing is the safe default.
            IxdalorLog.Warn(nameof(LogoutConfirmation), $"Confirm dialog failed to show: {ex.Message}");
            // Callers get false both for a refusal and for a dialog that never appeared, and
            // cannot tell the two apart.
            return false;
        }
    }
}

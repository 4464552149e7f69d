using System.Diagnostics;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Logging;

namespace Ixdalor.Features.Sidebar;

/// <summary>
/// The dialog the sidebar's duplicate-device badge opens: explains which device
/// name clashed and points the user at the rename instructions instead of leaving
/// the cause hidden on hover.
/// </summary>
public static class NameConflictDialog
{
    private const string LogCategory = nameof(NameConflictDialog);

    /// <summary>The support article on renaming a computer.</summary>
    private const string RenameComputerArticle = "https://support.example/en/";

    /// <summary>The Sidebar device noun for a row — "device" for mobile, "computer" for a PC.</summary>
    public static string Noun(bool isMobile) => isMobile ? "device" : "computer";

    /// <summary>Shows the dialog, rooted in the given page's XamlRoot.</summary>
    /// <param name="root">The main window content's <see cref="XamlRoot"/>.</param>
    /// <param name="isMobile">Whether the clashing row is a mobile device — drives the noun.</param>
    /// <param name="name">The clashing device name.</param>
    public static async Task ShowAsync(XamlRoot root, bool isMobile, string name)
    {
        // The title names the clashing row's kind, but the button text always says computer.
        var noun = Noun(isMobile);
        var dialog = new ContentDialog
        {
            XamlRoot = root,
            Title = $"Another {noun} is named “{name}”",
            PrimaryButtonText = "How to rename a computer",
            CloseButtonText = "OK",
            DefaultButton = ContentDialogButton.Close,
        };

        // Drop the style's minimum height so the dialog hugs its content.
        dialog.Resources["ContentDialogMinHeight"] = 0d;

        // Only one ContentDialog can be open per XamlRoot, and ShowAsync throws if another is
        // showing. The failure is logged and the dialog is dropped rather than crashing the
        // sidebar.
        ContentDialogResult result;
        try
        {
            result = await dialog.ShowAsync();
        }
        catch (Exception exception)
        {
            IxdalorLog.Warn(LogCategory, $"Name-conflict dialog failed to show: {exception.Message}");
            return;
        }

        // Close, Escape and the default OK all return None, so only the explicit primary button
        // opens the browser.
        if (result == ContentDialogResult.Primary)
        {
            // UseShellExecute = true routes the URL to the default browser.
            Process.Start(new ProcessStartInfo(RenameComputerArticle) { UseShellExecute = true });
        }
    }
}

using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Core.Subscription;
using Ixdalor.Services;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// The dialogs the file browser shows when a file can't be opened, revealed or dragged out
/// through Ixdalor Connect, rooted in the caller's <see cref="XamlRoot"/>.
/// </summary>
public static class VfsAlert
{
    private const string LogCategory = nameof(VfsAlert);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(nint hWnd);

    /// <summary>A title and a message with an OK button.</summary>
    public static Task ShowMessageAsync(XamlRoot root, string title, string message)
        => ShowDialogAsync(root, title, message, null, null);

    /// <summary>A title and a message with <paramref name="actionText"/>, which runs
    /// <paramref name="action"/>, and Cancel.</summary>
    public static Task ShowActionAsync(XamlRoot root, string title, string message, string actionText, Action action)
        => ShowDialogAsync(root, title, message, actionText, action, closeText: "Cancel");

    /// <summary>
    /// Why a mounted file can't be used, with the one remedy the reason names: Open Settings when
    /// Ixdalor Connect is off or the failure concerns a setting, Upgrade when the plan lacks it.
    /// </summary>
    public static Task ShowAsync(XamlRoot root, IxdalorConnectGate.BlockReason reason, Action openSettings,
        VfsMountFailureNotice? failure = null)
        => reason switch
        {
            IxdalorConnectGate.BlockReason.NotEntitled => ShowDialogAsync(root,
                "Ixdalor Connect isn't on your plan",
                "Open files from your computers directly in other apps with Ixdalor Connect — available on upgraded plans.",
                "Upgrade", () => UpgradeRouter.OpenBilling(UpgradeRouter.Source.IxdalorConnectVfs)),
            IxdalorConnectGate.BlockReason.TurnedOff => ShowDialogAsync(root,
                "Ixdalor Connect is turned off",
                "Turn on Ixdalor Connect in Settings to open files in other apps.",
                "Open Settings", openSettings),
            IxdalorConnectGate.BlockReason.Unresponsive => ShowDialogAsync(root,
                "Computer not responding",
                "The computer sharing this file has stopped responding. Ixdalor is reconnecting; try again in a moment.",
                null, null),
            _ when failure is not null => ShowDialogAsync(root, failure.Title, failure.Message,
                failure.Action == VfsFailureAction.OpenSettings ? "Open Settings" : null,
                failure.Action == VfsFailureAction.OpenSettings ? openSettings : null),
            _ => ShowMessageAsync(root, "Ixdalor Connect isn't working",
                "Ixdalor Connect isn't working right now, so files can't open in other apps."),
        };

    /// <summary>Dragging out of a view-only folder is not allowed.</summary>
    public static Task ShowViewOnlyAsync(XamlRoot root)
        => ShowMessageAsync(root, "View only",
            "You can view the files in this folder, but not drag them out of Ixdalor.");

    /// <summary>
    /// A drag that withheld a mounted file ended with nothing dropped: the drop target's app has
    /// the focus, so the owner window is brought forward before the reason is shown.
    /// </summary>
    public static Task HandleDragEndAsync(XamlRoot root, nint ownerHwnd, IxdalorConnectGate.BlockReason reason,
        Action openSettings, VfsMountFailureNotice? failure = null)
    {
        if (ownerHwnd != 0)
        {
            SetForegroundWindow(ownerHwnd);
        }
        return ShowAsync(root, reason, openSettings, failure);
    }

    private static async Task ShowDialogAsync(XamlRoot root, string title, string message,
        string? actionText, Action? action, string closeText = "OK")
    {
        var dialog = new ContentDialog
        {
            XamlRoot = root,
            Title = title,
            Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap },
            CloseButtonText = actionText is null ? "OK" : closeText,
            DefaultButton = actionText is null ? ContentDialogButton.Close : ContentDialogButton.Primary,
        };
        if (actionText is not null)
        {
            dialog.PrimaryButtonText = actionText;
        }

        // Only one ContentDialog can be open per XamlRoot, and ShowAsync throws if another is
        // showing; the alert is then logged and dropped.
        ContentDialogResult result;
        try
        {
            result = await dialog.ShowAsync();
        }
        catch (Exception exception)
        {
            IxdalorLog.Warn(LogCategory, $"'{title}' alert failed to show: {exception.Message}");
            return;
        }

        if (result == ContentDialogResult.Primary)
        {
            action?.Invoke();
        }
    }
}

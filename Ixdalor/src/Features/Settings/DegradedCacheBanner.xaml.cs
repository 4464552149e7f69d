using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Services;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Ixdalor.Features.Settings;

/// <summary>
/// A thin, non-modal strip that surfaces Ixdalor's degraded-
/// cache state in the settings window. Hidden entirely while
/// the cache is healthy so the happy path is unchanged.
///
/// Three actions match <see cref="DegradedCacheCoordinator"/>:
/// re-check the configured location, revert to the default,
/// or pick a new location.
/// </summary>
public sealed partial class DegradedCacheBanner : UserControl
{
    private DegradedCacheCoordinator? _coordinator;
    private nint _ownerHandle;
    private bool _suppressed;

    public DegradedCacheBanner() => InitializeComponent();

    /// <summary>
    /// Binds the banner to a coordinator and window handle.
    /// The banner subscribes to the coordinator's property
    /// changes and renders as appropriate.
    /// </summary>
    public void Bind(DegradedCacheCoordinator coordinator, nint ownerHandle)
    {
        _ownerHandle = ownerHandle;
        // Rebinding the same coordinator only refreshes the view; skipping the re-subscribe avoids
        // attaching the handler twice, which would run Apply twice per change.
        if (ReferenceEquals(_coordinator, coordinator))
        {
            Apply();
            return;
        }
        // Detach from the previous coordinator first so it no longer drives this banner after the
        // swap.
        if (_coordinator is not null)
            _coordinator.PropertyChanged -= OnCoordinatorChanged;

        _coordinator = coordinator;
        _coordinator.PropertyChanged += OnCoordinatorChanged;
        Apply();
    }

    public void Unbind()
    {
        if (_coordinator is not null)
        {
            _coordinator.PropertyChanged -= OnCoordinatorChanged;
            _coordinator = null;
        }
    }

    private void OnCoordinatorChanged(object? sender, PropertyChangedEventArgs e) => Apply();

    /// <summary>
    /// Hides the banner while another surface (eg. the themed
    /// dialog) is taking attention, and restores it afterwards.
    /// </summary>
    public void SetSuppressed(bool suppressed)
    {
        if (_suppressed == suppressed) return;
        _suppressed = suppressed;
        Apply();
    }

    private void Apply()
    {
        var coordinator = _coordinator;
        // Suppression, no coordinator, or a healthy cache all collapse the whole strip, so none of
        // the text or buttons show.
        if (_suppressed || coordinator is null || !coordinator.IsDegraded)
        {
            Root.Visibility = Visibility.Collapsed;
            return;
        }

        Root.Visibility = Visibility.Visible;
        MessageText.Text = coordinator.Message;
        LocationText.Text = coordinator.ConfiguredLocation;
        LocationText.Visibility =
            string.IsNullOrEmpty(coordinator.ConfiguredLocation)
                ? Visibility.Collapsed
                : Visibility.Visible;
        FailureText.Text = coordinator.Failure;
        FailureText.Visibility =
            string.IsNullOrEmpty(coordinator.Failure)
                ? Visibility.Collapsed
                : Visibility.Visible;

        // All three actions are disabled while either a recheck or a move is running, so a second
        // operation cannot start on top of the first.
        var busy = coordinator.IsRechecking || coordinator.IsApplying;
        RecheckButton.Content = coordinator.IsRechecking
            ? "Checking…"
            : "Check Again";
        RecheckButton.IsEnabled = !busy;
        DefaultButton.IsEnabled = !busy;
        ChooseButton.IsEnabled = !busy;
    }

    private async void OnRecheckClicked(object sender, RoutedEventArgs e)
    {
        var coordinator = _coordinator;
        if (coordinator is null) return;
        DegradedCacheCoordinator.RecordAction("recheck");
        await coordinator.RecheckAsync();
    }

    private async void OnUseDefaultClicked(object sender, RoutedEventArgs e)
    {
        DegradedCacheCoordinator.RecordAction("use_default");
        // An empty destination is passed for the default location; it goes through the same
        // confirmation as a chosen folder.
        await ConfirmMoveToAsync(string.Empty);
    }

    private async void OnChooseClicked(object sender, RoutedEventArgs e)
    {
        var folder = await PickFolderAsync(_ownerHandle);
        // A cancelled picker returns null, so nothing is recorded and no move is staged.
        if (string.IsNullOrEmpty(folder)) return;
        DegradedCacheCoordinator.RecordAction("choose_location");
        await ConfirmMoveToAsync(folder);
    }

    /// <summary>
    /// Stages a destination, asks the user to confirm the
    /// move, and either confirms or cancels it via
    /// <see cref="DegradedCacheCoordinator"/>.
    /// </summary>
    private async Task ConfirmMoveToAsync(string destination)
    {
        var coordinator = _coordinator;
        if (coordinator is null) return;

        await coordinator.ProposeMoveAsync(destination);
        await ConfirmPendingMoveAsync(coordinator, XamlRoot);
    }

    /// <summary>
    /// Asks the user to confirm the coordinator's staged move
    /// and confirms or cancels it; Settings' cache location
    /// picker stages moves too.
    /// </summary>
    public static async Task ConfirmPendingMoveAsync(DegradedCacheCoordinator coordinator, XamlRoot? xamlRoot)
    {
        var pending = coordinator.PendingMove;
        // ProposeMoveAsync may leave no pending move, and without a XamlRoot the dialog cannot be
        // shown; in both cases the flow ends here without confirming.
        if (pending is null || xamlRoot is null) return;

        var dialog = new ContentDialog
        {
            Title = pending.Title,
            Content = pending.Message,
            PrimaryButtonText = pending.ConfirmTitle,
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = xamlRoot,
        };
        ContentDialogResult result;
        // If the dialog fails to show, for example because another dialog is already open, the
        // staged move is cancelled rather than left pending.
        try
        {
            result = await dialog.ShowAsync();
        }
        catch
        {
            coordinator.CancelMove();
            return;
        }

        if (result == ContentDialogResult.Primary)
            await coordinator.ConfirmMoveAsync();
        else
            coordinator.CancelMove();
    }

    private static async Task<string?> PickFolderAsync(nint windowHandle)
    {
        var picker = new FolderPicker
        {
            SuggestedStartLocation = PickerLocationId.ComputerFolder,
        };
        picker.FileTypeFilter.Add("*");
        // FolderPicker in a desktop WinUI app must be tied to an owner window handle before it is
        // shown.
        InitializeWithWindow.Initialize(picker, windowHandle);
        var picked = await picker.PickSingleFolderAsync();
        return picked?.Path;
    }
}

/*
 * Binds a destination picker view model to a content dialog. The constructor subscribes to the
 * view model's property changes, renders once, then starts loading. Every change re-runs Render,
 * which syncs the list, breadcrumb, back button, primary button and loading or message state. Row
 * and back clicks hand navigation to the view model, and the primary button records the current
 * destination.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// The destination picker as a dialog. Clicking a row drills into it, the back button
/// goes up a level, and "Transfer here" is the primary button, enabled only where the
/// view model allows a transfer.
/// </summary>
public sealed partial class DestinationPickerDialog : ContentDialog
{
    private readonly DestinationPickerViewModel _viewModel;

    /// <summary>Where to send. Read once, on <c>PrimaryButtonClick</c>.</summary>
    public string? SelectedDestination { get; private set; }

    public DestinationPickerDialog(DestinationPickerViewModel viewModel)
    {
        InitializeComponent();

        _viewModel = viewModel;
        _viewModel.PropertyChanged += OnViewModelPropertyChanged;

        // Rendering before loading makes the controls show the initial state before any change
        // notification arrives.
        Render();
        _viewModel.LoadAsync();
    }

    private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e) => Render();

    private void Render()
    {
        var state = _viewModel.State;
        var rows = state.Data ?? [];

        // The list is reassigned only when the reference differs, so changes like a loading flag
        // flipping don't reset it.
        if (!ReferenceEquals(RowsList.ItemsSource, rows))
            RowsList.ItemsSource = rows;

        BreadcrumbText.Text = _viewModel.Breadcrumb;
        BackButton.Visibility = _viewModel.CanGoBack ? Visibility.Visible : Visibility.Collapsed;
        IsPrimaryButtonEnabled = _viewModel.CanTransfer;

        var loading = state.IsLoading;
        LoadingRing.IsActive = loading;
        LoadingRing.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;

        // A failure takes priority over the empty-list message and falls back to generic text when
        // no error is given.
        if (state.Phase == Ixdalor.Core.Models.LoadPhase.Failure)
        {
            ShowMessage(state.Error ?? "Couldn't load this location.");
            return;
        }

        // An empty list mid-load shows only the ring; the message waits until loading ends.
        if (!loading && rows.Count == 0)
        {
            ShowMessage("No folders here.");
            return;
        }

        // Neither message applies, so any earlier one is hidden.
        MessageText.Visibility = Visibility.Collapsed;
    }

    private void ShowMessage(string text)
    {
        MessageText.Text = text;
        MessageText.Visibility = Visibility.Visible;
    }

    private async void OnRowClicked(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is PickerRow row)
            await _viewModel.EnterAsync(row);
    }

    private async void OnBackClicked(object sender, RoutedEventArgs e) =>
        await _viewModel.GoBackAsync();

    private void OnTransferHereClicked(ContentDialog sender, ContentDialogButtonClickEventArgs args) =>
        SelectedDestination = _viewModel.CurrentDestinationSri;
}

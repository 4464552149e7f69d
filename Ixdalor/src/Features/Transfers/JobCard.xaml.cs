using System;
using System.ComponentModel;
using Ixdalor.Core.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Features.Transfers;

/// <summary>
/// One row of the jobs list: what moves, from which computer to which, and how far it has got.
/// Its DataContext is the job's <see cref="JobCardViewModel"/>; the card appears to it while
/// attached, so it loads and polls its summary, and offers the actions the job's state allows.
/// </summary>
public sealed partial class JobCard : UserControl
{
    private JobCardViewModel? _vm;

    public JobCard()
    {
        InitializeComponent();
        DataContextChanged += (_, _) => Attach(DataContext as JobCardViewModel);
        Unloaded += (_, _) => Attach(null);
        Loaded += (_, _) => Attach(DataContext as JobCardViewModel);
    }

    private void Attach(JobCardViewModel? vm)
    {
        if (ReferenceEquals(_vm, vm)) return;
        if (_vm is not null) { _vm.PropertyChanged -= OnViewModelChanged; _vm.OnDisappear(); }
        _vm = vm;
        if (_vm is not null) { _vm.PropertyChanged += OnViewModelChanged; _vm.OnAppear(); }
        Render();
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(JobCardViewModel.Summary) or nameof(JobCardViewModel.IsActionPending))
        {
            Render();
        }
    }

    private void Render()
    {
        var state = _vm?.Summary;
        if (state?.Data is not { } row)
        {
            TitleText.Text = state?.Phase == LoadPhase.Failure ? "This job couldn't be loaded." : "Loading…";
            RouteText.Text = string.Empty;
            StatusText.Text = string.Empty;
            Progress.Visibility = Visibility.Collapsed;
            StateIcon.Glyph = string.Empty;
            Actions.Visibility = Visibility.Collapsed;
            return;
        }

        TitleText.Text = TransferFormat.FileSummary(row.EntriesTotal, row.TotalBytes);
        RouteText.Text = $"{row.SourceAgent?.DisplayName ?? "Unknown computer"} → {row.DestinationName ?? row.DestinationAgent?.DisplayName ?? "Unknown computer"}";
        Opacity = _vm!.IsActionPending ? 0.6 : 1.0;

        bool inFlight = row.DisplayState == JobDisplayState.InFlight;
        double? fraction = row.TotalBytes > 0 ? (double)row.BytesCompleted / row.TotalBytes : null;
        Progress.Visibility = inFlight ? Visibility.Visible : Visibility.Collapsed;
        Progress.IsIndeterminate = inFlight && fraction is null;
        Progress.Value = fraction ?? 0;

        bool done = row.DisplayState is JobDisplayState.Completed or JobDisplayState.Verified;
        Actions.Visibility = Visibility.Visible;
        ShowAction(CancelButton, inFlight);
        ShowAction(RetryButton, row.DisplayState == JobDisplayState.Failed);
        ShowAction(ShowInIxdalorButton, done);
        ShowAction(ChecksumButton, done);

        StatusText.Text = row.DisplayState switch
        {
            JobDisplayState.InFlight when row.IsRetrying => "Retrying…",
            JobDisplayState.InFlight => TransferFormat.InFlightMeta(fraction, TransferFormat.TimeRemaining(row.SecondsRemaining)),
            JobDisplayState.Completed or JobDisplayState.Verified => TransferFormat.CompletedRelative(row.FinishedAt, DateTimeOffset.Now),
            JobDisplayState.Failed => "Failed",
            _ => "Cancelled",
        };
        (StateIcon.Glyph, StateIcon.Foreground) = row.DisplayState switch
        {
            JobDisplayState.Completed or JobDisplayState.Verified => ("\uE73E", Brush("IxdalorGreen500Brush")),
            JobDisplayState.Failed => ("\uE783", Brush("IxdalorRed400Brush")),
            JobDisplayState.Cancelled => ("\uE711", Brush("IxdalorTextMutedBrush")),
            _ => (string.Empty, Brush("IxdalorTextSecondaryBrush")),
        };
    }

    private void ShowAction(Button button, bool allowed)
    {
        button.Visibility = allowed ? Visibility.Visible : Visibility.Collapsed;
        button.IsEnabled = !_vm!.IsActionPending;
    }

    private void OnCancelClicked(object sender, RoutedEventArgs e) => _vm?.Cancel?.Invoke();

    private void OnRetryClicked(object sender, RoutedEventArgs e) => _vm?.Retry?.Invoke();

    private void OnShowInIxdalorClicked(object sender, RoutedEventArgs e) => _vm?.ShowInIxdalor?.Invoke();

    private void OnDownloadChecksumClicked(object sender, RoutedEventArgs e) => _vm?.DownloadChecksum?.Invoke();

    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
}

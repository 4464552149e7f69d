using System;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Core.Components;

/// <summary>
/// Platform-layer view over a <see cref="QrCodeViewModel"/>.
///
/// Reusable QR display: centered QR image, caption, copy-image and
/// save-image actions, spinner while generating, friendly error on failure.
/// </summary>
public sealed partial class QrCodeView : UserControl
{
    private QrCodeViewModel? _vm;

    /// <summary>
    /// Attaches a ViewModel and sets the footer caption. Binding a different
    /// ViewModel detaches the previous one.
    /// </summary>
    public void Bind(QrCodeViewModel vm, string caption)
    {
        // Rebinding the same ViewModel returns early, so the handler is never subscribed twice and
        // the caption is left unchanged.
        if (_vm == vm) return;
        // The old ViewModel is unsubscribed first so its later changes cannot redraw this view.
        if (_vm != null) _vm.PropertyChanged -= OnViewModelChanged;

        _vm = vm;
        _vm.PropertyChanged += OnViewModelChanged;

        CaptionText.Text = caption;
        Render();

        // Prepare the QR only when the view is actually on screen; otherwise
        // the visibility callback prepares it once the view becomes visible.
        if (Visibility == Visibility.Visible) _vm.PrepareIfNeeded();
    }

    private readonly DispatcherTimer _copyResetTimer = new()
    {
        Interval = TimeSpan.FromSeconds(2),
    };

    public QrCodeView()
    {
        InitializeComponent();
        // Generate only when actually viewed (the hosting flyout becomes visible).
        RegisterPropertyChangedCallback(VisibilityProperty, OnVisibilityChanged);
    }

    private void OnVisibilityChanged(DependencyObject sender, DependencyProperty dp)
    {
        // Runs on every change to Visible; PrepareIfNeeded is called each time, and with no
        // ViewModel bound nothing happens.
        if (Visibility == Visibility.Visible) _vm?.PrepareIfNeeded();
    }

    private void OnViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(QrCodeViewModel.State):
            case nameof(QrCodeViewModel.Image):
                Render();
                break;
            case nameof(QrCodeViewModel.DownloadError):
                RenderDownloadError();
                break;
        }
    }

    /// <summary>Redraws the surface for the current state and image.</summary>
    private void Render()
    {
        if (_vm is null) return;

        var state = _vm.State;
        bool isReady = state == QrCodeViewModel.QrState.Ready;
        bool isFailed = state == QrCodeViewModel.QrState.Failed;
        // Idle counts as loading, so the spinner shows before preparation has begun.
        bool isLoading = state == QrCodeViewModel.QrState.Idle ||
                         state == QrCodeViewModel.QrState.Generating;

        // The image source is set even when not Ready; it stays hidden until the state is Ready.
        QrImage.Source = _vm.Image;
        CopyImageButton.IsEnabled = isReady;

        QrImage.Visibility = isReady ? Visibility.Visible : Visibility.Collapsed;
        ErrorPanel.Visibility = isFailed ? Visibility.Visible : Visibility.Collapsed;
        Spinner.IsActive = isLoading;
        Spinner.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;
        // A full redraw also refreshes the save-error line, so it matches the newly bound
        // ViewModel.
        RenderDownloadError();
    }

    /// <summary>Shows or hides the inline Save-error line.</summary>
    private void RenderDownloadError()
    {
        if (_vm is null) return;

        var error = _vm.DownloadError;
        // A null error becomes empty text, and an empty or null error hides the line.
        DownloadErrorText.Text = error ?? string.Empty;
        DownloadErrorText.Visibility = string.IsNullOrEmpty(error)
            ? Visibility.Collapsed
            : Visibility.Visible;
    }

    private void OnTryAgainClicked(object? sender, RoutedEventArgs e) => _vm?.Retry();

    public string SaveTitle
    {
        get => SaveLabel.Text;
        set => SaveLabel.Text = value;
    }

    public bool OffersCopyImage
    {
        get => CopyImageButton.Visibility == Visibility.Visible;
        set => CopyImageButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void OnCopyImageClicked(object? sender, RoutedEventArgs e)
    {
        if (_vm is null) return;
        CopyImageText.Text = await _vm.TryCopyImageAsync() ? "Copied" : "Copy failed";
        // Stopping and restarting means a second click within two seconds shows its label for a
        // full two seconds again.
        _copyResetTimer.Stop();
        // Removing before adding keeps exactly one Tick handler, however many times Copy is
        // clicked.
        _copyResetTimer.Tick -= ResetCopyImageText;
        _copyResetTimer.Tick += ResetCopyImageText;
        _copyResetTimer.Start();
    }

    private void ResetCopyImageText(object? sender, object e)
    {
        // The timer is stopped on its first tick so the label resets once rather than every two
        // seconds.
        _copyResetTimer.Stop();
        CopyImageText.Text = "Copy image";
    }

    private async void OnDownloadClicked(object? sender, RoutedEventArgs e)
    {
        if (_vm != null) await _vm.DownloadAsync();
    }
}

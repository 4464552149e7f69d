using System;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.DetailPanel.ImageViewer;

/// <summary>
/// The image viewer's control footer: Fit ⇄ Fill, explicit −/+ zoom, the live % readout, and
/// the fullscreen toggle. It is pure presentation. The page owns all viewer logic and bridges
/// this footer's events into it. Bind() tracks the view model for the readout and keeps the
/// toggle glyphs in step with its state.
/// </summary>
internal sealed partial class ImageViewerFooter : UserControl
{
    // Segoe MDL2 glyph codepoints.
    private const string ExpandGlyph = "\uE740";
    private const string ContractGlyph = "\uE73F";
    private const string FitGlyph = "\uE9A6";
    private const string FillGlyph = "\uE799";

    private ImageViewerViewModel? _viewModel;

    public ImageViewerFooter()
    {
        InitializeComponent();
    }

    public event Action? FitFillRequested;

    public event Action? ZoomInRequested;

    public event Action? ZoomOutRequested;

    public event Action? FullscreenRequested;

    /// <summary>Latches the view model for live readout/toggle updates.</summary>
    public void Bind(ImageViewerViewModel viewModel)
    {
        // Rebinding to the same view model is a no-op, so its handler is never added twice.
        if (_viewModel == viewModel) return;
        // The handler is detached from the previous view model so that its changes stop driving
        // this footer.
        if (_viewModel is not null) _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
        _viewModel = viewModel;
        if (_viewModel is not null) _viewModel.PropertyChanged += OnViewModelPropertyChanged;
        Refresh();
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ImageViewerViewModel.DisplayScale):
            case nameof(ImageViewerViewModel.IsFillMode):
            case nameof(ImageViewerViewModel.IsFullscreen):
                Refresh();
                break;
        }
    }

    private void Refresh()
    {
        // Before Bind, the controls keep their XAML defaults: 100%, the Fill glyph and the Expand
        // glyph.
        if (_viewModel is not { } vm) return;
        // Scale is shown as a whole percent. A DisplayScale of 0.456 reads 46%, and 1.0 reads
        // 100%.
        PercentLabel.Text = $"{(int)Math.Round(vm.DisplayScale * 100)}%";

        // The toggle names the mode it switches TO.
        FitFillIcon.Glyph = vm.IsFillMode ? FitGlyph : FillGlyph;
        AutomationProperties.SetName(FitFillButton, vm.IsFillMode ? "Fit" : "Fill");

        // The glyph and the automation name show the action the click will take, not the current
        // state.
        FullscreenIcon.Glyph = vm.IsFullscreen ? ContractGlyph : ExpandGlyph;
        AutomationProperties.SetName(FullscreenButton, vm.IsFullscreen ? "Exit Fullscreen" : "Fullscreen");
    }

    private void OnFitFillClicked(object sender, RoutedEventArgs e) => FitFillRequested?.Invoke();

    private void OnZoomInClicked(object sender, RoutedEventArgs e) => ZoomInRequested?.Invoke();

    private void OnZoomOutClicked(object sender, RoutedEventArgs e) => ZoomOutRequested?.Invoke();

    private void OnFullscreenClicked(object sender, RoutedEventArgs e) => FullscreenRequested?.Invoke();
}

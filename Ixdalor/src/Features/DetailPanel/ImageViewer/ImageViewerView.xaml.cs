/*
 * Loads one asset's image from the helper client by its sri, decodes it into a bitmap and shows it
 * in a zoomable ScrollView, with a spinner while loading and a failure label when the image cannot
 * be shown. Zoom state lives in the view model, and every zoom, fit/fill, fullscreen,
 * viewport-size change and finished load ends in ApplyMagnification, which asks the view model for
 * a scale and pushes it to the ScrollView. Each new load cancels the previous one through the
 * shared CancellationTokenSource, so only the latest request can update the surface. Annotations
 * from the host are pushed again after each successful load so the overlay and draw surface get
 * the new pixel size. Left-drag panning is tracked by the drag fields, which are set on press and
 * cleared on release.
 */
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Core.Components;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Features.Comments.Views;
using Ixdalor.Features.Shortcuts;
using Ixdalor.Services;
using System;

namespace Ixdalor.Features.DetailPanel.ImageViewer
{
    // Displays one image asset inside a panel.
    // Zoom modes: fit, fill, and manual zoom.
    internal sealed partial class ImageViewerView : UserControl
    {
        private const string LogCategory = "ImageViewer";
        /// <summary>
        /// Sent with every image request to the helper as the edge limit argument of GetImageAsync.
        /// </summary>
        private const uint ViewerMaxEdge = 4096;
        private const double PanelCornerRadius = 18;

        private readonly ImageViewerViewModel _viewModel = new ImageViewerViewModel();
        private HelperClient _helperClient;
        /// <summary>
        /// Sri of the last requested image, set before its load finishes; Show uses it to skip
        /// reloading the image already on screen.
        /// </summary>
        private string _loadedSri;
        /// <summary>
        /// Belongs to the newest load; it is cancelled and disposed when another load starts or
        /// Clear runs.
        /// </summary>
        private System.Threading.CancellationTokenSource _loadCts;
        /// <summary>
        /// Envelope and draft are kept so PushAnnotations can re-apply them once a load reports the
        /// real image size.
        /// </summary>
        private AnnotationEnvelope _annotationEnvelope;
        private AnnotationDraft _annotationDraft;
        /// <summary>
        /// Null when no drag is in progress; the start offsets are captured on press so each move
        /// computes an absolute target rather than summing deltas.
        /// </summary>
        private Windows.Foundation.Point? _dragOrigin;
        private double _dragStartHorizontalOffset;
        private double _dragStartVerticalOffset;

        public ImageViewerView()
        {
            this.InitializeComponent();
            Footer.Bind(_viewModel);
            Footer.FitFillRequested += OnFitFill;
            Footer.ZoomInRequested += OnZoomIn;
            Footer.ZoomOutRequested += OnZoomOut;
            Footer.FullscreenRequested += ToggleFullscreen;
            // The fullscreen flag drives the corner radius, so any change to it, including from
            // SetFullscreen, reshapes the root at once.
            _viewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ImageViewerViewModel.IsFullscreen))
                {
                    ApplyCornerRadius();
                }
            };
        }

        // Raised when fullscreen starts/ends so the hosting page can add/remove its top bar.
        public event Action<bool> FullscreenChanged;
        // Raised by a fullscreen-only bracket key to step to the previous/next asset (-1/+1) without leaving fullscreen.
        public event Action<int> StepSelectionRequested;
        public bool IsFullscreen => _viewModel.IsFullscreen;

        /// <summary>
        /// Stores the helper for the load; an empty sri shows the failure label and forgets the
        /// loaded sri, so the next valid sri is always loaded.
        /// </summary>
        public void Show(FolderEntry entry, HelperClient helperClient)
        {
            _helperClient = helperClient;
            var sri = entry.Sri;
            if (string.IsNullOrEmpty(sri))
            {
                _loadedSri = null;
                ShowFailure();
                return;
            }

            // A same-sri call only returns early when a bitmap is already shown; if the earlier
            // load failed or is still pending, the source is null and the load restarts.
            if (_loadedSri == sri && ImageSurface.Source != null)
            {
                return;
            }

            _loadedSri = sri;
            // The task is not awaited, so Show returns at once while the load continues on the UI
            // thread.
            _ = LoadAsync(sri);
        }

        public void Clear()
        {
            // Cancelling makes a pending load stop at its next cancellation check instead of
            // writing into the cleared surface.
            _loadCts?.Cancel();
            _loadCts?.Dispose();
            _loadCts = null;
            _loadedSri = null;
            ImageSurface.Source = null;
            _viewModel.ImageSize = new Windows.Foundation.Size(0, 0);
            _viewModel.ResetZoomState();
            Viewport.Visibility = Visibility.Collapsed;
            SetSpinner(false);
            FailureLabel.Visibility = Visibility.Collapsed;
        }

        // Routes a viewer-scoped key to its action; returns false for keys it does not own.
        public bool TryHandleKey(KeyRoutedEventArgs e)
        {
            if (ShortcutCatalog.ImageViewer.ZoomIn.Matches(e)) { OnZoomIn(); return true; }
            if (ShortcutCatalog.ImageViewer.ZoomOut.Matches(e)) { OnZoomOut(); return true; }
            if (ShortcutCatalog.ImageViewer.Fullscreen.Matches(e)) { ToggleFullscreen(); return true; }
            // The exit key is consumed only in fullscreen; otherwise false lets the host handle
            // it.
            if (ShortcutCatalog.ImageViewer.ExitFullscreen.Matches(e))
            {
                if (!_viewModel.IsFullscreen)
                {
                    return false;
                }

                SetFullscreen(false);
                return true;
            }
            // The bracket step keys belong to the viewer only in fullscreen; in the panel they
            // fall through to the host.
            if (_viewModel.IsFullscreen)
            {
                if (ShortcutCatalog.ImageViewer.StepSelectionPrevious.Matches(e))
                {
                    StepSelectionRequested?.Invoke(-1);
                    return true;
                }
                if (ShortcutCatalog.ImageViewer.StepSelectionNext.Matches(e))
                {
                    StepSelectionRequested?.Invoke(1);
                    return true;
                }
            }
            return false;
        }

        // Applies the zoom shortcut direction through the normal zoom path.
        public void Zoom(int direction)
        {
            if (direction > 0) { OnZoomIn(); }
            else if (direction < 0) { OnZoomOut(); }
        }

        public void ExitFullscreenIfNeeded()
        {
            if (_viewModel.IsFullscreen)
            {
                SetFullscreen(false);
            }
        }

        // Feeds the loaded image's annotations into the overlay and arms the draw surface.
        // The draw surface is pushed after every load so navigating to the next image re-reads its (empty) annotations.
        public void ApplyAnnotations(AnnotationEnvelope envelope, AnnotationDraft draft)
        {
            _annotationEnvelope = envelope;
            _annotationDraft = draft;
            PushAnnotations();
        }

        private void PushAnnotations()
        {
            // Before a load completes this size is 0 x 0, because LoadAsync resets it, so the call
            // in LoadAsync after the size is set supplies the real one.
            var natural = new PixelSize(_viewModel.ImageSize.Width, _viewModel.ImageSize.Height);
            // While a draft exists the overlay receives null, leaving the annotations to the draw
            // surface alone.
            AnnotationOverlay.Show(_annotationDraft == null ? _annotationEnvelope : null, natural);
            AnnotationDraw.Attach(_annotationDraft, natural);
        }

        private async System.Threading.Tasks.Task LoadAsync(string sri)
        {
            // The new token source is also kept in the local cts, so checks after each await use
            // this load's token even after a newer load replaces _loadCts.
            _loadCts?.Cancel();
            _loadCts?.Dispose();
            var cts = new System.Threading.CancellationTokenSource();
            _loadCts = cts;

            // Zoom and visuals are reset before the wait so the previous image is never shown
            // while the new one loads.
            _viewModel.ResetZoomState();
            ImageSurface.Source = null;
            _viewModel.ImageSize = new Windows.Foundation.Size(0, 0);
            Viewport.Visibility = Visibility.Collapsed;
            FailureLabel.Visibility = Visibility.Collapsed;
            SetSpinner(true);

            var helper = _helperClient;
            // Without a connected helper the failure label is shown and no request is made.
            if (helper == null || !helper.IsConnected)
            {
                SetSpinner(false);
                ShowFailure();
                return;
            }

            try
            {
                var response = await helper.GetImageAsync(sri, ViewerMaxEdge, cts.Token);
                var bytes = response.Data.ToByteArray();
                // A newer Show or Clear cancels this token, so the exception goes to the empty
                // catch below and leaves the newer load's state untouched.
                cts.Token.ThrowIfCancellationRequested();

                var bitmap = await BitmapImageFactory.FromBytesAsync(bytes);
                cts.Token.ThrowIfCancellationRequested();

                var width = bitmap.PixelWidth;
                var height = bitmap.PixelHeight;
                // A decoded bitmap with no pixels is treated as a failed load.
                if (width <= 0 || height <= 0)
                {
                    SetSpinner(false);
                    ShowFailure();
                    return;
                }

                // The image and its host are sized to the pixel dimensions, so a ScrollView zoom
                // factor of 1.0 shows one image pixel per layout unit.
                ImageSurface.Source = bitmap;
                ImageSurface.Width = width;
                ImageSurface.Height = height;
                ImageHost.Width = width;
                ImageHost.Height = height;
                _viewModel.ImageSize = new Windows.Foundation.Size(width, height);
                // ImageSize must be set just above for the annotation layers to receive the real
                // size.
                PushAnnotations();

                SetSpinner(false);
                FailureLabel.Visibility = Visibility.Collapsed;
                Viewport.Visibility = Visibility.Visible;
                // If the viewport has not been laid out yet, its size may still be zero, which
                // makes Magnification return 1.0; OnViewportSizeChanged applies the real fit once
                // layout runs.
                ApplyMagnification();
            }
            catch (System.OperationCanceledException)
            {
                // A newer load took over; leave its state alone.
            }
            catch (Exception ex)
            {
                IxdalorLog.Error(LogCategory, $"image decode failed for sri={sri}", ex);
                // The error is always logged, but the failure label is shown only if no newer load
                // or Clear has cancelled this one.
                if (!cts.IsCancellationRequested)
                {
                    SetSpinner(false);
                    ShowFailure();
                }
            }
        }

        private void ShowFailure()
        {
            Viewport.Visibility = Visibility.Collapsed;
            SetSpinner(false);
            FailureLabel.Visibility = Visibility.Visible;
        }

        private void SetSpinner(bool active)
        {
            Spinner.IsActive = active;
            Spinner.Visibility = active ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ApplyMagnification()
        {
            // With no image loaded there is nothing to scale.
            if (_viewModel.ImageSize.Width <= 0 || _viewModel.ImageSize.Height <= 0)
            {
                return;
            }

            var container = new Windows.Foundation.Size(Viewport.ActualWidth, Viewport.ActualHeight);
            var magnification = ImageViewerViewModel.Magnification(_viewModel.ImageSize, container, _viewModel.IsFillMode, _viewModel.ManualZoom, _viewModel.Zoom);
            // Guards against a zero or unusable result reaching ZoomTo.
            if (double.IsNaN(magnification) || double.IsInfinity(magnification) || magnification <= 0)
            {
                return;
            }

            // Near-equal factors are skipped, so a fit of 0.5 while the viewport is at 0.5004
            // issues no zoom; this avoids repeated ZoomTo calls on small resizes.
            if (Math.Abs(Viewport.ZoomFactor - magnification) <= 0.001)
            {
                return;
            }

            // A null center point, no animation and ignored snap points make the zoom land on the
            // computed factor in one step.
            Viewport.ZoomTo(
                (float)magnification,
                null,
                new ScrollingZoomOptions(
                    ScrollingAnimationMode.Disabled,
                    ScrollingSnapPointsMode.Ignore));
        }

        // Straight corners (radius 0) in fullscreen, the rounded panel radius otherwise.
        private void ApplyCornerRadius()
        {
            Root.CornerRadius = _viewModel.IsFullscreen ? new CornerRadius(0) : new CornerRadius(PanelCornerRadius);
        }

        private void OnFitFill()
        {
            _viewModel.ToggleFitFill();
            ApplyMagnification();
        }

        private void OnZoomIn()
        {
            _viewModel.ZoomIn();
            ApplyMagnification();
        }

        private void OnZoomOut()
        {
            _viewModel.ZoomOut();
            ApplyMagnification();
        }

        private void ToggleFullscreen()
        {
            SetFullscreen(!_viewModel.IsFullscreen);
        }

        private void SetFullscreen(bool fullscreen)
        {
            if (_viewModel.IsFullscreen == fullscreen)
            {
                return;
            }

            // Zoom is reset to fit before the flag flips so the image fits the new container;
            // setting the flag fires the corner-radius handler before FullscreenChanged reaches
            // the host.
            _viewModel.ResetZoomState();
            _viewModel.IsFullscreen = fullscreen;
            FullscreenChanged?.Invoke(fullscreen);
            // The host's layout change may not have run yet, so the size handler reapplies the
            // scale when the viewport is resized.
            ApplyMagnification();
        }

        private void OnViewportSizeChanged(object sender, SizeChangedEventArgs e)
        {
            ApplyMagnification();
        }

        private void OnViewportViewChanged(ScrollView sender, object args)
        {
            // Reporting the live zoom factor lets ZoomIn and ZoomOut step from the scale actually
            // shown and lets DisplayScale show it in fit or fill mode.
            _viewModel.CurrentMagnification = sender.ZoomFactor;
        }

        // A left-drag pans the image under the cursor.
        // Pointer capture keeps the drag tracking even when the cursor leaves the viewport.
        private void OnViewportPointerPressed(object sender, PointerRoutedEventArgs e)
        {
            var point = e.GetCurrentPoint(Viewport);
            if (!point.Properties.IsLeftButtonPressed)
            {
                return;
            }

            _dragOrigin = point.Position;
            _dragStartHorizontalOffset = Viewport.HorizontalOffset;
            _dragStartVerticalOffset = Viewport.VerticalOffset;
            // The move cursor is shown only while a drag is in progress.
            ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeAll);
            Viewport.CapturePointer(e.Pointer);
        }

        private void OnViewportPointerMoved(object sender, PointerRoutedEventArgs e)
        {
            if (!_dragOrigin.HasValue)
            {
                return;
            }

            var origin = _dragOrigin.Value;
            var position = e.GetCurrentPoint(Viewport).Position;
            // The target offset is the start offset minus the pointer movement: from offset 100,
            // moving the pointer 30 right scrolls to 70, so the image follows the cursor.
            Viewport.ScrollTo(
                _dragStartHorizontalOffset - (position.X - origin.X),
                _dragStartVerticalOffset - (position.Y - origin.Y),
                new ScrollingScrollOptions(ScrollingAnimationMode.Disabled, ScrollingSnapPointsMode.Ignore));
        }

        private void OnViewportPointerReleased(object sender, PointerRoutedEventArgs e)
        {
            if (!_dragOrigin.HasValue)
            {
                return;
            }

            // Clearing the origin stops later pointer moves from panning.
            _dragOrigin = null;
            ProtectedCursor = null;
            Viewport.ReleasePointerCapture(e.Pointer);
        }
    }
}

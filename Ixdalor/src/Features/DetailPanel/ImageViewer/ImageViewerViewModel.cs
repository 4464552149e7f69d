/*
 * Holds the zoom state and computes the scale ImageViewerView applies to its ScrollView. Fit and
 * fill scale the image by the smaller or larger container-to-image ratio, while zoom in and out
 * switch to manual zoom, stepping by 1.1 from the live magnification within 0.01 to 4.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;

namespace Ixdalor.Features.DetailPanel.ImageViewer
{
    // Owns zoom state for ImageViewerView.
    // The footer binds to it; keyboard shortcuts call the same public methods.
    internal sealed partial class ImageViewerViewModel : ObservableObject
    {
        public const double ZoomStepFactor = 1.1;
        public const double MinZoom = 0.01;
        public const double MaxZoom = 4.0;
        public const double DefaultZoom = 1.0;

        [ObservableProperty] private Windows.Foundation.Size imageSize;
        [ObservableProperty] private bool isFillMode;
        [ObservableProperty, NotifyPropertyChangedFor(nameof(DisplayScale))] private bool manualZoom;
        [ObservableProperty, NotifyPropertyChangedFor(nameof(DisplayScale))] private double zoom;
        // True while the viewer covers the whole canvas from inside the detail panel.
        [ObservableProperty] private bool isFullscreen;
        // Live image magnification reported by the hosted ScrollView.
        [ObservableProperty, NotifyPropertyChangedFor(nameof(DisplayScale))] private double currentMagnification;

        public ImageViewerViewModel()
        {
            zoom = DefaultZoom;
            currentMagnification = DefaultZoom;
        }

        /// <summary>
        /// In manual mode the requested zoom is shown; otherwise the factor reported back by the
        /// ScrollView is shown.
        /// </summary>
        public double DisplayScale => ManualZoom ? Zoom : CurrentMagnification;

        public void ZoomIn()
        {
            // Stepping starts from the live magnification, not Zoom, so a first zoom-in from a 0.5
            // fit gives 0.55.
            var current = CurrentMagnification;
            var next = Math.Min(current * ZoomStepFactor, MaxZoom);
            // At the cap the next value equals the current one, so nothing changes and manual mode
            // is not entered.
            if (next <= current)
            {
                return;
            }

            ManualZoom = true;
            Zoom = next;
        }

        public void ZoomOut()
        {
            var current = CurrentMagnification;
            var next = Math.Max(current / ZoomStepFactor, MinZoom);
            if (next >= current)
            {
                return;
            }

            ManualZoom = true;
            Zoom = next;
        }

        public void ToggleFitFill()
        {
            IsFillMode = !IsFillMode;
            // Resetting Zoom to 1 makes the result the pure fit or fill scale.
            Zoom = DefaultZoom;
            ManualZoom = false;
        }

        public void ResetZoomState()
        {
            IsFillMode = false;
            Zoom = DefaultZoom;
            ManualZoom = false;
        }

        public static double Magnification(Windows.Foundation.Size image, Windows.Foundation.Size container, bool isFillMode, bool manualZoom, double zoom)
        {
            if (manualZoom)
            {
                return zoom;
            }

            if (image.Width <= 0 || image.Height <= 0 || container.Width <= 0 || container.Height <= 0)
            {
                // Unknown sizes fall back to a scale of 1.0.
                return DefaultZoom;
            }

            // For a 2000 x 1000 image in a 1000 x 800 container, fit = min(0.5, 0.8) = 0.5 and
            // fill = max(0.5, 0.8) = 0.8.
            var fitScale = Math.Min(container.Width / image.Width, container.Height / image.Height);
            var fillScale = Math.Max(container.Width / image.Width, container.Height / image.Height);
            var baseScale = isFillMode ? fillScale : fitScale;
            return baseScale * zoom;
        }
    }
}

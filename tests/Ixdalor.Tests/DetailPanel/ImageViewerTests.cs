using Ixdalor.Features.DetailPanel.ImageViewer;
using Windows.Foundation;

namespace Ixdalor.Tests.DetailPanel;

/// <summary>The image viewer's footer as ImageViewerView runs it: a step on the view model, then the magnification it applies.</summary>
public class ImageViewerTests
{
    private static double Applied(ImageViewerViewModel viewer) =>
        ImageViewerViewModel.Magnification(new Size(2000, 1000), new Size(800, 800), viewer.IsFillMode, viewer.ManualZoom, viewer.Zoom);

    [Fact]
    public void Fit_and_fill_scale_the_image_to_the_viewport_and_zoom_steps_from_the_live_scale_within_its_bounds()
    {
        var viewer = new ImageViewerViewModel();
        Assert.Equal(0.4, Applied(viewer));
        viewer.ToggleFitFill();
        Assert.Equal(0.8, Applied(viewer));

        viewer.CurrentMagnification = 0.8;
        viewer.ZoomIn();
        Assert.Equal(0.88, Applied(viewer), 9);
        Assert.Equal(0.88, viewer.DisplayScale, 9);
        viewer.CurrentMagnification = 3.9;
        viewer.ZoomIn();
        Assert.Equal(ImageViewerViewModel.MaxZoom, Applied(viewer));
        viewer.CurrentMagnification = 0.0105;
        viewer.ZoomOut();
        Assert.Equal(ImageViewerViewModel.MinZoom, Applied(viewer));

        // At a bound a step changes nothing and leaves fit in place.
        viewer.ToggleFitFill();
        viewer.CurrentMagnification = ImageViewerViewModel.MinZoom;
        viewer.ZoomOut();
        Assert.False(viewer.ManualZoom);
        Assert.Equal(0.4, Applied(viewer));
    }
}

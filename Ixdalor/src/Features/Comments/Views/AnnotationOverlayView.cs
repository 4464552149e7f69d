using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments.Views;

/// <summary>
/// Shows a saved comment's annotations over the media: a canvas of the media's pixel size, scaled
/// with the media it lies on. It takes no input.
/// </summary>
public sealed class AnnotationOverlayView : Grid
{
    private readonly Canvas _canvas = new();

    public AnnotationOverlayView()
    {
        IsHitTestVisible = false;
        Children.Add(new Viewbox { Stretch = Stretch.Uniform, Child = _canvas });
    }

    /// <summary>Draws <paramref name="envelope"/>'s shapes; null clears the overlay.</summary>
    public void Show(AnnotationEnvelope? envelope, PixelSize media)
    {
        _canvas.Children.Clear();
        _canvas.Width = Math.Max(1, media.Width);
        _canvas.Height = Math.Max(1, media.Height);
        foreach (var shape in envelope?.Shapes ?? [])
        {
            foreach (var element in AnnotationShapeRenderer.Render(shape, media))
            {
                _canvas.Children.Add(element);
            }
        }
    }
}

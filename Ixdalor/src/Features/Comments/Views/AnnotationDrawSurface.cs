using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments.Views;

/// <summary>
/// Lets the user draw an annotation draft over the media. Visible only while a draft is attached;
/// pointer strokes become the draft's strokes in media fractions, and the draft's shapes and the
/// stroke in progress are drawn back.
/// </summary>
public sealed class AnnotationDrawSurface : Grid
{
    private readonly Canvas _canvas = new() { Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent) };
    private AnnotationDraft? _draft;
    private PixelSize _media;
    private bool _drawing;

    public AnnotationDrawSurface()
    {
        Visibility = Visibility.Collapsed;
        Children.Add(new Viewbox { Stretch = Stretch.Uniform, Child = _canvas });
        _canvas.PointerPressed += OnPointerPressed;
        _canvas.PointerMoved += OnPointerMoved;
        _canvas.PointerReleased += OnPointerReleased;
        _canvas.PointerCaptureLost += (_, _) => _drawing = false;
    }

    public void Attach(AnnotationDraft? draft, PixelSize media)
    {
        if (_draft is not null) _draft.PropertyChanged -= OnDraftChanged;
        _draft = draft;
        _media = media;
        _drawing = false;
        if (draft is not null) draft.PropertyChanged += OnDraftChanged;
        _canvas.Width = Math.Max(1, media.Width);
        _canvas.Height = Math.Max(1, media.Height);
        Visibility = draft is null ? Visibility.Collapsed : Visibility.Visible;
        Redraw();
    }

    private void OnDraftChanged(object? sender, PropertyChangedEventArgs e) => Redraw();

    private void Redraw()
    {
        _canvas.Children.Clear();
        if (_draft is not { } draft) return;
        var shapes = draft.StrokeInProgress is { } live ? draft.Shapes.Append(live) : draft.Shapes;
        foreach (var shape in shapes)
        {
            foreach (var element in AnnotationShapeRenderer.Render(shape, _media))
            {
                _canvas.Children.Add(element);
            }
        }
    }

    // The pointer's place as fractions of the media, kept inside it.
    private AnnotationPointValue PointOf(PointerRoutedEventArgs e)
    {
        var p = e.GetCurrentPoint(_canvas).Position;
        return new(Math.Clamp(p.X / _canvas.Width, 0, 1), Math.Clamp(p.Y / _canvas.Height, 0, 1));
    }

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (_draft is null) return;
        _drawing = _canvas.CapturePointer(e.Pointer);
        _draft.BeginStroke(PointOf(e));
        e.Handled = true;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (!_drawing || _draft is null) return;
        _draft.ContinueStroke(PointOf(e));
        e.Handled = true;
    }

    private void OnPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (!_drawing || _draft is null) return;
        _drawing = false;
        _canvas.ReleasePointerCapture(e.Pointer);
        _draft.EndStroke(PointOf(e));
        e.Handled = true;
    }
}

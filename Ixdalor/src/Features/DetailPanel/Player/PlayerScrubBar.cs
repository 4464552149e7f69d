using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// The scrub bar: a track filled to <see cref="Progress"/>; pressing and dragging scrubs, in
/// fractions of the duration. It can also show the composing comment's marker, whose start and
/// end edges drag on their own.
/// </summary>
public sealed class PlayerScrubBar : Grid
{
    /// <summary>Which edge of the composing marker is dragged.</summary>
    public enum MarkerEdge { Start, End }

    private const double HandleWidth = 6;

    private readonly Border _fill;
    private readonly Border _marker;
    private readonly Border _startHandle;
    private readonly Border _endHandle;
    private MarkerEdge? _draggingEdge;
    private bool _scrubbing;
    private double _progress;
    private (double Start, double? End)? _markerSpan;

    public PlayerScrubBar()
    {
        Height = 20;
        Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
        Children.Add(new Border { Height = 4, CornerRadius = new CornerRadius(2), VerticalAlignment = VerticalAlignment.Center, Background = Brush("IxdalorBlueGray700Brush") });
        _fill = new Border { Height = 4, CornerRadius = new CornerRadius(2), HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Background = Brush("IxdalorBlue500Brush") };
        _marker = new Border { Height = 8, HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center, Opacity = 0.5, Background = Brush("IxdalorYellow400Brush"), IsHitTestVisible = false, Visibility = Visibility.Collapsed };
        _startHandle = Handle(MarkerEdge.Start);
        _endHandle = Handle(MarkerEdge.End);
        Children.Add(_fill);
        Children.Add(_marker);
        Children.Add(_startHandle);
        Children.Add(_endHandle);

        PointerPressed += OnPointerPressed;
        PointerMoved += OnPointerMoved;
        PointerReleased += OnPointerReleased;
        PointerCaptureLost += (_, _) => { _scrubbing = false; _draggingEdge = null; };
        SizeChanged += (_, _) => Layout();
    }

    public event Action? ScrubStarted;
    public event Action<double>? ScrubDelta;
    public event Action<double>? ScrubEnded;

    /// <summary>A marker edge was dragged to the given fraction of the duration.</summary>
    public event Action<MarkerEdge, double>? MarkerEdgeDragged;

    /// <summary>The played fraction, 0..1. Ignored while the user scrubs.</summary>
    public double Progress
    {
        get => _progress;
        set
        {
            if (_scrubbing) return;
            _progress = Math.Clamp(value, 0, 1);
            Layout();
        }
    }

    /// <summary>Shows the composing marker from <paramref name="start"/> to <paramref name="end"/>
    /// (fractions); a null end is a point, a null start hides it.</summary>
    public void SetMarker(double? start, double? end)
    {
        _markerSpan = start is { } s ? (Math.Clamp(s, 0, 1), end is { } e ? Math.Clamp(e, 0, 1) : null) : null;
        Layout();
    }

    private Border Handle(MarkerEdge edge)
    {
        var handle = new Border
        {
            Width = HandleWidth, Height = 14, CornerRadius = new CornerRadius(2),
            HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center,
            Background = Brush("IxdalorYellow400Brush"), Visibility = Visibility.Collapsed,
        };
        handle.PointerPressed += (_, e) =>
        {
            _draggingEdge = edge;
            CapturePointer(e.Pointer);
            e.Handled = true;
        };
        return handle;
    }

    private void Layout()
    {
        var width = ActualWidth;
        _fill.Width = width * _progress;
        if (_markerSpan is not { } span)
        {
            _marker.Visibility = _startHandle.Visibility = _endHandle.Visibility = Visibility.Collapsed;
            return;
        }

        var end = span.End ?? span.Start;
        var (from, to) = (Math.Min(span.Start, end), Math.Max(span.Start, end));
        _marker.Margin = new Thickness(width * from, 0, 0, 0);
        _marker.Width = Math.Max(2, width * (to - from));
        _startHandle.Margin = new Thickness(width * span.Start - HandleWidth / 2, 0, 0, 0);
        _endHandle.Margin = new Thickness(width * end - HandleWidth / 2, 0, 0, 0);
        _marker.Visibility = _startHandle.Visibility = Visibility.Visible;
        _endHandle.Visibility = span.End is null ? Visibility.Collapsed : Visibility.Visible;
    }

    private double FractionOf(PointerRoutedEventArgs e) =>
        ActualWidth <= 0 ? 0 : Math.Clamp(e.GetCurrentPoint(this).Position.X / ActualWidth, 0, 1);

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (e.Handled || !CapturePointer(e.Pointer)) return;
        _scrubbing = true;
        _progress = FractionOf(e);
        Layout();
        ScrubStarted?.Invoke();
        ScrubDelta?.Invoke(_progress);
        e.Handled = true;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (_draggingEdge is { } edge)
        {
            MarkerEdgeDragged?.Invoke(edge, FractionOf(e));
        }
        else if (_scrubbing)
        {
            _progress = FractionOf(e);
            Layout();
            ScrubDelta?.Invoke(_progress);
        }
        else
        {
            return;
        }

        e.Handled = true;
    }

    private void OnPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (_draggingEdge is { } edge)
        {
            _draggingEdge = null;
            MarkerEdgeDragged?.Invoke(edge, FractionOf(e));
        }
        else if (_scrubbing)
        {
            _scrubbing = false;
            _progress = FractionOf(e);
            Layout();
            ScrubEnded?.Invoke(_progress);
        }
        else
        {
            return;
        }

        ReleasePointerCapture(e.Pointer);
        e.Handled = true;
    }

    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
}

using System;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using Path = Microsoft.UI.Xaml.Shapes.Path;

namespace Ixdalor.Features.UploadPage;

/// <summary>
/// The circular progress: a 136 px track ring, a stroked arc for the fraction done, and
/// the percentage in the middle. The percentage uses tabular numerals so the running
/// figure does not shift width as it changes.
/// </summary>
public sealed class UploadProgressRing : UserControl
{
    private const double Diameter = 136;
    private const double Stroke = 8;
    /// <summary>
    /// Floor for the drawn arc: even a zero fraction draws as this sliver, never nothing.
    /// </summary>
    private const double MinimumVisibleFraction = 0.003;

    /// <summary>0…1. Drives the arc; AnimateTo moves it smoothly.</summary>
    public static readonly DependencyProperty FractionProperty =
        DependencyProperty.Register(
            nameof(Fraction), typeof(double), typeof(UploadProgressRing),
            new PropertyMetadata(0d, (sender, _) => ((UploadProgressRing)sender).RedrawFill()));

    public double Fraction
    {
        get => (double)GetValue(FractionProperty);
        set => SetValue(FractionProperty, value);
    }

    /// <summary>The brush of the progress arc.</summary>
    public Brush FillBrush
    {
        get => _fill.Stroke;
        set => _fill.Stroke = value;
    }

    private readonly Path _fill;
    private readonly TextBlock _percent;
    private readonly DoubleAnimation _animation;
    private readonly Storyboard _storyboard;

    /// <summary>
    /// The fraction the ring is moving to, so asking for the same value again does not
    /// restart the animation.
    /// </summary>
    private double _target;

    public UploadProgressRing()
    {
        var resources = Application.Current.Resources;

        var track = new Ellipse
        {
            Width = Diameter,
            Height = Diameter,
            Stroke = (Brush)resources["IxdalorBlueGray500Brush"],
            StrokeThickness = Stroke,
        };

        _fill = new Path
        {
            Width = Diameter,
            Height = Diameter,
            Stroke = (Brush)resources["IxdalorBlue300Brush"],
            StrokeThickness = Stroke,
            StrokeStartLineCap = PenLineCap.Round,
            StrokeEndLineCap = PenLineCap.Round,
        };

        _percent = new TextBlock
        {
            FontSize = 24,
            LineHeight = 28,
            FontWeight = FontWeights.SemiBold,
            Foreground = (Brush)resources["IxdalorNeutral0Brush"],
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Text = "0%",
        };
        Typography.SetNumeralAlignment(_percent, FontNumeralAlignment.Tabular);

        Content = new Grid
        {
            Width = Diameter,
            Height = Diameter,
            HorizontalAlignment = HorizontalAlignment.Center,
            Children = { track, _fill, _percent },
        };

        // The two shapes are presentation: the screen reader gets the one number.
        AutomationProperties.SetAccessibilityView(track, AccessibilityView.Raw);
        AutomationProperties.SetAccessibilityView(_fill, AccessibilityView.Raw);

        // Fraction is a plain dependency property drawn by rebuilding geometry, so the animation
        // must opt in as dependent to run at all.
        _animation = new DoubleAnimation
        {
            Duration = new Duration(TimeSpan.FromSeconds(0.2)),
            EnableDependentAnimation = true,
        };
        Storyboard.SetTarget(_animation, this);
        // Targets by property name, so renaming Fraction only works through nameof.
        Storyboard.SetTargetProperty(_animation, nameof(Fraction));
        _storyboard = new Storyboard();
        _storyboard.Children.Add(_animation);

        // Draws the initial arc, since the property callback does not fire for the default value.
        RedrawFill();
    }

    /// <summary>
    /// Animates the arc to `fraction`. The percentage shows the new target at once,
    /// rounded down to a whole percent, and becomes the control's accessible name.
    /// </summary>
    public void AnimateTo(double fraction)
    {
        double target = Math.Clamp(fraction, 0, 1);
        // Exact comparison is deliberate: clamping makes repeated out-of-range requests equal, so
        // they skip the restart too.
        if (target == _target)
        {
            return;
        }

        _target = target;
        // Round only at display. The animation still runs to the exact target, which on a
        // many-megabyte file is closer than one percent away for a long while.
        _percent.Text = $"{(int)Math.Floor((target * 100) + 1e-9)}%";
        AutomationProperties.SetName(this, _percent.Text);

        // Start from wherever the arc is *now*, which mid-animation is not where the last
        // one ended. From must be explicit: with only To set, the second take restarts
        // from the stale previous target and the first one's progress snaps back.
        double current = Fraction;
        // Stopping first lets the new From and To take effect on a clean run instead of the one in
        // flight.
        _storyboard.Stop();
        _animation.From = current;
        _animation.To = target;
        _storyboard.Begin();
    }

    private void RedrawFill()
    {
        // The lower clamp turns zero into the visible sliver; the upper one keeps a stray value
        // above 1 from wrapping past the start.
        double fraction = Math.Clamp(Fraction, MinimumVisibleFraction, 1);
        // Half the stroke is taken off so the stroked arc stays inside the 136 px box instead of
        // being clipped at the edge.
        double radius = (Diameter - Stroke) / 2;
        var center = new Windows.Foundation.Point(Diameter / 2, Diameter / 2);

        var start = new Windows.Foundation.Point(center.X, center.Y - radius);

        // A 100% arc has coincident start and end points, where a single ArcSegment is
        // undefined, so the full circle is drawn as two half arcs.
        if (fraction >= 0.9995)
        {
            _fill.Data = CircleFigure(start, new[] { (new Windows.Foundation.Point(center.X, center.Y + radius), false), (start, false) }, radius);
            return;
        }

        // Angles run clockwise from twelve o'clock: 0.25 gives 90°, an end point of (center.X +
        // radius, center.Y).
        double angle = fraction * 2 * Math.PI;
        var end = new Windows.Foundation.Point(
            center.X + (radius * Math.Sin(angle)),
            center.Y - (radius * Math.Cos(angle)));

        // Past half a turn the shorter of the two possible arcs is the wrong one, so the large-arc
        // flag switches on.
        _fill.Data = CircleFigure(start, new[] { (end, fraction > 0.5) }, radius);
    }

    private static PathGeometry CircleFigure(
        Windows.Foundation.Point start,
        (Windows.Foundation.Point End, bool Large)[] arcs,
        double radius)
    {
        var figure = new PathFigure { StartPoint = start, IsClosed = false, IsFilled = false };
        foreach ((Windows.Foundation.Point end, bool large) in arcs)
        {
            figure.Segments.Add(new ArcSegment
            {
                Point = end,
                Size = new Windows.Foundation.Size(radius, radius),
                SweepDirection = SweepDirection.Clockwise,
                IsLargeArc = large,
            });
        }

        var geometry = new PathGeometry();
        geometry.Figures.Add(figure);
        return geometry;
    }
}

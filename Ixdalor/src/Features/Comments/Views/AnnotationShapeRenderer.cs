using System.Globalization;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Ixdalor.Features.Comments.Core;
using Windows.Foundation;

namespace Ixdalor.Features.Comments.Views;

/// <summary>
/// Draws annotation shapes as XAML shapes on a canvas of the media's pixel size. Shape points are
/// fractions of the media (0..1); the stroke width is a fraction of the media's width.
/// </summary>
public static class AnnotationShapeRenderer
{
    /// <summary>The colour of a <c>#rrggbb</c> string; anything else is opaque black.</summary>
    public static Windows.UI.Color Color(string cssHex)
    {
        var hex = cssHex.TrimStart('#');
        return hex.Length == 6 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var rgb)
            ? Windows.UI.Color.FromArgb(0xFF, (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb)
            : Windows.UI.Color.FromArgb(0xFF, 0, 0, 0);
    }

    /// <summary>The shapes that draw one annotation shape: one, or for an arrow its line and head.</summary>
    public static IEnumerable<Shape> Render(AnnotationShapeValue shape, PixelSize media)
    {
        var stroke = new SolidColorBrush(Color(shape.Color));
        var thickness = Math.Max(1, shape.StrokeWidth * media.Width);
        Point At(AnnotationPointValue p) => new(p.X * media.Width, p.Y * media.Height);
        T Styled<T>(T s) where T : Shape
        {
            s.Stroke = stroke;
            s.StrokeThickness = thickness;
            s.StrokeLineJoin = PenLineJoin.Round;
            s.StrokeStartLineCap = PenLineCap.Round;
            s.StrokeEndLineCap = PenLineCap.Round;
            return s;
        }

        switch (shape.Geometry)
        {
            case AnnotationGeometryValue.Path path:
                var line = Styled(new Polyline());
                foreach (var point in path.Points)
                {
                    line.Points.Add(At(point));
                }
                yield return line;
                break;
            case AnnotationGeometryValue.Segment segment:
                var (start, end) = (At(segment.Start), At(segment.End));
                yield return Styled(new Line { X1 = start.X, Y1 = start.Y, X2 = end.X, Y2 = end.Y });
                if (shape.Tool == AnnotationToolKind.Arrow)
                {
                    yield return Styled(ArrowHead(start, end, thickness * 4));
                }
                break;
            case AnnotationGeometryValue.Box box:
                Shape frame = shape.Tool == AnnotationToolKind.Ellipse ? new Ellipse() : new Rectangle();
                frame.Width = box.Width * media.Width;
                frame.Height = box.Height * media.Height;
                Microsoft.UI.Xaml.Controls.Canvas.SetLeft(frame, box.X * media.Width);
                Microsoft.UI.Xaml.Controls.Canvas.SetTop(frame, box.Y * media.Height);
                yield return Styled(frame);
                break;
        }
    }

    // Two barbs at the end, 30 degrees either side of the line.
    private static Polyline ArrowHead(Point start, Point end, double length)
    {
        var angle = Math.Atan2(end.Y - start.Y, end.X - start.X);
        Point Barb(double turn) => new(end.X - length * Math.Cos(angle + turn), end.Y - length * Math.Sin(angle + turn));
        var head = new Polyline();
        head.Points.Add(Barb(Math.PI / 6));
        head.Points.Add(end);
        head.Points.Add(Barb(-Math.PI / 6));
        return head;
    }
}

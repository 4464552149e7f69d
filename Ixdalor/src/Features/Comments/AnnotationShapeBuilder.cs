using System.Collections.Generic;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments;

/// <summary>
/// Builds one annotation shape from a pointer stroke. Freehand keeps every point as a path; Line and
/// Arrow span a segment from the first point to the latest; Rect and Ellipse span the box between
/// them. Points are in the media's normalised coordinates.
/// </summary>
public sealed class AnnotationShapeBuilder
{
    private readonly AnnotationToolKind _tool;
    private readonly string _color;
    private readonly double _strokeWidth;
    private readonly AnnotationPointValue _start;
    private readonly List<AnnotationPointValue> _points;

    public AnnotationShapeBuilder(AnnotationToolKind tool, string color, double strokeWidth, AnnotationPointValue start)
    {
        _tool = tool;
        _color = color;
        _strokeWidth = strokeWidth;
        _start = start;
        _points = [start];
    }

    /// <summary>The shape as drawn so far.</summary>
    public AnnotationShapeValue Shape => new(_tool, _color, _strokeWidth, Geometry());

    public void Extend(AnnotationPointValue point)
    {
        // A repeated point adds nothing to the stroke.
        if (_points[^1] != point)
        {
            _points.Add(point);
        }
    }

    /// <summary>The finished shape, or null when the stroke never moved (or, but for Freehand, ended
    /// where it started).</summary>
    public AnnotationShapeValue? Finished() =>
        _points.Count < 2 || (_tool != AnnotationToolKind.Freehand && _points[^1] == _start) ? null : Shape;

    private AnnotationGeometryValue Geometry()
    {
        var end = _points[^1];
        return _tool switch
        {
            AnnotationToolKind.Freehand => new AnnotationGeometryValue.Path(_points.ToArray()),
            AnnotationToolKind.Line or AnnotationToolKind.Arrow => new AnnotationGeometryValue.Segment(_start, end),
            _ => new AnnotationGeometryValue.Box(
                Math.Min(_start.X, end.X), Math.Min(_start.Y, end.Y),
                Math.Abs(end.X - _start.X), Math.Abs(end.Y - _start.Y)),
        };
    }
}

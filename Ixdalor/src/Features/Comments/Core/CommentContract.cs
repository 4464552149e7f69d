/*
 * Immutable value records describe a drawn annotation (its tool, color, stroke width and one
 * geometry) and a receipt of when a user saw a comment.
 */
using System;
using System.Runtime.Versioning;

namespace Ixdalor.Features.Comments.Core;

public sealed record AnnotationShapeValue(
    AnnotationToolKind Tool,
    string             Color,
    double             StrokeWidth,
    AnnotationGeometryValue Geometry);

public sealed record AnnotationPointValue(double X, double Y);

public abstract record AnnotationGeometryValue
{
    /// <summary>
    /// The private constructor lets only the nested Path, Segment and Box records call it as their
    /// base constructor.
    /// </summary>
    private AnnotationGeometryValue()
    {
    }

    public sealed record Path(EquatableArray<AnnotationPointValue> Points) : AnnotationGeometryValue;

    public sealed record Segment(AnnotationPointValue Start, AnnotationPointValue End) : AnnotationGeometryValue;

    public sealed record Box(double X, double Y, double Width, double Height) : AnnotationGeometryValue;
}

public sealed record CommentSeenReceipt(
    Guid           UserId,
    string         DisplayName,
    DateTimeOffset SeenAt);

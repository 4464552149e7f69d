using System;

namespace Ixdalor.Features.Comments.Core;

/// <summary>
/// Envelope wrapping a list of annotation shape strokes.
/// </summary>
public sealed record AnnotationEnvelope(
    Int32 Version,
    EquatableArray<AnnotationShapeValue> Shapes);

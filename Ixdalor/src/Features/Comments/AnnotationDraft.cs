using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments;

/// <summary>
/// Annotation state for one session view: the active tool and color, the stroke being
/// drawn and the committed shapes. <see cref="Envelope"/> packages the committed shapes.
/// </summary>
public sealed partial class AnnotationDraft : ObservableObject
{
    public const double DefaultStrokeWidth = 0.008;

    // First entry is the default color.
    public static readonly IReadOnlyList<string> Palette = ["#c70059", "#77a500", "#ef9f00"];

    private readonly List<AnnotationShapeValue> _shapes = [];
    private AnnotationShapeBuilder? _builder;

    public AnnotationDraft()
    {
        Tool = AnnotationToolKind.Rect;
        Color = Palette[0];
    }

    [ObservableProperty]
    private AnnotationToolKind _tool;

    [ObservableProperty]
    private string _color;

    public IReadOnlyList<AnnotationShapeValue> Shapes => _shapes;

    // Live preview of the stroke under the pointer, never committed.
    private AnnotationShapeValue? _strokeInProgress;
    public AnnotationShapeValue? StrokeInProgress
    {
        get => _strokeInProgress;
        private set => SetProperty(ref _strokeInProgress, value);
    }

    public bool HasShapes => _shapes.Count > 0;

    public void BeginStroke(AnnotationPointValue point)
    {
        _builder = new AnnotationShapeBuilder(Tool, Color, DefaultStrokeWidth, point);
        StrokeInProgress = _builder.Shape;
    }

    public void ContinueStroke(AnnotationPointValue point)
    {
        // Without a preceding BeginStroke the builder is null and pointer moves are ignored,
        // leaving StrokeInProgress null.
        _builder?.Extend(point);
        StrokeInProgress = _builder?.Shape;
    }

    public void EndStroke(AnnotationPointValue point)
    {
        _builder?.Extend(point);
        // Finished() may return null, in which case nothing is added, but the builder and preview
        // are still cleared below, so a rejected stroke simply disappears.
        if (_builder?.Finished() is { } shape)
        {
            _shapes.Add(shape);
            // Shapes returns the same list instance, so bindings only refresh on these explicit
            // notifications; the list itself raises no change events.
            OnPropertyChanged(nameof(HasShapes));
            OnPropertyChanged(nameof(Shapes));
        }
        _builder = null;
        StrokeInProgress = null;
    }

    public AnnotationEnvelope? Envelope() =>
        HasShapes ? new AnnotationEnvelope(1, (EquatableArray<AnnotationShapeValue>)_shapes.ToArray()) : null;
}

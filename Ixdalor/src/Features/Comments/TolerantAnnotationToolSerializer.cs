using System;
using StrawberryShake;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL;

namespace Ixdalor.Features.Comments;

/// <summary>
/// Parses <c>AnnotationTool</c> leniently: an unknown token (an additive backend/client
/// version skew delivering a tool the client doesn't know yet) answers with an invalid
/// marker instead of throwing. The strict generated parser throws a parse error on
/// unknown enum values, which — served through the transport's projection — would
/// tear down the whole comments web socket instead of rendering one unknown overlay.
/// Formatting stays strict: this type only ever parses server responses.
/// </summary>
internal sealed class TolerantAnnotationToolSerializer
    : ILeafValueParser<string, AnnotationTool>, IInputValueFormatter
{
    public string TypeName => "AnnotationTool";

    public AnnotationTool Parse(string serializedValue)
    {
        return serializedValue switch
        {
            "FREEHAND" => AnnotationTool.Freehand,
            "LINE" => AnnotationTool.Line,
            "ARROW" => AnnotationTool.Arrow,
            "RECT" => AnnotationTool.Rect,
            "ELLIPSE" => AnnotationTool.Ellipse,
            _ => (AnnotationTool)(-1)
        };
    }

    public object? Format(object? runtimeValue)
    {
        return runtimeValue is AnnotationTool value
            ? value switch
            {
                AnnotationTool.Freehand => "FREEHAND",
                AnnotationTool.Line => "LINE",
                AnnotationTool.Arrow => "ARROW",
                AnnotationTool.Rect => "RECT",
                AnnotationTool.Ellipse => "ELLIPSE",
                _ => throw new ArgumentOutOfRangeException(
                    nameof(runtimeValue),
                    value,
                    "cannot serialize unknown tool")
            }
            : null;
    }
}

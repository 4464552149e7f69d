using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Tests.Comments;

public class AnnotationDraftTests
{
    [Fact]
    public void A_dragged_rect_becomes_a_normalised_box_and_a_click_draws_nothing()
    {
        var draft = new AnnotationDraft();
        draft.BeginStroke(new(0.6, 0.5));
        draft.ContinueStroke(new(0.3, 0.4));
        Assert.NotNull(draft.StrokeInProgress);
        draft.EndStroke(new(0.2, 0.1));

        draft.BeginStroke(new(0.5, 0.5));
        draft.EndStroke(new(0.5, 0.5));

        var box = Assert.IsType<AnnotationGeometryValue.Box>(Assert.Single(draft.Shapes).Geometry);
        Assert.Equal(0.2, box.X, 9);
        Assert.Equal(0.1, box.Y, 9);
        Assert.Equal(0.4, box.Width, 9);
        Assert.Equal(0.4, box.Height, 9);
        Assert.Null(draft.StrokeInProgress);
    }

    [Fact]
    public void Freehand_keeps_every_point_and_equal_envelopes_compare_equal()
    {
        var draft = new AnnotationDraft { Tool = AnnotationToolKind.Freehand };
        draft.BeginStroke(new(0.1, 0.1));
        draft.ContinueStroke(new(0.2, 0.3));
        draft.EndStroke(new(0.4, 0.3));

        var envelope = draft.Envelope();
        var path = Assert.IsType<AnnotationGeometryValue.Path>(Assert.Single(envelope!.Shapes).Geometry);
        Assert.Equal([new(0.1, 0.1), new(0.2, 0.3), new(0.4, 0.3)], path.Points);
        Assert.Equal(envelope, draft.Envelope());
        Assert.Null(new AnnotationDraft().Envelope());
    }
}

using Ixdalor.Features.Comments;

namespace Ixdalor.Tests.Comments;

public class CommentComposerTests
{
    [Fact]
    public void The_draw_button_keeps_playback_running_and_a_text_compose_still_pauses_it()
    {
        var service = new CommentsService(new FakeCommentsApi(), () => null);
        var pauses = 0;
        var composer = service.MakeComposerViewModel(service.MakeSession(), () => false, () => null!, () => pauses++);

        // The draw button opens the drawing, then focuses the composer's editor.
        composer.EnterDrawMode();
        composer.ComposerActivated();
        Assert.True(composer.IsDrawingAnnotation);
        Assert.Equal(0, pauses);

        composer.ExitDrawModeDiscarding();
        composer.ComposerActivated();
        Assert.Equal(1, pauses);
    }
}

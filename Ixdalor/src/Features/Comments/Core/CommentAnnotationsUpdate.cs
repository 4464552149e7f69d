namespace Ixdalor.Features.Comments.Core;

/// <summary>What an edit does to a comment's annotations: keep them, clear them, or replace them
/// with a new envelope.</summary>
public abstract record CommentAnnotationsUpdate
{
    /// <summary>
    /// The private constructor keeps Keep, Clear and Replace the only kinds of update.
    /// </summary>
    private CommentAnnotationsUpdate() { }

    public sealed record Keep : CommentAnnotationsUpdate;
    public sealed record Clear : CommentAnnotationsUpdate;
    public sealed record Replace(AnnotationEnvelope Envelope) : CommentAnnotationsUpdate;
}

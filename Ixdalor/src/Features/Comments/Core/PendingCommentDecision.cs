namespace Ixdalor.Features.Comments.Core;

/// <summary>One of a pending comment's three outcomes.</summary>
public abstract record PendingCommentStep
{
    /// <summary>
    /// The private constructor keeps the three nested records the only outcomes, so a switch over
    /// them needs no other case.
    /// </summary>
    private PendingCommentStep() { }

    public sealed record CreateNow : PendingCommentStep;
    public sealed record PollAgain : PendingCommentStep;
    public sealed record GiveUp(string Reason) : PendingCommentStep;
}

/// <summary>
/// What to do with a pending comment, given what its file's hash did and how
/// many times the call to make it has failed on the way there. Kept apart
/// from the work itself, so every route through the lifecycle is answerable
/// in plain view rather than by running the app.
/// </summary>
public static class PendingCommentDecision
{
    // A transport failure repeats a fixed number of times before giving up
    // rather than forever.
    private const int MaxTransportAttempts = 3;

    public static PendingCommentStep Step(
        CommentsLifecycle.Observation observation,
        int consecutiveTransportFailures) =>
        observation switch
        {
            CommentsLifecycle.Observation.Reported { Status: FileHashStatus.Hashed } =>
                new PendingCommentStep.CreateNow(),
            CommentsLifecycle.Observation.Reported { Status: FileHashStatus.Failed } =>
                new PendingCommentStep.GiveUp("Couldn't prepare this file for commenting."),
            CommentsLifecycle.Observation.Reported =>
                new PendingCommentStep.PollAgain(),
            CommentsLifecycle.Observation.NotReported =>
                new PendingCommentStep.CreateNow(),
            _ when consecutiveTransportFailures + 1 >= MaxTransportAttempts =>
                new PendingCommentStep.GiveUp("Couldn't send the comment. Try again."),
            _ => new PendingCommentStep.PollAgain(),
        };
}

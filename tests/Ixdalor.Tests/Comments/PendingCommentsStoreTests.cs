using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Comments;

public class PendingCommentsStoreTests
{
    private static readonly string FileSri = $"srn:agent:{Guid.NewGuid()}:path:/clips/a.mov";

    [NativePlayerFact]
    public async Task A_post_waits_for_the_hash_fails_with_a_typed_message_and_is_created_on_retry()
    {
        var hash = new TaskCompletionSource<FileHashStatus?>();
        var api = new FakeCommentsApi { RequestFileHash = _ => hash.Task };
        var store = new PendingCommentsStore(api);

        store.Enqueue(FileSri, [], [new CommentBlock.Text("hi", null, CommentTextStyle.Plain)], 1000, null,
            new AnnotationEnvelope(1, []));
        var pending = Assert.Single(store.Pending(FileSri));
        Assert.IsType<PendingCommentStatus.Sending>(pending.Status);

        // The hash settles; the create fails with the service's typed code.
        api.CreateComment = () => throw new CommentsApiException("AGENT_OFFLINE", "offline", null);
        hash.SetResult(FileHashStatus.Hashed);
        await Eventually.True(() => store.Pending(FileSri).FirstOrDefault()?.Status is PendingCommentStatus.Failed);
        Assert.Equal(new PendingCommentStatus.Failed("This file's computer went offline."), Assert.Single(store.Pending(FileSri)).Status);

        // Retry: sending again, and this time the comment is created and leaves the store.
        api.CreateComment = () => Task.FromResult(FakeCommentsApi.CommentBy(Guid.NewGuid()));
        store.Retry(pending.Id, FileSri);
        await Eventually.True(() => store.Pending(FileSri).Count == 0);
        Assert.Equal(2, api.CreateCalls);
    }
}

using Ixdalor.Core.Models;
using Ixdalor.Features.Comments;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Comments;

public class CommentsSessionTests
{
    [NativePlayerFact]
    public async Task Rendered_comments_stop_counting_as_unread_and_are_marked_seen_in_one_batch()
    {
        var me = Guid.NewGuid();
        var other = Guid.NewGuid();
        var agent = Guid.NewGuid();
        var sri = $"srn:agent:{agent}:path:/clips/a.mov";
        var mine = FakeCommentsApi.CommentBy(me);
        var theirs = FakeCommentsApi.CommentBy(other);
        var reply = FakeCommentsApi.CommentBy(other);
        var api = new FakeCommentsApi
        {
            Snapshot = new EntryCommentsSnapshot(sri, FileHashStatus.Hashed,
            [
                new CommentThread(mine, CommentCurrencyStatus.Current, [reply]),
                new CommentThread(theirs, CommentCurrencyStatus.Current, []),
            ]),
        };
        var session = new CommentsSession(api, () => me);

        session.SelectionChanged(new FolderEntry { Name = "a.mov", Path = "/clips/a.mov", Type = EntryType.Video, AgentId = agent, Sri = sri });
        await Eventually.True(() => session.Snapshot is not null);
        Assert.Equal(2, session.UnreadCount);

        session.ReportRendered([mine.Id, theirs.Id, reply.Id]);
        Assert.Equal(0, session.UnreadCount);

        await Eventually.True(() => api.MarkSeenCalls.Count > 0);
        Assert.Equal(new HashSet<Guid> { theirs.Id, reply.Id }, Assert.Single(api.MarkSeenCalls).ToHashSet());
    }
}

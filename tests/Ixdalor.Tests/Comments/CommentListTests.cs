using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Tests.Comments;

public class CommentListTests
{
    private static readonly Guid Me = Guid.NewGuid();
    private static readonly Guid Ann = Guid.NewGuid();
    private static readonly DateTimeOffset T0 = new(2026, 3, 1, 12, 0, 0, TimeSpan.Zero);

    private static CommentThread Thread(int minute, int? startMs = null, bool resolved = false, bool dm = false, Guid? author = null,
        params Comment[] replies) =>
        new(FakeCommentsApi.CommentBy(author ?? Ann) with
        {
            CreatedAt = T0.AddMinutes(minute),
            StartTimeMs = startMs,
            ResolvedAt = resolved ? T0 : null,
            ChannelId = dm ? Guid.NewGuid() : null,
        }, CommentCurrencyStatus.Current, replies);

    [Fact]
    public void Filter_chips_hide_resolved_and_private_threads_and_timecode_sort_puts_untimed_last()
    {
        var untimed = Thread(0);
        var late = Thread(1, startMs: 9000);
        var early = Thread(2, startMs: 1000);
        var resolved = Thread(3, startMs: 500, resolved: true);
        var dm = Thread(4, startMs: 200, dm: true);

        var all = CommentListArrangement.Arrange([untimed, late, early, resolved, dm], CommentSortOrder.Timecode, default);
        Assert.Equal([dm, resolved, early, late, untimed], all);

        var shown = CommentListArrangement.Arrange([untimed, late, early, resolved, dm], CommentSortOrder.Newest,
            new CommentListFilter { HideResolved = true, HideDMs = true });
        Assert.Equal([early, late, untimed], shown);
    }

    [Fact]
    public void Unread_counts_others_comments_without_a_receipt_that_were_not_seen_here()
    {
        var receipted = FakeCommentsApi.CommentBy(Ann) with { SeenBy = [new CommentSeenReceipt(Me, "Me", T0)] };
        var seenHere = FakeCommentsApi.CommentBy(Ann);
        var unread = FakeCommentsApi.CommentBy(Ann);
        EquatableArray<CommentThread> threads = [Thread(0, author: Me, replies: [receipted, seenHere, unread])];

        Assert.Equal(1, UnreadBadge.UnreadCount(threads, Me, new HashSet<Guid> { seenHere.Id }));
        Assert.Equal(0, UnreadBadge.UnreadCount(threads, null, new HashSet<Guid>()));
    }
}

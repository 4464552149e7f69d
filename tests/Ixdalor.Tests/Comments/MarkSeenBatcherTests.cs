using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Tests.Comments;

public class MarkSeenBatcherTests
{
    [Fact]
    public void Rendered_ids_are_batched_flushed_and_never_asked_for_again()
    {
        var batcher = new MarkSeenBatcher();
        var a = Guid.NewGuid();
        var b = Guid.NewGuid();
        var seenOnServer = Guid.NewGuid();

        Assert.Equal(MarkSeenBatcher.FlushTrigger.Schedule,
            batcher.ReportRendered([a, seenOnServer], new HashSet<Guid> { seenOnServer }));
        Assert.Equal(MarkSeenBatcher.FlushTrigger.None, batcher.ReportRendered([a, b], new HashSet<Guid>()));

        var batch = batcher.BeginFlush();
        Assert.Equal(new HashSet<Guid> { a, b }, batch.ToHashSet());
        // While the call is out, a re-render asks for nothing and the ids still count as seen.
        Assert.Equal(MarkSeenBatcher.FlushTrigger.None, batcher.ReportRendered([a], new HashSet<Guid>()));
        Assert.Contains(a, batcher.LocallySeen);

        batcher.FlushFailed(batch);
        Assert.Equal(batch.ToHashSet(), batcher.Pending.ToHashSet());

        batcher.FlushSucceeded(batcher.BeginFlush());
        Assert.False(batcher.HasPendingWork);
        Assert.Equal(MarkSeenBatcher.FlushTrigger.None, batcher.ReportRendered([a, b], new HashSet<Guid>()));
        Assert.Empty(batcher.BeginFlush());
    }

    [Fact]
    public void A_full_batch_asks_for_an_immediate_flush()
    {
        var batcher = new MarkSeenBatcher();
        var ids = Enumerable.Range(0, MarkSeenBatcher.MaxBatch).Select(_ => Guid.NewGuid()).ToList();

        Assert.Equal(MarkSeenBatcher.FlushTrigger.Immediate, batcher.ReportRendered(ids, new HashSet<Guid>()));
        Assert.Equal(MarkSeenBatcher.MaxBatch, batcher.BeginFlush().Count);
    }
}

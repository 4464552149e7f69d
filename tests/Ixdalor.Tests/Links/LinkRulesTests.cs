using Ixdalor.Core;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.RecentLinks;
using Ixdalor.Services;

namespace Ixdalor.Tests.Links;

public class LinkRulesTests
{
    private static readonly DateTimeOffset Now = new(2026, 3, 4, 10, 0, 0, TimeSpan.Zero);

    private static ReceivedLink Link(ReceivedLink.Destination target, bool password = false, DateTimeOffset? expires = null, bool removed = false) =>
        new(Guid.NewGuid(), ReceivedLink.Kind.Review, "Cut", "Ana", "Edit bay", expires, removed, password, target, HoldsOneFile: true);

    [Fact]
    public void A_received_links_state_puts_removal_then_expiry_then_its_destination_before_the_password()
    {
        Assert.Equal(ReceiveState.Gone, Link(ReceivedLink.Destination.Reachable, expires: Now.AddDays(-1), removed: true).State(Now));
        Assert.Equal(ReceiveState.Expired, Link(ReceivedLink.Destination.ComputerOffline, expires: Now).State(Now));
        Assert.Equal(ReceiveState.ComputerOffline, Link(ReceivedLink.Destination.ComputerOffline, password: true).State(Now));
        Assert.Equal(ReceiveState.Gone, Link(ReceivedLink.Destination.NotFound, password: true).State(Now));
        Assert.Equal(ReceiveState.PasswordRequired, Link(ReceivedLink.Destination.Reachable, password: true).State(Now));
        Assert.Equal(ReceiveState.Ready, Link(ReceivedLink.Destination.Reachable, expires: Now.AddSeconds(1)).State(Now));
        Assert.Equal(ReceiveScreen.SingleAssetReview, Link(ReceivedLink.Destination.Reachable).Screen);
        Assert.Equal(ReceiveScreen.FolderReview, (Link(ReceivedLink.Destination.Reachable) with { HoldsOneFile = null }).Screen);
    }

    [Fact]
    public async Task An_open_is_counted_once_per_visit_and_a_failed_count_is_tried_again()
    {
        var calls = new List<string?>();
        var fail = true;
        var record = new LinkOpenRecord(password =>
        {
            calls.Add(password);
            return fail ? Task.FromException(new HttpRequestException("offline")) : Task.CompletedTask;
        });

        await Assert.ThrowsAsync<HttpRequestException>(() => record.RecordAsync(null));
        fail = false;
        await record.RecordAsync("secret");
        await record.RecordAsync("secret");

        Assert.Equal([null, "secret"], calls);
    }

    [Fact]
    public void Download_progress_takes_the_jobs_sizes_over_the_listing_and_a_retry_counts_only_what_failed()
    {
        var a = Guid.NewGuid();
        var b = Guid.NewGuid();
        var progress = new LinkDownloadProgress([new ReceivedLinkItem("Dailies", ReceivedLinkItem.ItemKind.Folder, 100, [])]);
        Assert.Equal(100, progress.BytesTotal);

        progress.Expect([(a, 60), (b, null)]);
        progress.Record(a, 30, 60);
        Assert.Equal(100, progress.BytesTotal);
        progress.Record(b, 10, 50);
        progress.Finish(a, null);

        Assert.Equal(110, progress.BytesTotal);
        Assert.Equal(70, progress.BytesReceived);
        Assert.Equal(2, progress.ExpectedEntries);
        Assert.Equal(50, progress.Listing([b]).BytesTotal);
        Assert.Equal("10 B of 50 B · 5 B/s", LinkDownloadProgress.StatusLine(10, 50, 0.2, 5));
        Assert.Equal("3 min left", LinkDownloadProgress.Remaining(150));
    }

    [Fact]
    public void A_pasted_link_opens_only_when_it_is_a_link_page_of_this_app()
    {
        var id = Guid.NewGuid();

        Assert.Equal(new DeepLink.Destination.ReviewLink(id),
            RecentLinksViewModel.PastedDestination($"  {AppEnvironment.WebAppUrl}/review/{id}/ ", out var webError));
        Assert.Equal(new DeepLink.Destination.DownloadLink(id),
            RecentLinksViewModel.PastedDestination($"{DeepLink.Scheme}://download?id={id}", out _));
        Assert.Null(webError);
        Assert.Null(RecentLinksViewModel.PastedDestination($"{DeepLink.Scheme}://billing", out var billingError));
        Assert.Equal(RecentLink.NotALinkMessage, billingError);
        Assert.Null(RecentLinksViewModel.PastedDestination("   ", out var blankError));
        Assert.Null(blankError);
    }
}

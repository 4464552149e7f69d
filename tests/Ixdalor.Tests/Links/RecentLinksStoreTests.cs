using Ixdalor.Features.RecentLinks;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Links;

public class RecentLinksStoreTests
{
    private static readonly DateTimeOffset Now = new(2026, 3, 4, 10, 0, 0, TimeSpan.Zero);

    private static RecentLink Link(string name, string? detail = null, int minutesAgo = 0) =>
        new(new Guid(name.PadLeft(32, '0')), RecentLink.Kind.Download, name, "Ana", null, detail, Now.AddMinutes(-minutesAgo));

    [Fact]
    public void Opened_links_are_kept_most_recent_first_once_each_with_their_detail()
    {
        var store = new RecentLinksStore(() => true);
        var changes = 0;
        store.Changed += () => changes++;
        var first = Link("a1", detail: "2 items · 3.0 MB", minutesAgo: 5);

        store.Record(first);
        store.Record(Link("b2", minutesAgo: 2));
        store.Record(first with { Detail = null, OpenedAt = Now });

        Assert.Equal(["a1", "b2"], store.Links.Select(link => link.Name));
        Assert.Equal("2 items · 3.0 MB", store.Links[0].Detail);
        Assert.Equal(Now, store.Links[0].OpenedAt);
        Assert.Equal(3, changes);
    }

    [Fact]
    public void A_list_turned_off_records_nothing_and_an_answer_that_changes_nothing_is_not_announced()
    {
        var enabled = true;
        var store = new RecentLinksStore(() => enabled);
        store.Record(Link("c3"));
        var changes = 0;
        store.Changed += () => changes++;

        enabled = false;
        store.Record(Link("d4"));
        store.SetAvailability(new Dictionary<Guid, RecentLink.Availability> { [Link("c3").Id] = RecentLink.Availability.Available }, Now);
        store.SetAvailability(new Dictionary<Guid, RecentLink.Availability> { [Link("c3").Id] = RecentLink.Availability.Expired }, Now);

        Assert.Equal(RecentLink.Availability.Expired, Assert.Single(store.Links).State);
        Assert.Equal(1, changes);
        Assert.False(store.NeedsAvailabilityCheck(Link("c3").Id, Now.AddMinutes(4)));
        Assert.True(store.NeedsAvailabilityCheck(Link("c3").Id, Now.AddMinutes(5)));
    }

    [WindowsFact]
    public void A_new_store_restores_the_list_the_last_one_kept()
    {
        var before = new RecentLinksStore(() => true).Links;
        var store = new RecentLinksStore(() => true);
        store.Record(Link("e5", detail: "1 item · 8 B"));
        store.SetAvailability(new Dictionary<Guid, RecentLink.Availability> { [Link("e5").Id] = RecentLink.Availability.Gone }, Now);

        var restored = new RecentLinksStore(() => true).Links;

        // Puts back what this user's list held before the test.
        foreach (var link in before.Reverse()) store.Record(link);
        Assert.Equal(Link("e5", detail: "1 item · 8 B") with { State = RecentLink.Availability.Gone }, restored[0]);
    }
}

using Ixdalor.Features.Sidebar;

namespace Ixdalor.Tests.Shell;

public class SidebarPresentationTests
{
    private static readonly DateTimeOffset Now = new(2026, 3, 10, 12, 0, 0, TimeSpan.Zero);

    [Fact]
    public void The_last_seen_pill_reads_the_age_in_its_largest_unit()
    {
        Assert.Equal("Offline", LastSeenPresentation.Pill(null, Now));
        Assert.Equal("Just now", LastSeenPresentation.Pill(Now.AddSeconds(-30), Now));
        // A clock slightly ahead of the server's is not a future time.
        Assert.Equal("Just now", LastSeenPresentation.Pill(Now.AddSeconds(20), Now));
        Assert.Equal("59m ago", LastSeenPresentation.Pill(Now.AddMinutes(-59.5), Now));
        Assert.Equal("3h ago", LastSeenPresentation.Pill(Now.AddHours(-3), Now));
        Assert.Equal("29d ago", LastSeenPresentation.Pill(Now.AddDays(-29), Now));
        Assert.Null(LastSeenPresentation.Tooltip(null, Now));
    }

    [Fact]
    public void Only_cards_the_user_can_act_on_carry_a_button()
    {
        Assert.Equal("Add Folder", new SidebarEmptyState.NoLocalFolders().ButtonTitle);
        Assert.Equal("Show Offline", new SidebarEmptyState.AllOffline(2).ButtonTitle);
        Assert.Equal("2 computers are offline.", new SidebarEmptyState.AllOffline(2).Message);
        Assert.Null(new SidebarEmptyState.NoOtherDevices().ButtonTitle);
        Assert.Null(new SidebarEmptyState.NothingSharedWithMe().ButtonTitle);
    }
}

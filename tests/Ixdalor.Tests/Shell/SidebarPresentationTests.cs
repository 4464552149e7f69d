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
}

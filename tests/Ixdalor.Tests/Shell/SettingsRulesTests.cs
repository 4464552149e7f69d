using Ixdalor.Core.Models;

namespace Ixdalor.Tests.Shell;

public class SettingsRulesTests
{
    [Theory]
    [InlineData("5", 5)]
    [InlineData("2.5", null)]
    public void A_cache_limit_commits_only_as_whole_gigabytes_from_five_up(string draft, int? committable)
    {
        Assert.Equal(committable, new CacheLimitValidation(draft, "C:", null, null).CommittableGigabytes);
    }

    [Fact]
    public void A_cache_limit_beyond_the_volume_is_rejected()
    {
        var volume = (Free: 40.0, Total: 250.0);

        Assert.Equal(250, new CacheLimitValidation("250", "D:", volume.Free, volume.Total).CommittableGigabytes);
        Assert.Null(new CacheLimitValidation("251", "D:", volume.Free, volume.Total).CommittableGigabytes);
    }
}

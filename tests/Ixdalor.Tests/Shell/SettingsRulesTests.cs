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
}

using Ixdalor.Connect;
using Ixdalor.Services;

namespace Ixdalor.Tests.Connect;

public class MountAccessTests
{
    [Fact]
    public async Task A_read_that_finds_nothing_trips_its_computer_and_queued_reads_then_fail_fast()
    {
        var local = Guid.NewGuid();
        var computer = Guid.NewGuid();
        var mountRoot = Path.Combine(Path.GetTempPath(), "ixdalor-mount-" + Guid.NewGuid());
        var present = Path.GetTempFileName();
        try
        {
            var found = await MountAccess.ClassifyAsync(present, "test.open", computer, local, mountRoot, "pc");
            Assert.Equal(new MountResult<MountEntryKind>(MountOutcome.Ok, MountEntryKind.File), found);
            Assert.False(MountAccess.IsDegraded(computer, local));

            // The link to the mount is taken as broken when a read resolves to nothing.
            var gone = await MountAccess.ClassifyAsync(Path.Combine(mountRoot, "pc", "gone.txt"), "test.open",
                computer, local, mountRoot, "pc");
            Assert.Equal(MountEntryKind.Missing, gone.Value);
            Assert.True(MountAccess.IsDegraded(computer, local));
            Assert.False(MountAccess.IsDegraded(Guid.NewGuid(), local));

            var queued = await MountAccess.ClassifyQueuedAsync(present, "test.open", computer, local, mountRoot, "pc");
            Assert.Equal(MountOutcome.Timeout, queued.Outcome);
        }
        finally
        {
            File.Delete(present);
        }
    }

    [Fact]
    public void The_local_computer_and_no_computer_share_the_root_key()
    {
        var local = Guid.NewGuid();
        var other = Guid.NewGuid();

        Assert.Equal(MountHealth.RootKey, MountAccess.KeyFor(local, local));
        Assert.Equal(MountHealth.RootKey, MountAccess.KeyFor(null, local));
        Assert.Equal(other.ToString(), MountAccess.KeyFor(other, local));
        Assert.Equal(Path.Combine("Z:", "pc"), MountAccess.ProbePathFor("Z:", "pc"));
        Assert.Equal("Z:", MountAccess.ProbePathFor("Z:", " "));
    }
}

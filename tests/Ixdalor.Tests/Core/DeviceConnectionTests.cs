using Ixdalor.Core.Models;

namespace Ixdalor.Tests.Core;

public class DeviceConnectionTests
{
    [Fact]
    public void TransferPeer_is_the_other_end_only_when_this_agent_is_on_exactly_one_end()
    {
        var local = Guid.NewGuid();
        var other = Guid.NewGuid();

        Assert.Equal(other, DeviceConnection.TransferPeer(local, local, other));
        Assert.Equal(other, DeviceConnection.TransferPeer(local, other, local));
        Assert.Null(DeviceConnection.TransferPeer(local, local, local));
        Assert.Null(DeviceConnection.TransferPeer(local, other, Guid.NewGuid()));
        Assert.Null(DeviceConnection.TransferPeer(Guid.Empty, Guid.Empty, other));
    }
}

using Entity.Agent.V1;

namespace Ixdalor.Tests.Helper;

public class AgentMessageTests
{
    [Fact]
    public void ToString_writes_an_event_with_its_nested_messages_as_json()
    {
        var response = new ServiceEventsResponse
        {
            CurrentSettings = new CurrentSettings
            {
                KeepAwake = true,
                TransferLimits = new TransferBandwidthLimits { DownloadLimit = new BandwidthLimit { Enabled = true } },
            },
        };

        Assert.Equal(
            "{ \"currentSettings\": { \"keepAwake\": true, \"transferLimits\": { \"downloadLimit\": { \"enabled\": true } } } }",
            response.ToString());
    }
}

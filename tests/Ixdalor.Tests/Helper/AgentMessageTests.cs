using Entity.Agent.V1;
using Google.Protobuf;
using Google.Protobuf.Reflection;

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

    public static TheoryData<string> Schemas => new() { "uds.proto", "codec_requirements.proto", "proxy_listing.proto", "link_review.proto" };

    /// <summary>
    /// The classes written by hand and the ones protoc makes share one descriptor per file: each
    /// message type must be the class at its index and every field reachable through reflection.
    /// </summary>
    [Theory]
    [MemberData(nameof(Schemas))]
    public void Every_message_of_a_schema_is_its_class_and_formats(string schema)
    {
        var file = new[]
        {
            UdsReflection.Descriptor, CodecRequirements.V1.CodecRequirementsReflection.Descriptor,
            ProxyListing.V1.ProxyListingReflection.Descriptor, LinkReview.V1.LinkReviewReflection.Descriptor,
        }.Single(f => f.Name == schema);

        foreach (var type in file.MessageTypes)
        {
            var message = type.Parser.ParseFrom(ByteString.Empty);
            Assert.Same(type, message.Descriptor);
            Assert.StartsWith("{", message.ToString());
        }
    }
}

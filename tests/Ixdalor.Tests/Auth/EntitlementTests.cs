using Entity.Agent.V1;
using Grpc.Core;
using Ixdalor.Core.Subscription;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using Ixdalor.Tests.TestSupport;

namespace Ixdalor.Tests.Auth;

[Collection("LocalApi")]
public class EntitlementTests(LocalApi api)
{
    private sealed class Helper : AgentSocketService.AgentSocketServiceBase
    {
        public override Task<ManageAuthResponse> ManageAuth(ManageAuthRequest request, ServerCallContext context) =>
            Task.FromResult(new ManageAuthResponse());
    }

    private static string Context(string feature) => """
        {"data":{"me":{"__typename":"User","id":"5b2f3c9e-0000-4000-8000-000000000001",
          "entitlements":[{"__typename":"Entitlement","id":"5b2f3c9e-0000-4000-8000-000000000002","feature":"FEATURE","featureLimit":null}],
          "workspaceUsers":[{"__typename":"WorkspaceUser","id":"5b2f3c9e-0000-4000-8000-000000000003",
            "unsubscribedAt":null,"userAckUnsubscribedAt":null,"licenseWorks":true,"licenseWorksUntil":null,
            "workspace":{"__typename":"Workspace","displayName":"Studio"},
            "subscription":{"__typename":"Subscription","id":"sub_1","status":"ACTIVE","trialEnd":null},
            "price":{"__typename":"Price","product":{"__typename":"Product","metadata":{"__typename":"ProductMetadata","productType":"WORKSPACE"}}}}]}}}
        """.Replace("FEATURE", feature);

    [Fact]
    public async Task Only_the_features_the_server_lists_are_granted_until_sign_out()
    {
        await using var helper = await FakeHelper.StartAsync(new Helper());
        await using var client = new HelperClient(helper.PipeName);
        client.Connect();
        var auth = new AuthManager(client);
        var subscription = new SubscriptionManager(auth);
        IReadOnlySet<FeatureEntitlement>? loaded = null;
        subscription.OnLoaded = entitlements => loaded = entitlements;
        Assert.False(subscription.HasEntitlement(FeatureEntitlement.UploadLinks));

        api.Answer = _ => Context("UPLOAD_LINKS");
        await subscription.RefreshAsync();

        Assert.True(subscription.HasEntitlement(FeatureEntitlement.UploadLinks));
        Assert.False(subscription.HasEntitlement(FeatureEntitlement.FileTransfer));
        Assert.Equal([FeatureEntitlement.UploadLinks], loaded);
        Assert.Equal(SubscriptionSurfaceKind.None, subscription.Surface.Kind);

        await auth.LogoutAsync();

        Assert.False(subscription.HasEntitlement(FeatureEntitlement.UploadLinks));
        Assert.False(subscription.HasLoadedOnce);
    }

    [Fact]
    public async Task A_failed_load_grants_nothing_and_says_so()
    {
        var subscription = new SubscriptionManager(new AuthManager(new HelperClient(FakeHelper.NewPipeName())));
        api.Answer = _ => """{"errors":[{"message":"internal"}],"data":null}""";

        await subscription.RefreshAsync();

        Assert.False(subscription.HasEntitlement(FeatureEntitlement.UploadLinks));
        Assert.Equal(SubscriptionSurfaceKind.LoadFailed, subscription.Surface.Kind);
    }
}

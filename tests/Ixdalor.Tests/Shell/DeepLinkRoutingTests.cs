using Ixdalor.Core;
using static Ixdalor.Core.DeepLink;

namespace Ixdalor.Tests.Shell;

/// <summary>What App.HandleProtocol switches on to pick a window route for an activation URI.</summary>
public class DeepLinkRoutingTests
{
    private const string Scheme = "ixdalor-staging";
    private const string WebHost = "app.example.test";
    private static readonly Guid Link = Guid.NewGuid();

    private static Destination? Route(string uri) => DeepLink.Parse(new Uri(uri), Scheme, WebHost);

    [Fact]
    public void Each_link_form_lands_on_the_destination_its_route_takes()
    {
        Assert.Equal(new Destination.UploadLink(Link), Route($"ixdalor-staging://upload?id={Link}"));
        Assert.Equal(new Destination.ReviewLink(Link), Route($"IXDALOR-STAGING://Review?ID={Link}"));
        // A link page of this environment's web app opens in the app as well.
        Assert.Equal(new Destination.DownloadLink(Link), Route($"https://app.example.test/download/{Link}/"));
        Assert.Equal(new Destination.Folder("a b"), Route("ixdalor-staging://open?sri=a%20b&context=x"));
        Assert.Equal(new Destination.Billing(), Route("ixdalor-staging://billing"));
        // The sign-in callback keeps its query for the token exchange, under this instance's scheme.
        Assert.Equal(new Destination.AuthCallback("ixdalor-staging://auth/callback?code=42&state=s"),
            Route("ixdalor-staging://auth/callback?code=42&state=s"));
    }

    [Fact]
    public void Links_that_are_not_this_instances_route_nowhere()
    {
        // Another environment's scheme, another host's link page, and malformed links.
        Assert.Null(Route($"ixdalor://upload?id={Link}"));
        Assert.Null(Route($"https://elsewhere.example.test/upload/{Link}"));
        Assert.Null(Route("ixdalor-staging://upload?id=not-a-guid"));
        Assert.Null(Route($"https://app.example.test/upload/{Link}/extra"));
        Assert.Null(Route("ixdalor-staging://open"));
        Assert.Null(Route("ixdalor-staging://billing?x=1"));
        Assert.Null(Route("ixdalor-staging://auth/start"));
    }
}

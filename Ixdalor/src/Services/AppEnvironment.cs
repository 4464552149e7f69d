using System.Net.Http.Json;
using System.Text.Json.Serialization;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

public static class AppEnvironment
{
    /// <summary>
    /// The Ixdalor API base URL, baked into the build.
    /// See <see cref="BuildConfig"/>.
    /// The GraphQL endpoint lives at ApiUrl + "/api/graphql".
    /// </summary>
    public static string ApiUrl { get; } = ResolveApiUrl();

    /// <summary>
    /// Static initializers run in declaration order, so ApiUrl is set before this line reads it;
    /// reordering the properties would break that.
    /// </summary>
    public static Uri GraphQLUri { get; } = new(ApiUrl + "/api/graphql");

    /// <summary>
    /// The API's resend-verification endpoint.
    /// </summary>
    public static Uri ResendVerificationUri { get; } = new(ApiUrl + "/api/resend_verification_email");

    /// <summary>
    /// The iroh relay URLs baked into the build.
    /// </summary>
    public static IReadOnlyList<string> IrohRelayUrls { get; } = ResolveIrohRelayUrls();

    /// <summary>
    /// The discovery services document baked into the build, as JSON.
    /// </summary>
    public static string DiscoveryServicesJson { get; } = ResolveDiscoveryServicesJson();

    /// <summary>
    /// The web app's base URL. The default depends on the helper environment;
    /// IXDALOR_WEB_BASE_URL overrides it.
    /// </summary>
    public static string WebAppUrl { get; } = ResolveWebAppUrl();

    /// <summary>
    /// Intercom web messenger app ID. Override with IXDALOR_INTERCOM_APP_ID.
    /// </summary>
    public static string IntercomAppId { get; } =
        Environment.GetEnvironmentVariable("IXDALOR_INTERCOM_APP_ID") is { Length: > 0 } id
            ? id
            : "YOUR_INTERCOM_APP_ID";

    /// <summary>
    /// Endpoint returning the Intercom user token for the logged-in user.
    /// Derived from <see cref="WebAppUrl"/>.
    /// </summary>
    public static Uri IntercomTokenUri { get; } = new(WebAppUrl + "/api/intercom/user-token");

    /// <summary>
    /// Throws on first use of AppEnvironment, surfacing as a type initialization failure, when the
    /// build lacks the API URL.
    /// </summary>
    private static string ResolveApiUrl() =>
        BuildConfig.ApiUrl
        ?? throw new InvalidOperationException(
            "IxdalorApiUrl was not baked into this build. Package via `just langohr package` so the API URL is injected from 1Password.");

    private static IReadOnlyList<string> ResolveIrohRelayUrls()
    {
        var urls = BuildConfig.IrohRelayUrls;

        // An empty relay list is treated as not configured, not as a valid empty set.
        if (urls.Count == 0)
        {
            throw new InvalidOperationException(
                "IxdalorIrohRelayUrls was not baked into this build. Package via `just langohr release` so the relay URLs are injected from the agent pkl config.");
        }

        return urls;
    }

    /// <summary>
    /// Trimmed so surrounding whitespace from the build value doesn't reach consumers; unlike the
    /// others, an empty value is allowed.
    /// </summary>
    private static string ResolveDiscoveryServicesJson() =>
        BuildConfig.DiscoveryServices.Trim();

    // Unlike the API URL, the web app URL has a default per environment.
    private static string ResolveWebAppUrl()
    {
        var fromEnv = Environment.GetEnvironmentVariable("IXDALOR_WEB_BASE_URL");
        if (fromEnv is { Length: > 0 })
        {
            return fromEnv.TrimEnd('/');
        }

        // Any environment other than "dev" falls back to the production URL.
        return HelperIdentifier.ResolveEnv() == "dev"
            ? "https://dev.app.example"
            : "https://app.example";
    }
}

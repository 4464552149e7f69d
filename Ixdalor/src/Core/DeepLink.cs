using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Core;

/// <summary>
/// The `ixdalor://` URI scheme — parsing and building, nothing else.
/// No shell, no navigation, no client: the URI vocabulary lives here on its own.
///
/// `ixdalor://open?sri={sri}&context={context}` — the “Open in Helper” link —
/// the link pages, the billing page, a card-setup return and the sign-in
/// callback. New destinations are new cases in `Destination`, parsed and
/// built, nowhere else.
/// </summary>
public static class DeepLink
{
    private const string OpenHost = "open";
    private const string UploadHost = "upload";
    private const string DownloadHost = "download";
    private const string ReviewHost = "review";
    private const string BillingHost = "billing";
    private const string CardPath = "/card";

    /// <summary>
    /// The host of the sign-in completion URI:
    /// `{Scheme}://auth/callback?{auth payload}`.
    /// </summary>
    private const string AuthHost = "auth";

    private const string AuthCallbackPath = "/callback";
    private const string SriQueryName = "sri";
    private const string ContextQueryName = "context";
    private const string LinkIdQueryName = "id";

    /// <summary>
    /// Which protocol this helper instance owns: `ixdalor` by default, or
    /// `ixdalor-{environment}` when the helper runs under a named environment.
    /// A URI on a foreign scheme is not for us: `Parse` returns null.
    /// </summary>
    public static string Scheme { get; } = Ixdalor.Services.HelperIdentifier.ResolveEnv() is { Length: > 0 } environment
        ? "ixdalor-" + environment
        : "ixdalor";

    /// <summary>
    /// Where a successful sign-in is sent back: the sign-in completion URI for
    /// the scheme this running instance owns.
    /// </summary>
    public static string LoginRedirect => AuthCallbackUrl(Scheme);

    /// <summary>
    /// What this destination is for the log, given the full URI — with an
    /// authentication callback's query withheld, since that query carries the
    /// session. Every other URI is logged as it is.
    /// </summary>
    public static string Loggable(Uri uri) =>
        string.Equals(uri.Host, AuthHost, StringComparison.OrdinalIgnoreCase)
        && uri.Query.Length > 0
            ? $"{uri.Scheme}://{uri.Host}{uri.AbsolutePath} (query withheld)"
            : uri.ToString();

    /// <summary>
    /// The sign-in completion URI for the given scheme.
    /// </summary>
    public static string AuthCallbackUrl(string scheme) => scheme + "://" + AuthHost + AuthCallbackPath;

    public abstract record Destination
    {
        /// <summary>A folder: from the context menu, or the `?sri` of an “Open in Helper” link.</summary>
        public sealed record Folder(string Sri) : Destination;

        /// <summary>A full link page ("Collect files"), addressed by the link's LinkId.</summary>
        public sealed record UploadLink(Guid Id) : Destination;

        /// <summary>A full link page ("View files"), addressed by the link's LinkId.</summary>
        public sealed record DownloadLink(Guid Id) : Destination;

        /// <summary>A full link page ("Review files"), addressed by the link's LinkId.</summary>
        public sealed record ReviewLink(Guid Id) : Destination;

        /// <summary>The web page where a helper addresses its subscription</summary>
        public sealed record Billing : Destination;

        /// <summary>
        /// A card-setup return: the outcome read from the query of
        /// `{Scheme}://billing/card`.
        /// </summary>
        public sealed record CardSetup(CardSetupReturn Outcome) : Destination;

        /// <summary>
        /// The end of a sign-in: the URI the auth page handed back, with the
        /// session in its query.
        /// </summary>
        public sealed record AuthCallback(string CallbackUrl) : Destination;
    }

    /// <summary>
    /// Parses with this instance's own scheme and the host of its web app.
    /// </summary>
    public static Destination Parse(Uri uri) =>
        Parse(uri, Scheme, new Uri(Ixdalor.Services.AppEnvironment.WebAppUrl).Host);

    /// <param name="scheme">
    /// The protocol to recognize as this helper's own — the one the caller is
    /// running under, environment included.
    /// </param>
    /// <param name="webHost">
    /// The host of this environment's own web app, whose link pages are taken
    /// as regular links.
    /// </param>
    public static Destination Parse(Uri uri, string scheme, string webHost)
    {
        // Web links are tried before the scheme check, so an http(s) link page on this
        // environment's web host parses whatever scheme this instance owns.
        if (ParseWebLinkUrl(uri, webHost) is { } web)
        {
            return web;
        }

        // A foreign scheme, including another environment's "ixdalor-{environment}", is not this
        // instance's to handle.
        if (!string.Equals(uri.Scheme, scheme, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        // Hosts compare in lower case, so "OPEN" and "open" are the same destination.
        switch (uri.Host.ToLowerInvariant())
        {
            case OpenHost:
                var sri = QueryValue(uri, SriQueryName);
                // An "open" link with no sri, or an empty one, is no folder and yields null.
                return string.IsNullOrEmpty(sri) ? null : new Destination.Folder(sri);

            case UploadHost:
                return LinkId(uri) is { } uploadId ? new Destination.UploadLink(uploadId) : null;

            case DownloadHost:
                return LinkId(uri) is { } downloadId ? new Destination.DownloadLink(downloadId) : null;

            case ReviewHost:
                return LinkId(uri) is { } reviewId ? new Destination.ReviewLink(reviewId) : null;

            case BillingHost:
                // Only a bare "billing" with no path and no query means the billing page; anything
                // else must be the card return or it parses to null.
                if (uri.AbsolutePath is "" or "/" && uri.Query.Length == 0)
                {
                    return new Destination.Billing();
                }

                // A trailing slash is tolerated here ("/card/"), but a null outcome from the query
                // still makes the whole URI unparseable.
                return uri.AbsolutePath.TrimEnd('/') == CardPath && CardSetupReturn.FromQuery(uri) is { } outcome
                    ? new Destination.CardSetup(outcome)
                    : null;

            case AuthHost:
                // Only the callback leg exists: the launch leg (the sign-in page)
                // needs no custom protocol — the helper opens it itself.
                return uri.AbsolutePath == AuthCallbackPath
                    ? new Destination.AuthCallback(AuthCallbackUrl(scheme) + uri.Query)
                    : null;

            default:
                return null;
        }
    }

    /// <summary>
    /// Empty arguments are left out, so (null, null) yields "" and ("a b", null) yields
    /// "sri=a%20b".
    /// </summary>
    public static string OpenQuery(string sri, string context)
    {
        // Capacity 2 covers the most parameters this method can add.
        var parameters = new List<string>(2);
        if (!string.IsNullOrEmpty(sri))
        {
            parameters.Add($"{SriQueryName}={PercentEncode(sri)}");
        }

        if (!string.IsNullOrEmpty(context))
        {
            parameters.Add($"{ContextQueryName}={PercentEncode(context)}");
        }

        return string.Join('&', parameters);
    }

    /// <summary>
    /// A value for use in a query string: UTF-8 with special characters escaped —
    /// a space becomes “%20”.
    /// </summary>
    public static string PercentEncode(string value) => Uri.EscapeDataString(value);

    /// <summary>
    /// The LinkId in a full-page navigation: from an “Open link” button or an
    /// “Open in Helper” page.
    /// </summary>
    private static Guid? LinkId(Uri uri)
    {
        var value = QueryValue(uri, LinkIdQueryName);
        // A missing, empty or malformed id makes the link unparseable rather than pointing at an
        // empty Guid.
        return Guid.TryParse(value, out var id) ? id : null;
    }

    /// <summary>
    /// The plain document link of a link page: {origin}/{style}/{LinkId}.
    /// Only this exact shape is taken: one known style, a well-formed LinkId.
    /// </summary>
    private static Destination ParseWebLinkUrl(Uri uri, string webHost)
    {
        // Only the two web schemes can carry a link page; every other scheme falls through to the
        // custom-scheme parse.
        if (uri.Scheme is not ("https" or "http"))
        {
            return null;
        }

        // Host included: a link URL on another host is not this helper's.
        if (!string.Equals(uri.Host, webHost, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        // Trimming slashes first lets "/upload/{id}/" match too; any deeper or shallower path,
        // such as "/upload/{id}/x", is rejected.
        var segments = uri.AbsolutePath.Trim('/').Split('/');
        // The second segment must be a well-formed LinkId, so "/upload/abc" is not a link page.
        if (segments.Length != 2 || !Guid.TryParse(segments[1], out var id))
        {
            return null;
        }

        // The style segment is matched in lower case and reuses the custom-scheme host names, so
        // "/Upload/{id}" is an upload link too.
        return segments[0].ToLowerInvariant() switch
        {
            UploadHost => new Destination.UploadLink(id),
            DownloadHost => new Destination.DownloadLink(id),
            ReviewHost => new Destination.ReviewLink(id),
            _ => null
        };
    }

    /// <summary>
    /// Returns the first parameter whose name matches, ignoring case; a name with no "=" yields "",
    /// and an absent name yields null. Example: "?SRI=a%20b&amp;sri=c" gives "a b".
    /// </summary>
    internal static string QueryValue(Uri uri, string name)
    {
        // Splitting happens before unescaping, so an escaped "&" or "=" inside a value stays part
        // of that value.
        foreach (var parameter in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var separator = parameter.IndexOf('=');
            var key = separator < 0 ? parameter : parameter[..separator];
            if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase))
            {
                var value = separator < 0 ? "" : parameter[(separator + 1)..];
                return Uri.UnescapeDataString(value);
            }
        }

        return null;
    }
}

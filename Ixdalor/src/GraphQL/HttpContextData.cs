namespace Ixdalor.GraphQL;

/// <summary>
/// The context-data keys under which an operation request carries its own request URI and
/// HttpClient; the HTTP connection reads them in place of the configured ones.
/// </summary>
public static class HttpContextData
{
    public const string RequestUri = global::StrawberryShake.Transport.Http.HttpConnection.RequestUri;

    public const string HttpClient = global::StrawberryShake.Transport.Http.HttpConnection.HttpClient;
}

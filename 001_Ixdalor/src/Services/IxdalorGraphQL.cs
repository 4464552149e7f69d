using Ixdalor.GraphQL;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;

namespace Ixdalor.Services;

/// <summary>
/// The app's one generated GraphQL client, built with <c>AddIxdalorApi</c> against
/// <see cref="AppEnvironment.GraphQLUri"/>. Each request passes the metrics handler, the errors
/// handler, the signed-in token and session headers, and the capture handler, in that order.
/// </summary>
public static class IxdalorGraphQL
{
    private static readonly object Gate = new();
    private static ServiceProvider? s_services;

    public static IIxdalorApi Client
    {
        get
        {
            lock (Gate)
            {
                s_services ??= Build();
                return s_services.GetRequiredService<IIxdalorApi>();
            }
        }
    }

    /// <summary>
    /// Drops the client, its connections and anything they hold for the signed-out account; the next
    /// use of <see cref="Client"/> builds a fresh one.
    /// </summary>
    public static void ClearStore()
    {
        ServiceProvider? previous;
        lock (Gate)
        {
            previous = s_services;
            s_services = null;
        }
        previous?.Dispose();
    }

    /// <summary>The error's typed code (its <c>extensions.code</c>), or null when it has none.</summary>
    public static string? ErrorCode(IClientError error) => error.Code;

    private static ServiceProvider Build()
    {
        var services = new ServiceCollection();
        services.AddHttpClient(IxdalorApi.ClientName, client => client.BaseAddress = AppEnvironment.GraphQLUri)
            .AddHttpMessageHandler(() => new GraphQLMetricsHandler())
            .AddHttpMessageHandler(() => new GraphQLErrorsHandler())
            .AddHttpMessageHandler(() => IxdalorHttp.Authorized())
            .AddHttpMessageHandler(() => new GraphQLCaptureHandler());
        services.AddIxdalorApi();
        return services.BuildServiceProvider();
    }
}

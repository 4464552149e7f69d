using Ixdalor.Features.Comments;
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
    /// The client runs store-less, so the signed-out account leaves nothing to clear: the client
    /// stays, and the app's services that took it at start keep working.
    /// </summary>
    public static void ClearStore()
    {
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
        services.AddCommentEnumTolerance();
        return services.BuildServiceProvider();
    }
}

// Stands in for the StrawberryShake client runtime (the client builder), which NuGet does not
// serve here.

using Microsoft.Extensions.DependencyInjection;

namespace StrawberryShake;

/// <summary>
/// What AddXxx returns: the client's name, the app's services and the client's own services.
/// </summary>
public interface IClientBuilder<T> where T : IStoreAccessor
{
    string ClientName { get; }

    IServiceCollection Services { get; }

    IServiceCollection ClientServices { get; }
}

/// <inheritdoc />
public sealed class ClientBuilder<T> : IClientBuilder<T> where T : IStoreAccessor
{
    public ClientBuilder(string clientName, IServiceCollection services, IServiceCollection clientServices)
    {
        ClientName = clientName ?? throw new ArgumentNullException(nameof(clientName));
        Services = services ?? throw new ArgumentNullException(nameof(services));
        ClientServices = clientServices ?? throw new ArgumentNullException(nameof(clientServices));
    }

    public string ClientName { get; }

    public IServiceCollection Services { get; }

    public IServiceCollection ClientServices { get; }
}

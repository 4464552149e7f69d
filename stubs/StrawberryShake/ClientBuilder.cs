// Stands in for the StrawberryShake client runtime (the client builder), which NuGet does not
// serve here.

using Microsoft.Extensions.DependencyInjection;

namespace StrawberryShake;

/// <summary>
/// What AddXxx returns; the app reads nothing from it.
/// </summary>
public interface IClientBuilder<T> where T : IStoreAccessor
{
}

/// <inheritdoc />
public sealed class ClientBuilder<T> : IClientBuilder<T> where T : IStoreAccessor
{
    public ClientBuilder(string clientName, IServiceCollection services, IServiceCollection clientServices)
    {
    }
}

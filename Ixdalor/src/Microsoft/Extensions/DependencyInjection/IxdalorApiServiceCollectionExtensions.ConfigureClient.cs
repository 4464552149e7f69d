using System.Reflection;
using Ixdalor.GraphQL;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class IxdalorApiServiceCollectionExtensions
{
    /// <summary>
    /// Fills the client's own container: the HTTP connection over the app's named HttpClient
    /// "IxdalorApi", the scalar, enum and input serializers, and for every operation of the
    /// client its result factory, result builder, executor and operation client, then the
    /// aggregate client. The generated types are found in this assembly: an operation takes part
    /// when its builder, its result factory and its client are all built in.
    /// </summary>
    private static void ConfigureClient(
        IServiceProvider parentServices,
        IServiceCollection services,
        ExecutionStrategy strategy = ExecutionStrategy.NetworkOnly)
    {
        services.AddSingleton(_ =>
        {
            var clientFactory = parentServices.GetRequiredService<IHttpClientFactory>();
            return new HttpConnection(() => clientFactory.CreateClient(IxdalorApi.ClientName));
        });

        services.AddSingleton<ISerializer, StringSerializer>();
        services.AddSingleton<ISerializer, BooleanSerializer>();
        services.AddSingleton<ISerializer, IntSerializer>();
        services.AddSingleton<ISerializer, LongSerializer>();
        services.AddSingleton<ISerializer, FloatSerializer>();
        services.AddSingleton<ISerializer, UUIDSerializer>();
        services.AddSingleton<ISerializer, DateTimeSerializer>();
        services.AddSingleton<ISerializer>(new StringSerializer("NaiveDateTime"));
        services.AddSingleton<ISerializer>(new StringSerializer("AgentTargetGraphqlWrapper"));
        services.AddSingleton<ISerializer>(new StringSerializer("PaginationCursor"));

        var types = typeof(IxdalorApi).Assembly.GetTypes()
            .Where(t => t is { IsClass: true, IsAbstract: false, Namespace: not null }
                && t.Namespace.StartsWith("Ixdalor.GraphQL", StringComparison.Ordinal))
            .ToList();

        // The generated enum serializers and input formatters.
        foreach (var serializer in types.Where(t => typeof(ISerializer).IsAssignableFrom(t)))
        {
            services.AddSingleton(typeof(ISerializer), serializer);
        }

        // Serializers the app registers (such as the tolerant comment enums) come last, so they
        // win over the generated ones of the same type name.
        services.AddSingleton<ISerializerResolver>(sp => new SerializerResolver(
            sp.GetRequiredService<IEnumerable<ISerializer>>()
                .Concat(parentServices.GetRequiredService<IEnumerable<ISerializer>>())));

        foreach (var builder in types)
        {
            if (ResultTypeOf(builder) is not { } resultType)
            {
                continue;
            }

            var factoryType = typeof(IOperationResultDataFactory<>).MakeGenericType(resultType);
            var executorType = typeof(IOperationExecutor<>).MakeGenericType(resultType);
            var factory = types.FirstOrDefault(factoryType.IsAssignableFrom);
            var client = types.FirstOrDefault(t => typeof(IOperationRequestFactory).IsAssignableFrom(t)
                && t.GetConstructors().Any(c => c.GetParameters().Any(p => p.ParameterType == executorType)));
            if (factory is null || client is null)
            {
                continue;
            }

            typeof(IxdalorApiServiceCollectionExtensions)
                .GetMethod(nameof(AddOperation), BindingFlags.NonPublic | BindingFlags.Static)!
                .MakeGenericMethod(resultType)
                .Invoke(null, [services, builder, factory, client]);
        }

        services.AddSingleton<IxdalorApi>();
        services.AddSingleton<IIxdalorApi>(sp => sp.GetRequiredService<IxdalorApi>());
    }

    /// <summary>The result interface of a generated result builder, or null for any other type.</summary>
    private static Type? ResultTypeOf(Type type)
    {
        for (var t = type.BaseType; t is not null; t = t.BaseType)
        {
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(OperationResultBuilder<>))
            {
                return t.GetGenericArguments()[0];
            }
        }

        return null;
    }

    /// <summary>
    /// Registers one operation: its result factory and builder, the executor that sends it over the
    /// connection and builds the result, and its client under the client class and its interface.
    /// </summary>
    private static void AddOperation<TResult>(IServiceCollection services, Type builder, Type factory, Type client)
        where TResult : class
    {
        services.AddSingleton(typeof(IOperationResultDataFactory<TResult>), factory);
        services.AddSingleton(builder);
        services.AddSingleton<IOperationExecutor<TResult>>(sp => new StorelessOperationExecutor<TResult>(
            sp.GetRequiredService<HttpConnection>(),
            () => (OperationResultBuilder<TResult>)sp.GetRequiredService(builder)));
        services.AddSingleton(client);
        foreach (var operation in client.GetInterfaces().Where(i => i.Namespace == typeof(IxdalorApi).Namespace))
        {
            services.AddSingleton(operation, sp => sp.GetRequiredService(client));
        }
    }
}

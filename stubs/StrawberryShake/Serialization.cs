// Stands in for the StrawberryShake client runtime (scalar serializers and their resolver),
// which NuGet does not serve here. Only the members and scalars the generated client uses.

using System.Globalization;

namespace StrawberryShake.Serialization;

/// <summary>A serializer for one GraphQL type, found by its type name.</summary>
public interface ISerializer
{
    string TypeName { get; }
}

/// <summary>Reads a leaf value of a response into its runtime value.</summary>
public interface ILeafValueParser<in TSerialized, out TRuntime> : ISerializer
{
    TRuntime Parse(TSerialized serializedValue);
}

/// <summary>Turns a runtime value into the value that is written into the request variables.</summary>
public interface IInputValueFormatter : ISerializer
{
    object? Format(object? runtimeValue);
}

/// <summary>Formats an input object; gets the formatters of its fields from the resolver.</summary>
public interface IInputObjectFormatter : IInputValueFormatter
{
    void Initialize(ISerializerResolver serializerResolver);
}

/// <summary>Named by a using alias in some generated files; nothing implements it.</summary>
public interface IValueSerializer : ISerializer
{
}

/// <summary>Finds the serializer of a GraphQL type by name.</summary>
public interface ISerializerResolver
{
    ILeafValueParser<TSerialized, TRuntime> GetLeafValueParser<TSerialized, TRuntime>(string typeName);

    IInputValueFormatter GetInputValueFormatter(string typeName);
}

/// <summary>
/// Holds the serializers by type name; of several for one name the last one given wins. Input
/// object formatters are initialised with this resolver once all are known.
/// </summary>
public sealed class SerializerResolver : ISerializerResolver
{
    private readonly Dictionary<string, ISerializer> _serializers = new(StringComparer.Ordinal);

    public SerializerResolver(IEnumerable<ISerializer> serializers)
    {
        foreach (var serializer in serializers)
        {
            _serializers[serializer.TypeName] = serializer;
        }

        foreach (var formatter in _serializers.Values.OfType<IInputObjectFormatter>())
        {
            formatter.Initialize(this);
        }
    }

    public ILeafValueParser<TSerialized, TRuntime> GetLeafValueParser<TSerialized, TRuntime>(string typeName)
        => Get(typeName) as ILeafValueParser<TSerialized, TRuntime>
            ?? throw new ArgumentException(
                $"The serializer for type `{typeName}` does not parse {typeof(TSerialized).Name} to {typeof(TRuntime).Name}.",
                nameof(typeName));

    public IInputValueFormatter GetInputValueFormatter(string typeName)
        => Get(typeName) as IInputValueFormatter
            ?? throw new ArgumentException($"The serializer for type `{typeName}` formats no input.", nameof(typeName));

    private ISerializer Get(string typeName)
        => _serializers.TryGetValue(typeName, out var serializer)
            ? serializer
            : throw new ArgumentException($"There is no serializer for type `{typeName}`.", nameof(typeName));
}

/// <summary>A scalar read and written by a conversion in each direction.</summary>
public abstract class ScalarSerializer<TSerialized, TRuntime>
    : ILeafValueParser<TSerialized, TRuntime>, IInputValueFormatter
{
    protected ScalarSerializer(string typeName)
    {
        TypeName = typeName;
    }

    public string TypeName { get; }

    public abstract TRuntime Parse(TSerialized serializedValue);

    public object? Format(object? runtimeValue) => runtimeValue switch
    {
        null => null,
        TRuntime value => Format(value),
        _ => throw new GraphQLClientException(
            $"The value {runtimeValue} of type {runtimeValue.GetType().Name} is not a {TypeName}.")
    };

    protected abstract TSerialized Format(TRuntime runtimeValue);
}

/// <summary>A scalar whose JSON value is its runtime value.</summary>
public class PassThroughSerializer<T> : ScalarSerializer<T, T>
{
    public PassThroughSerializer(string typeName) : base(typeName)
    {
    }

    public override T Parse(T serializedValue) => serializedValue;

    protected override T Format(T runtimeValue) => runtimeValue;
}

/// <summary>String, and the custom scalars read as strings.</summary>
public sealed class StringSerializer(string typeName = "String") : PassThroughSerializer<string>(typeName);

/// <summary>Boolean.</summary>
public sealed class BooleanSerializer(string typeName = "Boolean") : PassThroughSerializer<bool>(typeName);

/// <summary>Int.</summary>
public sealed class IntSerializer(string typeName = "Int") : PassThroughSerializer<int>(typeName);

/// <summary>Long.</summary>
public sealed class LongSerializer(string typeName = "Long") : PassThroughSerializer<long>(typeName);

/// <summary>Float.</summary>
public sealed class FloatSerializer(string typeName = "Float") : PassThroughSerializer<double>(typeName);

/// <summary>UUID, written in its hyphenated form.</summary>
public sealed class UUIDSerializer(string typeName = "UUID") : ScalarSerializer<string, Guid>(typeName)
{
    public override Guid Parse(string serializedValue) => Guid.Parse(serializedValue);

    protected override string Format(Guid runtimeValue) => runtimeValue.ToString("D");
}

/// <summary>DateTime, an ISO-8601 date and time with offset.</summary>
public sealed class DateTimeSerializer(string typeName = "DateTime") : ScalarSerializer<string, DateTimeOffset>(typeName)
{
    public override DateTimeOffset Parse(string serializedValue)
        => DateTimeOffset.Parse(serializedValue, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);

    protected override string Format(DateTimeOffset runtimeValue)
        => runtimeValue.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
}

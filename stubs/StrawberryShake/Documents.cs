// Stands in for the StrawberryShake client runtime (documents, requests and results), which NuGet
// does not serve here. Only the members the generated client calls.

namespace StrawberryShake;

/// <summary>
/// The kind of a GraphQL operation document.
/// </summary>
public enum OperationKind
{
    Query,
    Mutation
}

/// <summary>
/// How the document travels with a request; only the full query text is sent.
/// </summary>
public enum RequestStrategy
{
    Default
}

/// <summary>
/// How results are fetched; without an entity store every request goes to the network.
/// </summary>
public enum ExecutionStrategy
{
    NetworkOnly
}

/// <summary>
/// The hash of a document's body and the algorithm that made it.
/// </summary>
public sealed class DocumentHash
{
    public DocumentHash(string algorithm, string value)
    {
        Value = value;
    }

    public string Value { get; }
}

/// <summary>
/// A generated operation document; the connection sends its UTF-8 query text.
/// </summary>
public interface IDocument
{
    ReadOnlySpan<byte> Body { get; }
}

/// <summary>
/// A file sent with a request; the generated clients only ever pass none.
/// </summary>
public readonly struct Upload
{
}

/// <summary>
/// One operation to send: its name, document and formatted variables, plus context data that
/// the transport reads (request URI and HttpClient overrides). The id, files and strategy the
/// generated clients pass change nothing here: the full query text is always sent, with no files.
/// </summary>
public sealed class OperationRequest
{
    public OperationRequest(
        string? id,
        string name,
        IDocument document,
        IReadOnlyDictionary<string, object?>? variables = null,
        IReadOnlyDictionary<string, Upload?>? files = null,
        RequestStrategy strategy = RequestStrategy.Default)
    {
        Name = name;
        Document = document;
        Variables = variables ?? new Dictionary<string, object?>();
    }

    public string Name { get; }

    public IDocument Document { get; }

    public IReadOnlyDictionary<string, object?> Variables { get; }

    public IDictionary<string, object?> ContextData { get; } = new Dictionary<string, object?>();
}

/// <summary>
/// Thrown by generated code when a value cannot be read or written.
/// </summary>
public class GraphQLClientException : Exception
{
    public GraphQLClientException(string message) : base(message)
    {
    }
}

/*
 * Defines the UpdateLinkCover mutation in two parts. A document type holds the operation text as
 * UTF-8 bytes together with a hash. A client class turns a Guid id and a list of strings into
 * request variables and sends them through an injected operation executor. Input values pass
 * through formatters that the public constructor looks up once by GraphQL type name, UUID and
 * String. With copies carry those formatters and the executor forward and append one request
 * action. ExecuteAsync formats the variables, wraps them in a request tied to the single document
 * instance, applies the actions in order, then awaits the executor.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// Holds the mutation text and its hash. The private constructor and the static Instance make a
/// single shared object that every request refers to.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UpdateLinkCoverMutationDocument : global::StrawberryShake.IDocument
{
    /// <summary>
    /// The Value of this hash becomes the id of every request built by UpdateLinkCoverMutation.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "024265cbb9613795e23fbe22a9f9dab6");
    
    private UpdateLinkCoverMutationDocument()
    {
    }

    /// <summary>
    /// Marks the document as a mutation, not a query, for the library.
    /// </summary>
    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

    /// <summary>
    /// Each read of Body allocates a new array from this byte list and exposes it as a read-only
    /// span.
    /// </summary>
    public global::System.ReadOnlySpan<byte> Body => new byte[]
    {
        0x6D,0x75,0x74,0x61,0x74,0x69,0x6F,0x6E,0x20,0x55,0x70,0x64,0x61,0x74,0x65,0x4C,
        0x69,0x6E,0x6B,0x43,0x6F,0x76,0x65,0x72,0x28,0x24,0x69,0x64,0x3A,0x20,0x55,0x55,
        0x49,0x44,0x21,0x2C,0x20,0x24,0x63,0x6F,0x76,0x65,0x72,0x3A,0x20,0x5B,0x53,0x74,
        0x72,0x69,0x6E,0x67,0x21,0x5D,0x21,0x29,0x20,0x7B,0x20,0x6C,0x69,0x6E,0x6B,0x73,
        0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x75,0x70,
        0x64,0x61,0x74,0x65,0x28,0x69,0x64,0x3A,0x20,0x24,0x69,0x64,0x2C,0x20,0x61,0x74,
        0x74,0x72,0x73,0x3A,0x20,0x7B,0x20,0x63,0x6F,0x76,0x65,0x72,0x3A,0x20,0x24,0x63,
        0x6F,0x76,0x65,0x72,0x20,0x7D,0x29,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,
        0x6E,0x61,0x6D,0x65,0x20,0x69,0x64,0x20,0x63,0x6F,0x76,0x65,0x72,0x20,0x7D,0x20,
        0x7D,0x20,0x7D
    };

    /// <summary>
    /// Decodes Body as UTF-8 to give the operation text.
    /// </summary>
    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    
    /// <summary>
    /// Created once during type initialization and then reused by every request.
    /// </summary>
    public static UpdateLinkCoverMutationDocument Instance { get; } = new UpdateLinkCoverMutationDocument();
}

/// <inheritdoc />
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UpdateLinkCoverMutation
    : global::Ixdalor.GraphQL.IUpdateLinkCoverMutation
    , global::StrawberryShake.IOperationRequestFactory
{
    /// <summary>
    /// The executor is passed unchanged to every instance derived through With.
    /// </summary>
    private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateLinkCoverResult> _operationExecutor;
    /// <summary>
    /// Request actions, run in insertion order by ExecuteAsync. The array starts empty.
    /// </summary>
    private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;
    /// <summary>
    /// Formatter for the GraphQL UUID type. It is resolved once by the public constructor and used
    /// by FormatId.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
    /// <summary>
    /// Formatter for the GraphQL String type, applied to each element in FormatCover.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
    
    public UpdateLinkCoverMutation(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateLinkCoverResult> operationExecutor,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        // A null executor throws ArgumentNullException at construction.
        _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
        // Both formatters are looked up by GraphQL type name here, so every later execute reuses
        // the same pair and never returns to the resolver.
        _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        _stringFormatter = serializerResolver.GetInputValueFormatter("String");
    }

    /// <summary>
    /// Only With calls this constructor. It receives formatters that are already resolved, so a
    /// derived instance does not need the serializer resolver.
    /// </summary>
    private UpdateLinkCoverMutation(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateLinkCoverResult> operationExecutor,
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter, global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
    {
        _operationExecutor = operationExecutor;
        _configure = configure;
        _stringFormatter = stringFormatter;
        _uUIDFormatter = uUIDFormatter;
}
    
    global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(global::Ixdalor.GraphQL.IUpdateLinkCoverResult);

    /// <summary>
    /// The arguments follow the private constructor's order: actions, then the string formatter,
    /// then the UUID formatter. Swapping the last two would send ids through the String formatter.
    /// </summary>
    public global::Ixdalor.GraphQL.IUpdateLinkCoverMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        => new UpdateLinkCoverMutation(_operationExecutor, _configure.Add(configure), _stringFormatter, _uUIDFormatter);

    public global::Ixdalor.GraphQL.IUpdateLinkCoverMutation WithRequestUri(global::System.Uri? requestUri)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

    public global::Ixdalor.GraphQL.IUpdateLinkCoverMutation WithHttpClient(global::System.Net.Http.HttpClient? httpClient)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

    
    /// <summary>
    /// Variables are formatted inside CreateRequest. A null cover list or a null element therefore
    /// throws ArgumentNullException before any action runs or the executor is reached.
    /// </summary>
    public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateLinkCoverResult>> ExecuteAsync(global::System.Guid id, global::System.Collections.Generic.IReadOnlyList<global::System.String> cover,
        global::System.Threading.CancellationToken cancellationToken = default)
    {
        var request = CreateRequest(id, cover);
        foreach (var configure in _configure)
        {
            configure(request);
        }

        return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Builds the request from id and cover and hands it to the executor's Watch along with the
    /// optional strategy, which is null by default.
    /// </summary>
    public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateLinkCoverResult>> Watch(global::System.Guid id, global::System.Collections.Generic.IReadOnlyList<global::System.String> cover,
        global::StrawberryShake.ExecutionStrategy? strategy = null)
    {
        var request = CreateRequest(id, cover);
        return _operationExecutor.Watch(request, strategy);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Guid id, global::System.Collections.Generic.IReadOnlyList<global::System.String> cover)
    {
        // For example, id g and cover ["a","b"] give two entries: "id" holds the formatted g, and
        // "cover" holds a list of two formatted strings.
        var variables = new global::System.Collections.Generic.Dictionary<string, object?>
        {
            { "id", FormatId(id) },
            { "cover", FormatCover(cover) }
        };

        return CreateRequest(variables);
    }

    /// <summary>
    /// Every request carries the shared document, its hash value as id, the name UpdateLinkCover
    /// and the default request strategy. No files are attached.
    /// </summary>
    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        => new(
            id: global::Ixdalor.GraphQL.UpdateLinkCoverMutationDocument.Instance.Hash.Value,
            name: "UpdateLinkCover",
            document: global::Ixdalor.GraphQL.UpdateLinkCoverMutationDocument.Instance,
            variables: variables,
            files: null,
            strategy: global::StrawberryShake.RequestStrategy.Default);

    /// <summary>
    /// Guid is a value type, so no null check is needed before formatting.
    /// </summary>
    private object? FormatId(global::System.Guid value)
        => _uUIDFormatter.Format(value);
    /// <summary>
    /// Copies the list element by element into a new list, keeping the order, and formats each
    /// element. An empty list gives an empty list. A null list or any null element throws
    /// ArgumentNullException. For ["a", null], the throw comes after "a" has been formatted, so no
    /// partial list is returned.
    /// </summary>
    private object? FormatCover(global::System.Collections.Generic.IReadOnlyList<global::System.String> value)
    {
        if (value is null)
        {
            throw new global::System.ArgumentNullException(nameof(value));
        }

        var temp = new global::System.Collections.Generic.List<object?>();
        foreach (var value_elm in value)
        {
            if (value_elm is null)
            {
                throw new global::System.ArgumentNullException(nameof(value_elm));
            }

            temp.Add(_stringFormatter.Format(value_elm));
        }

        return temp;
    }
    /// <summary>
    /// Builds a request straight from a dictionary whose values are assumed to be formatted
    /// already. FormatId, FormatCover and their null checks are not run on this path.
    /// </summary>
    global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        => CreateRequest(variables);
}

/*
 * Defines the UpdateLink mutation in two parts. A document type holds the operation text as UTF-8
 * bytes with its hash. A client class takes a Guid id and a LinkUpdateAttrs object, formats both,
 * and sends them through an injected operation executor. The public constructor resolves the UUID
 * and LinkUpdateAttrs formatters once. With returns a copy that shares the executor and formatters
 * but has one more request action. ExecuteAsync builds the variables dictionary, wraps it in a
 * request bound to the single document instance, runs the actions in order, then awaits the
 * executor.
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
/// A single shared document, reachable only through Instance because the constructor is private.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UpdateLinkMutationDocument : global::StrawberryShake.IDocument
{
    /// <summary>
    /// The hash's Value is used as the request id for every UpdateLink request.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "eaa682d31cb0790b271ffc0161d79b61");
    
    private UpdateLinkMutationDocument()
    {
    }

    /// <summary>
    /// Tells the library that this operation is a mutation.
    /// </summary>
    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

    /// <summary>
    /// The operation text as UTF-8 bytes. Every read of Body allocates a fresh array behind the
    /// returned span.
    /// </summary>
    public global::System.ReadOnlySpan<byte> Body => new byte[]
    {
        0x6D,0x75,0x74,0x61,0x74,0x69,0x6F,0x6E,0x20,0x55,0x70,0x64,0x61,0x74,0x65,0x4C,
        0x69,0x6E,0x6B,0x28,0x24,0x69,0x64,0x3A,0x20,0x55,0x55,0x49,0x44,0x21,0x2C,0x20,
        0x24,0x61,0x74,0x74,0x72,0x73,0x3A,0x20,0x4C,0x69,0x6E,0x6B,0x55,0x70,0x64,0x61,
        0x74,0x65,0x41,0x74,0x74,0x72,0x73,0x21,0x29,0x20,0x7B,0x20,0x6C,0x69,0x6E,0x6B,
        0x73,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x75,
        0x70,0x64,0x61,0x74,0x65,0x28,0x69,0x64,0x3A,0x20,0x24,0x69,0x64,0x2C,0x20,0x61,
        0x74,0x74,0x72,0x73,0x3A,0x20,0x24,0x61,0x74,0x74,0x72,0x73,0x29,0x20,0x7B,0x20,
        0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x69,0x64,0x20,0x6E,0x61,
        0x6D,0x65,0x20,0x61,0x6C,0x6C,0x6F,0x77,0x43,0x6F,0x6D,0x6D,0x65,0x6E,0x74,0x73,
        0x20,0x61,0x6C,0x6C,0x6F,0x77,0x44,0x6F,0x77,0x6E,0x6C,0x6F,0x61,0x64,0x73,0x20,
        0x61,0x6C,0x6C,0x6F,0x77,0x55,0x70,0x6C,0x6F,0x61,0x64,0x73,0x20,0x72,0x65,0x71,
        0x75,0x69,0x72,0x65,0x46,0x6F,0x6C,0x64,0x65,0x72,0x4E,0x61,0x6D,0x65,0x20,0x6B,
        0x65,0x65,0x70,0x46,0x6F,0x6C,0x64,0x65,0x72,0x53,0x74,0x72,0x75,0x63,0x74,0x75,
        0x72,0x65,0x20,0x7D,0x20,0x7D,0x20,0x7D
    };

    /// <summary>
    /// Returns Body decoded as UTF-8 text.
    /// </summary>
    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    
    /// <summary>
    /// Built once during type initialization. All requests share this instance.
    /// </summary>
    public static UpdateLinkMutationDocument Instance { get; } = new UpdateLinkMutationDocument();
}

/// <inheritdoc />
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UpdateLinkMutation
    : global::Ixdalor.GraphQL.IUpdateLinkMutation
    , global::StrawberryShake.IOperationRequestFactory
{
    private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateLinkResult> _operationExecutor;
    /// <summary>
    /// Request actions, executed in insertion order by ExecuteAsync. The array is empty by default.
    /// </summary>
    private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;
    /// <summary>
    /// Formats the Guid id. It is resolved once under the GraphQL type name UUID.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
    /// <summary>
    /// Formats the whole attrs object as a single value, resolved under the type name
    /// LinkUpdateAttrs.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _linkUpdateAttrsFormatter;
    
    public UpdateLinkMutation(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateLinkResult> operationExecutor,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        // A null executor is rejected at construction with ArgumentNullException.
        _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
        _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        // Formatters are resolved once here, so each execute reuses them without another lookup.
        _linkUpdateAttrsFormatter = serializerResolver.GetInputValueFormatter("LinkUpdateAttrs");
    }

    /// <summary>
    /// Only With calls this constructor. It carries the resolved formatters forward, so copies
    /// never touch the serializer resolver.
    /// </summary>
    private UpdateLinkMutation(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateLinkResult> operationExecutor,
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,global::StrawberryShake.Serialization.IInputValueFormatter linkUpdateAttrsFormatter, global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
    {
        _operationExecutor = operationExecutor;
        _configure = configure;
        _linkUpdateAttrsFormatter = linkUpdateAttrsFormatter;
        _uUIDFormatter = uUIDFormatter;
}
    
    global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(global::Ixdalor.GraphQL.IUpdateLinkResult);

    /// <summary>
    /// The argument order matches the private constructor: actions, then the attrs formatter, then
    /// the UUID formatter. Because ImmutableArray.Add returns a new array, the original instance
    /// keeps its own action list.
    /// </summary>
    public global::Ixdalor.GraphQL.IUpdateLinkMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        => new UpdateLinkMutation(_operationExecutor, _configure.Add(configure), _linkUpdateAttrsFormatter, _uUIDFormatter);

    /// <summary>
    /// Writes the URI under a fixed ContextData key. When chained twice, the later action runs last
    /// and its value remains on the request.
    /// </summary>
    public global::Ixdalor.GraphQL.IUpdateLinkMutation WithRequestUri(global::System.Uri? requestUri)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

    public global::Ixdalor.GraphQL.IUpdateLinkMutation WithHttpClient(global::System.Net.Http.HttpClient? httpClient)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

    
    /// <summary>
    /// Formatting happens inside CreateRequest, so a null attrs throws ArgumentNullException before
    /// any action runs or the executor is called.
    /// </summary>
    public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateLinkResult>> ExecuteAsync(global::System.Guid id, global::Ixdalor.GraphQL.LinkUpdateAttrs attrs,
        global::System.Threading.CancellationToken cancellationToken = default)
    {
        var request = CreateRequest(id, attrs);
        foreach (var configure in _configure)
        {
            configure(request);
        }

        // ConfigureAwait(false) lets the continuation run without the caller's synchronization
        // context.
        return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Builds the request from id and attrs and passes it to the executor's Watch with the optional
    /// strategy.
    /// </summary>
    public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateLinkResult>> Watch(global::System.Guid id, global::Ixdalor.GraphQL.LinkUpdateAttrs attrs,
        global::StrawberryShake.ExecutionStrategy? strategy = null)
    {
        var request = CreateRequest(id, attrs);
        return _operationExecutor.Watch(request, strategy);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Guid id, global::Ixdalor.GraphQL.LinkUpdateAttrs attrs)
    {
        // Produces two entries. For example, id g and attrs a give "id" holding the formatted g
        // and "attrs" holding the formatted a.
        var variables = new global::System.Collections.Generic.Dictionary<string, object?>
        {
            { "id", FormatId(id) },
            { "attrs", FormatAttrs(attrs) }
        };

        return CreateRequest(variables);
    }

    /// <summary>
    /// Every request carries the shared document, its hash value as id, the name UpdateLink and the
    /// default strategy. No files are attached.
    /// </summary>
    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        => new(
            id: global::Ixdalor.GraphQL.UpdateLinkMutationDocument.Instance.Hash.Value,
            name: "UpdateLink",
            document: global::Ixdalor.GraphQL.UpdateLinkMutationDocument.Instance,
            variables: variables,
            files: null,
            strategy: global::StrawberryShake.RequestStrategy.Default);

    /// <summary>
    /// Guid cannot be null, so the value goes straight to the UUID formatter.
    /// </summary>
    private object? FormatId(global::System.Guid value)
        => _uUIDFormatter.Format(value);
    /// <summary>
    /// A null attrs throws ArgumentNullException. Otherwise the whole object is handed to the
    /// LinkUpdateAttrs formatter in a single call.
    /// </summary>
    private object? FormatAttrs(global::Ixdalor.GraphQL.LinkUpdateAttrs value)
        => value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _linkUpdateAttrsFormatter.Format(value);
    /// <summary>
    /// Builds a request directly from a dictionary the caller supplies, skipping FormatId,
    /// FormatAttrs and their null checks.
    /// </summary>
    global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        => CreateRequest(variables);
}

/*
 * Defines the UpdateUserRole mutation in two parts. A document type holds the operation text as
 * UTF-8 bytes and a hash. A client class takes a Guid id and a UserInviteUpdateAttrs object and
 * sends them through an injected operation executor. The public constructor resolves formatters
 * for UUID and UserInviteUpdateAttrs once, and every copy made by With reuses them along with the
 * executor. ExecuteAsync formats both inputs into a variables dictionary, builds a request bound
 * to the single document instance, runs any added actions in order, and awaits the result.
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
/// A single shared document. Its private constructor means Instance is the only object of this
/// type.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UpdateUserRoleMutationDocument : global::StrawberryShake.IDocument
{
    /// <summary>
    /// The hash's Value serves as the id of every UpdateUserRole request.
    /// </summary>
    public global::StrawberryShake.DocumentHash Hash { get; } = new global::StrawberryShake.DocumentHash("md5Hash", "7d6faf22857764c5a4988b02a042c898");
    
    private UpdateUserRoleMutationDocument()
    {
    }

    /// <summary>
    /// Identifies the operation to the library as a mutation.
    /// </summary>
    public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Mutation;

    /// <summary>
    /// The operation text as UTF-8 bytes, allocated anew on each read of Body.
    /// </summary>
    public global::System.ReadOnlySpan<byte> Body => new byte[]
    {
        0x6D,0x75,0x74,0x61,0x74,0x69,0x6F,0x6E,0x20,0x55,0x70,0x64,0x61,0x74,0x65,0x55,
        0x73,0x65,0x72,0x52,0x6F,0x6C,0x65,0x28,0x24,0x69,0x64,0x3A,0x20,0x55,0x55,0x49,
        0x44,0x21,0x2C,0x20,0x24,0x61,0x74,0x74,0x72,0x73,0x3A,0x20,0x55,0x73,0x65,0x72,
        0x49,0x6E,0x76,0x69,0x74,0x65,0x55,0x70,0x64,0x61,0x74,0x65,0x41,0x74,0x74,0x72,
        0x73,0x21,0x29,0x20,0x7B,0x20,0x75,0x73,0x65,0x72,0x49,0x6E,0x76,0x69,0x74,0x65,
        0x73,0x20,0x7B,0x20,0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x75,
        0x70,0x64,0x61,0x74,0x65,0x28,0x69,0x64,0x3A,0x20,0x24,0x69,0x64,0x2C,0x20,0x61,
        0x74,0x74,0x72,0x73,0x3A,0x20,0x24,0x61,0x74,0x74,0x72,0x73,0x29,0x20,0x7B,0x20,
        0x5F,0x5F,0x74,0x79,0x70,0x65,0x6E,0x61,0x6D,0x65,0x20,0x69,0x64,0x20,0x75,0x73,
        0x65,0x72,0x52,0x6F,0x6C,0x65,0x20,0x7D,0x20,0x7D,0x20,0x7D
    };

    /// <summary>
    /// Returns Body decoded from UTF-8.
    /// </summary>
    public override string ToString() => global::System.Text.Encoding.UTF8.GetString(Body);
    
    /// <summary>
    /// Built once during type initialization and shared by all requests.
    /// </summary>
    public static UpdateUserRoleMutationDocument Instance { get; } = new UpdateUserRoleMutationDocument();
}

/// <inheritdoc />
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UpdateUserRoleMutation
    : global::Ixdalor.GraphQL.IUpdateUserRoleMutation
    , global::StrawberryShake.IOperationRequestFactory
{
    private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateUserRoleResult> _operationExecutor;
    /// <summary>
    /// Request actions, applied in insertion order by ExecuteAsync. The array starts empty.
    /// </summary>
    private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;
    /// <summary>
    /// Formats the Guid id, resolved once under the GraphQL type name UUID.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
    /// <summary>
    /// Formats the whole attrs object as one value, resolved under the name UserInviteUpdateAttrs.
    /// </summary>
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _userInviteUpdateAttrsFormatter;
    
    public UpdateUserRoleMutation(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateUserRoleResult> operationExecutor,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        // A null executor is rejected at construction with ArgumentNullException.
        _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
        _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        _userInviteUpdateAttrsFormatter = serializerResolver.GetInputValueFormatter("UserInviteUpdateAttrs");
    }

    /// <summary>
    /// Only With calls this constructor. It passes along the resolved formatters so copies never
    /// look them up again.
    /// </summary>
    private UpdateUserRoleMutation(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUpdateUserRoleResult> operationExecutor,
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,global::StrawberryShake.Serialization.IInputValueFormatter userInviteUpdateAttrsFormatter, global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
    {
        _operationExecutor = operationExecutor;
        _configure = configure;
        _userInviteUpdateAttrsFormatter = userInviteUpdateAttrsFormatter;
        _uUIDFormatter = uUIDFormatter;
}
    
    global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(global::Ixdalor.GraphQL.IUpdateUserRoleResult);

    /// <summary>
    /// The arguments follow the private constructor's order: actions, then the attrs formatter,
    /// then the UUID formatter. Because ImmutableArray.Add returns a new array, the original query
    /// keeps its own actions.
    /// </summary>
    public global::Ixdalor.GraphQL.IUpdateUserRoleMutation With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        => new UpdateUserRoleMutation(_operationExecutor, _configure.Add(configure), _userInviteUpdateAttrsFormatter, _uUIDFormatter);

    /// <summary>
    /// Sets the URI under a fixed ContextData key. If the chain sets it twice, the later action
    /// wins because it runs last.
    /// </summary>
    public global::Ixdalor.GraphQL.IUpdateUserRoleMutation WithRequestUri(global::System.Uri? requestUri)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

    public global::Ixdalor.GraphQL.IUpdateUserRoleMutation WithHttpClient(global::System.Net.Http.HttpClient? httpClient)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

    
    /// <summary>
    /// Formatting takes place inside CreateRequest, so a null attrs throws ArgumentNullException
    /// before any action runs or the executor is called.
    /// </summary>
    public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateUserRoleResult>> ExecuteAsync(global::System.Guid id, global::Ixdalor.GraphQL.UserInviteUpdateAttrs attrs,
        global::System.Threading.CancellationToken cancellationToken = default)
    {
        var request = CreateRequest(id, attrs);
        foreach (var configure in _configure)
        {
            configure(request);
        }

        return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Builds the request from id and attrs and passes it to the executor's Watch with the optional
    /// strategy.
    /// </summary>
    public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUpdateUserRoleResult>> Watch(global::System.Guid id, global::Ixdalor.GraphQL.UserInviteUpdateAttrs attrs,
        global::StrawberryShake.ExecutionStrategy? strategy = null)
    {
        var request = CreateRequest(id, attrs);
        return _operationExecutor.Watch(request, strategy);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Guid id, global::Ixdalor.GraphQL.UserInviteUpdateAttrs attrs)
    {
        // For example, id g and attrs a give "id" holding the formatted g and "attrs" holding the
        // formatted a.
        var variables = new global::System.Collections.Generic.Dictionary<string, object?>
        {
            { "id", FormatId(id) },
            { "attrs", FormatAttrs(attrs) }
        };

        return CreateRequest(variables);
    }

    /// <summary>
    /// Every request carries the shared document, its hash value as id, the name UpdateUserRole and
    /// the default strategy. No files are attached.
    /// </summary>
    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        => new(
            id: global::Ixdalor.GraphQL.UpdateUserRoleMutationDocument.Instance.Hash.Value,
            name: "UpdateUserRole",
            document: global::Ixdalor.GraphQL.UpdateUserRoleMutationDocument.Instance,
            variables: variables,
            files: null,
            strategy: global::StrawberryShake.RequestStrategy.Default);

    /// <summary>
    /// Guid cannot be null, so it goes straight to the UUID formatter.
    /// </summary>
    private object? FormatId(global::System.Guid value)
        => _uUIDFormatter.Format(value);
    /// <summary>
    /// A null attrs throws ArgumentNullException. Otherwise the whole object is formatted in one
    /// call by the UserInviteUpdateAttrs formatter.
    /// </summary>
    private object? FormatAttrs(global::Ixdalor.GraphQL.UserInviteUpdateAttrs value)
        => value is null ? throw new global::System.ArgumentNullException(nameof(value)) : _userInviteUpdateAttrsFormatter.Format(value);
    /// <summary>
    /// Builds a request straight from caller-supplied variables, bypassing FormatId, FormatAttrs
    /// and their null checks.
    /// </summary>
    global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object> variables)
        => CreateRequest(variables);
}

#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// Client for the UserInvites query: formats the variables, sends the request through the executor
/// and hands back the typed result.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UserInvitesQuery
    : global::Ixdalor.GraphQL.IUserInvitesQuery
    , global::StrawberryShake.IOperationRequestFactory
{
    private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUserInvitesResult> _operationExecutor;
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _stringFormatter;
    private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

    public UserInvitesQuery(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUserInvitesResult> operationExecutor,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
        _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
        _stringFormatter = serializerResolver.GetInputValueFormatter("String");
    }

    private UserInvitesQuery(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUserInvitesResult> operationExecutor,
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
        global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter,
        global::StrawberryShake.Serialization.IInputValueFormatter stringFormatter)
    {
        _operationExecutor = operationExecutor;
        _configure = configure;
        _uUIDFormatter = uUIDFormatter;
        _stringFormatter = stringFormatter;
    }

    global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IUserInvitesResult);

    public global::Ixdalor.GraphQL.IUserInvitesQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
    {
        return new UserInvitesQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter, _stringFormatter);
    }

    public global::Ixdalor.GraphQL.IUserInvitesQuery WithRequestUri(global::System.Uri requestUri)
    {
        return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
    }

    public global::Ixdalor.GraphQL.IUserInvitesQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
    {
        return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
    }

    public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUserInvitesResult>> ExecuteAsync(global::System.Guid agentId, string folderPath, global::System.Threading.CancellationToken cancellationToken = default)
    {
        var request = CreateRequest(agentId, folderPath);

        foreach (var configure in _configure)
        {
            configure(request);
        }

        return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
    }

    public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUserInvitesResult>> Watch(global::System.Guid agentId, string folderPath, global::StrawberryShake.ExecutionStrategy? strategy = null)
    {
        var request = CreateRequest(agentId, folderPath);
        return _operationExecutor.Watch(request, strategy);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Guid agentId, string folderPath)
    {
        var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
        variables.Add("agentId", FormatAgentId(agentId));
        variables.Add("folderPath", FormatFolderPath(folderPath));
        return CreateRequest(variables);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
    {
        return new global::StrawberryShake.OperationRequest(
            UserInvitesQueryDocument.Instance.Hash.Value,
            "UserInvites",
            UserInvitesQueryDocument.Instance,
            variables,
            null,
            global::StrawberryShake.RequestStrategy.Default);
    }

    private object? FormatAgentId(global::System.Guid value)
    {
        return _uUIDFormatter.Format(value);
    }

    private object? FormatFolderPath(string value)
    {
        if (value is null)
        {
            throw new global::System.ArgumentNullException(nameof(value));
        }

        return _stringFormatter.Format(value);
    }

    global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
        global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables) => CreateRequest(variables);
}

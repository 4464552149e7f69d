#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// Client for the UploadLinkDetails query: formats the variables, sends the request through the executor
/// and hands back the typed result.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UploadLinkDetailsQuery
    : global::Ixdalor.GraphQL.IUploadLinkDetailsQuery
    , global::StrawberryShake.IOperationRequestFactory
{
    private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUploadLinkDetailsResult> _operationExecutor;
    private readonly global::StrawberryShake.Serialization.IInputValueFormatter _uUIDFormatter;
    private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

    public UploadLinkDetailsQuery(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUploadLinkDetailsResult> operationExecutor,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
        _uUIDFormatter = serializerResolver.GetInputValueFormatter("UUID");
    }

    private UploadLinkDetailsQuery(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUploadLinkDetailsResult> operationExecutor,
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure,
        global::StrawberryShake.Serialization.IInputValueFormatter uUIDFormatter)
    {
        _operationExecutor = operationExecutor;
        _configure = configure;
        _uUIDFormatter = uUIDFormatter;
    }

    global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IUploadLinkDetailsResult);

    public global::Ixdalor.GraphQL.IUploadLinkDetailsQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
    {
        return new UploadLinkDetailsQuery(_operationExecutor, _configure.Add(configure), _uUIDFormatter);
    }

    public global::Ixdalor.GraphQL.IUploadLinkDetailsQuery WithRequestUri(global::System.Uri requestUri)
    {
        return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
    }

    public global::Ixdalor.GraphQL.IUploadLinkDetailsQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
    {
        return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
    }

    public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUploadLinkDetailsResult>> ExecuteAsync(global::System.Guid id, global::System.Threading.CancellationToken cancellationToken = default)
    {
        var request = CreateRequest(id);

        foreach (var configure in _configure)
        {
            configure(request);
        }

        return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
    }

    public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUploadLinkDetailsResult>> Watch(global::System.Guid id, global::StrawberryShake.ExecutionStrategy? strategy = null)
    {
        var request = CreateRequest(id);
        return _operationExecutor.Watch(request, strategy);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Guid id)
    {
        var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
        variables.Add("id", FormatId(id));
        return CreateRequest(variables);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
    {
        return new global::StrawberryShake.OperationRequest(
            UploadLinkDetailsQueryDocument.Instance.Hash.Value,
            "UploadLinkDetails",
            UploadLinkDetailsQueryDocument.Instance,
            variables,
            null,
            global::StrawberryShake.RequestStrategy.Default);
    }

    private object? FormatId(global::System.Guid value)
    {
        return _uUIDFormatter.Format(value);
    }

    global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
        global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables) => CreateRequest(variables);
}

#nullable enable

namespace Ixdalor.GraphQL;

/// <summary>
/// Client for the UploadLinks query: formats the variables, sends the request through the executor
/// and hands back the typed result.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class UploadLinksQuery
    : global::Ixdalor.GraphQL.IUploadLinksQuery
    , global::StrawberryShake.IOperationRequestFactory
{
    private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUploadLinksResult> _operationExecutor;
    private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure = global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;

    public UploadLinksQuery(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUploadLinksResult> operationExecutor,
        global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
    {
        _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
    }

    private UploadLinksQuery(
        global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.IUploadLinksResult> operationExecutor,
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure)
    {
        _operationExecutor = operationExecutor;
        _configure = configure;
    }

    global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::Ixdalor.GraphQL.IUploadLinksResult);

    public global::Ixdalor.GraphQL.IUploadLinksQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
    {
        return new UploadLinksQuery(_operationExecutor, _configure.Add(configure));
    }

    public global::Ixdalor.GraphQL.IUploadLinksQuery WithRequestUri(global::System.Uri requestUri)
    {
        return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);
    }

    public global::Ixdalor.GraphQL.IUploadLinksQuery WithHttpClient(global::System.Net.Http.HttpClient httpClient)
    {
        return With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);
    }

    public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUploadLinksResult>> ExecuteAsync(global::System.Threading.CancellationToken cancellationToken = default)
    {
        var request = CreateRequest();

        foreach (var configure in _configure)
        {
            configure(request);
        }

        return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
    }

    public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IUploadLinksResult>> Watch(global::StrawberryShake.ExecutionStrategy? strategy = null)
    {
        var request = CreateRequest();
        return _operationExecutor.Watch(request, strategy);
    }

    private global::StrawberryShake.OperationRequest CreateRequest()
    {
        return CreateRequest(null);
    }

    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables)
    {
        return new global::StrawberryShake.OperationRequest(
            UploadLinksQueryDocument.Instance.Hash.Value,
            "UploadLinks",
            UploadLinksQueryDocument.Instance,
            variables,
            null,
            global::StrawberryShake.RequestStrategy.Default);
    }

    global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
        global::System.Collections.Generic.IReadOnlyDictionary<string, object?>? variables) => CreateRequest();
}

/*
 * Builds and sends the TermsAcceptance query through an injected operation executor. The query
 * takes no variables, so each request is made from the shared TermsAcceptanceQueryDocument
 * instance, with the document's hash value as its id and the fixed operation name. With,
 * WithRequestUri and WithHttpClient never change the current object. Each returns a new instance
 * whose list of request actions is one longer, and ExecuteAsync runs those actions in order on a
 * fresh request before handing it to the executor.
 */
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Transport;

#nullable enable

namespace Ixdalor.GraphQL;

/// <inheritdoc />
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
public class TermsAcceptanceQuery
    : global::Ixdalor.GraphQL.ITermsAcceptanceQuery
    , global::StrawberryShake.IOperationRequestFactory
{
    /// <summary>
    /// Sends requests and returns or streams results. It is passed unchanged to every instance that
    /// With derives from this one.
    /// </summary>
    private readonly global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ITermsAcceptanceResult> _operationExecutor;
    /// <summary>
    /// Actions applied to the request in ExecuteAsync, in the order they were added. It starts
    /// empty, so a query built through the public constructor sends the request exactly as
    /// CreateRequest builds it.
    /// </summary>
    private readonly global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> _configure =
        global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>>.Empty;
    public TermsAcceptanceQuery(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ITermsAcceptanceResult> operationExecutor)
    {
        // A null executor fails here with ArgumentNullException instead of failing later on the
        // first execute.
        _operationExecutor = operationExecutor ?? throw new global::System.ArgumentNullException(nameof(operationExecutor));
    }

    /// <summary>
    /// Only With calls this constructor, to carry the executor forward with an extended action
    /// list. The executor already passed the null check in the instance it came from.
    /// </summary>
    private TermsAcceptanceQuery(global::StrawberryShake.IOperationExecutor<global::Ixdalor.GraphQL.ITermsAcceptanceResult> operationExecutor, global::System.Collections.Immutable.ImmutableArray<global::System.Action<global::StrawberryShake.OperationRequest>> configure)
    {
        _operationExecutor = operationExecutor;
        _configure = configure;
    }
    /// <summary>
    /// Reports to the request factory contract which result interface this operation produces.
    /// </summary>
    global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType { get; } = typeof(global::Ixdalor.GraphQL.ITermsAcceptanceResult);

    /// <summary>
    /// ImmutableArray.Add returns a new array, so this instance and any earlier copies keep their
    /// own actions. For example, q.WithRequestUri(u).WithHttpClient(c) yields a query with two
    /// actions that run in that order, while q itself still has none.
    /// </summary>
    public global::Ixdalor.GraphQL.ITermsAcceptanceQuery With(global::System.Action<global::StrawberryShake.OperationRequest> configure)
        => new TermsAcceptanceQuery(_operationExecutor, _configure.Add(configure));

    /// <summary>
    /// Stores the URI under a fixed ContextData key. If a chain calls this twice, the later action
    /// writes the same key last, so its value is the one left on the request.
    /// </summary>
    public global::Ixdalor.GraphQL.ITermsAcceptanceQuery WithRequestUri(global::System.Uri? requestUri)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.RequestUri"] = requestUri);

    /// <summary>
    /// Stores the HttpClient under its own ContextData key, so it does not overwrite a URI set by
    /// WithRequestUri.
    /// </summary>
    public global::Ixdalor.GraphQL.ITermsAcceptanceQuery WithHttpClient(global::System.Net.Http.HttpClient? httpClient)
        => With(r => r.ContextData["StrawberryShake.Transport.Http.HttpConnection.HttpClient"] = httpClient);

    
    /// <summary>
    /// A new request is built on every call, so the actions never see or change a request from an
    /// earlier call.
    /// </summary>
    public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ITermsAcceptanceResult>> ExecuteAsync(global::System.Threading.CancellationToken cancellationToken = default)
    {
        var request = CreateRequest();
        foreach (var configure in _configure)
        {
            configure(request);
        }

        // ConfigureAwait(false) lets the continuation resume without the caller's synchronization
        // context.
        return await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);
    }

    public global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.ITermsAcceptanceResult>> Watch(
        global::StrawberryShake.ExecutionStrategy? strategy = null)
    {
        var request = CreateRequest();
        return _operationExecutor.Watch(request, strategy);
    }

    private global::StrawberryShake.OperationRequest CreateRequest()
        => CreateRequest((global::System.Collections.Generic.IReadOnlyDictionary<string, object>?)null);

    /// <summary>
    /// Builds the request from the shared document instance, using its hash value as the id and
    /// TermsAcceptance as the name, with no variables or files and the default request strategy.
    /// </summary>
    private global::StrawberryShake.OperationRequest CreateRequest(global::System.Collections.Generic.IReadOnlyDictionary<string, object>? variables)
        => new(
            id: global::Ixdalor.GraphQL.TermsAcceptanceQueryDocument.Instance.Hash.Value,
            name: "TermsAcceptance",
            document: global::Ixdalor.GraphQL.TermsAcceptanceQueryDocument.Instance,
            variables: null,
            files: null,
            strategy: global::StrawberryShake.RequestStrategy.Default);
    
    /// <summary>
    /// Lets generic code that holds only the factory interface obtain a request for this operation
    /// without going through ExecuteAsync.
    /// </summary>
    global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(global::System.Collections.Generic.IReadOnlyDictionary<string, object>? variables)
        => CreateRequest();
}

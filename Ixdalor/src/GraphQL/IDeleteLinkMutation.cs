namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeleteLinkMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.IDeleteLinkMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.IDeleteLinkMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.IDeleteLinkMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IDeleteLinkResult>> ExecuteAsync(
        System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IDeleteLinkResult>> Watch(
        System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

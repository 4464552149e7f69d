namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkPasswordMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.IClearUploadLinkPasswordMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.IClearUploadLinkPasswordMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.IClearUploadLinkPasswordMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IClearUploadLinkPasswordResult>> ExecuteAsync(
        System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IClearUploadLinkPasswordResult>> Watch(
        System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

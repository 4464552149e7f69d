namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IClearUploadLinkExpirationMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.IClearUploadLinkExpirationMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.IClearUploadLinkExpirationMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.IClearUploadLinkExpirationMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IClearUploadLinkExpirationResult>> ExecuteAsync(
        System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IClearUploadLinkExpirationResult>> Watch(
        System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

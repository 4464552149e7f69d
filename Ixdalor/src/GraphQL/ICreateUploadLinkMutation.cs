namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateUploadLinkMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICreateUploadLinkMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICreateUploadLinkMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICreateUploadLinkMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateUploadLinkResult>> ExecuteAsync(
        global::Ixdalor.GraphQL.UploadLinkCreateAttrs attrs,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateUploadLinkResult>> Watch(
        global::Ixdalor.GraphQL.UploadLinkCreateAttrs attrs,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IChangeLicensePriceMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.IChangeLicensePriceMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.IChangeLicensePriceMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.IChangeLicensePriceMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IChangeLicensePriceResult>> ExecuteAsync(
        System.Guid workspaceId,
        global::Ixdalor.GraphQL.ChangePriceIntent intent,
        string idempotencyKey,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IChangeLicensePriceResult>> Watch(
        System.Guid workspaceId,
        global::Ixdalor.GraphQL.ChangePriceIntent intent,
        string idempotencyKey,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

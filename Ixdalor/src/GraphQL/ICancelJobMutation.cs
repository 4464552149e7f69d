namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelJobMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICancelJobMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICancelJobMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICancelJobMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICancelJobResult>> ExecuteAsync(
        System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICancelJobResult>> Watch(
        System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

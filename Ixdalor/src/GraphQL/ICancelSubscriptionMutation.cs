namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICancelSubscriptionMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICancelSubscriptionMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICancelSubscriptionMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICancelSubscriptionMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICancelSubscriptionResult>> ExecuteAsync(
        System.Guid workspaceId,
        global::Ixdalor.GraphQL.CancellationParams @params,
        string idempotencyKey,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICancelSubscriptionResult>> Watch(
        System.Guid workspaceId,
        global::Ixdalor.GraphQL.CancellationParams @params,
        string idempotencyKey,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICompleteCardSetupMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICompleteCardSetupMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICompleteCardSetupMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICompleteCardSetupMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICompleteCardSetupResult>> ExecuteAsync(
        System.Guid workspaceId,
        string sessionId,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICompleteCardSetupResult>> Watch(
        System.Guid workspaceId,
        string sessionId,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

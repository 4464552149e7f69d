namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateCardSetupSessionMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICreateCardSetupSessionMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICreateCardSetupSessionMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICreateCardSetupSessionMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateCardSetupSessionResult>> ExecuteAsync(
        System.Guid workspaceId,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateCardSetupSessionResult>> Watch(
        System.Guid workspaceId,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

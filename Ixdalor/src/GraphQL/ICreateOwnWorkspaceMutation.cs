namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateOwnWorkspaceMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICreateOwnWorkspaceMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICreateOwnWorkspaceMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICreateOwnWorkspaceMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateOwnWorkspaceResult>> ExecuteAsync(
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateOwnWorkspaceResult>> Watch(
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

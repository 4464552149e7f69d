namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeletePendingUserInviteMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.IDeletePendingUserInviteMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.IDeletePendingUserInviteMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.IDeletePendingUserInviteMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IDeletePendingUserInviteResult>> ExecuteAsync(
        System.Guid pendingUserInviteId,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IDeletePendingUserInviteResult>> Watch(
        System.Guid pendingUserInviteId,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

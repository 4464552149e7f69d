namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateReplyMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICreateReplyMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICreateReplyMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICreateReplyMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateReplyResult>> ExecuteAsync(
        System.Guid parentId,
        string viewingSri,
        global::Ixdalor.GraphQL.MessageCreateAttrs attrs,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateReplyResult>> Watch(
        System.Guid parentId,
        string viewingSri,
        global::Ixdalor.GraphQL.MessageCreateAttrs attrs,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

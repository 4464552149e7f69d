namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeleteCommentMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.IDeleteCommentMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.IDeleteCommentMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.IDeleteCommentMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IDeleteCommentResult>> ExecuteAsync(
        System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.IDeleteCommentResult>> Watch(
        System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

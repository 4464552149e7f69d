namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateCommentMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICreateCommentMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICreateCommentMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICreateCommentMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateCommentResult>> ExecuteAsync(
        string sri,
        global::Ixdalor.GraphQL.ChannelInput channel,
        global::Ixdalor.GraphQL.CommentCreateAttrs attrs,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateCommentResult>> Watch(
        string sri,
        global::Ixdalor.GraphQL.ChannelInput channel,
        global::Ixdalor.GraphQL.CommentCreateAttrs attrs,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateLinkMutation
    : StrawberryShake.IOperationRequestFactory
{
    new Ixdalor.GraphQL.ICreateLinkMutation With(
        global::System.Action<StrawberryShake.OperationRequest> configure);

    new Ixdalor.GraphQL.ICreateLinkMutation WithRequestUri(
        global::System.Uri requestUri);

    new Ixdalor.GraphQL.ICreateLinkMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateLinkResult>> ExecuteAsync(
        global::Ixdalor.GraphQL.LinkCreateAttrs attrs,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<StrawberryShake.IOperationResult<Ixdalor.GraphQL.ICreateLinkResult>> Watch(
        global::Ixdalor.GraphQL.LinkCreateAttrs attrs,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

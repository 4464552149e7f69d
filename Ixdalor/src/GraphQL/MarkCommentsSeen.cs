using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMarkCommentsSeenMutation
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.IMarkCommentsSeenMutation With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.IMarkCommentsSeenMutation WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.IMarkCommentsSeenMutation WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IMarkCommentsSeenResult>> ExecuteAsync(
        global::System.Collections.Generic.IReadOnlyList<global::System.Guid> messageIds,
        string viewingSri,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IMarkCommentsSeenResult>> Watch(
        global::System.Collections.Generic.IReadOnlyList<global::System.Guid> messageIds,
        string viewingSri,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMarkCommentsSeenResult
{
    global::Ixdalor.GraphQL.IMarkCommentsSeen_Messages Messages { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMarkCommentsSeen_Messages
{
    bool MarkSeen { get; }
}

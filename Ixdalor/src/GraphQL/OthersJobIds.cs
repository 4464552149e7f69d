using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IOthersJobIdsQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.IOthersJobIdsQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.IOthersJobIdsQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.IOthersJobIdsQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IOthersJobIdsResult>> ExecuteAsync(
        global::Ixdalor.GraphQL.PaginationParams pagination,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IOthersJobIdsResult>> Watch(
        global::Ixdalor.GraphQL.PaginationParams pagination,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IOthersJobIdsResult
{
    global::Ixdalor.GraphQL.IOthersJobIds_Me Me { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IOthersJobIds_Me
{
    global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs OthersJobs { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IOthersJobIds_Me_OthersJobs
{
    global::System.Collections.Generic.IReadOnlyList<
        global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_Edges?>? Edges { get; }

    global::Ixdalor.GraphQL.IOthersJobIds_Me_OthersJobs_PageInfo PageInfo { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IOthersJobIds_Me_OthersJobs_Edges
{
    global::System.Guid Id { get; }

    global::Ixdalor.GraphQL.JobStatus Status { get; }

    string InsertedAt { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IOthersJobIds_Me_OthersJobs_PageInfo
{
    string? EndCursor { get; }

    bool HasNextPage { get; }
}

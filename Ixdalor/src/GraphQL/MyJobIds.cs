using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMyJobIdsQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.IMyJobIdsQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.IMyJobIdsQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.IMyJobIdsQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IMyJobIdsResult>> ExecuteAsync(
        global::Ixdalor.GraphQL.PaginationParams pagination,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.IMyJobIdsResult>> Watch(
        global::Ixdalor.GraphQL.PaginationParams pagination,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMyJobIdsResult
{
    global::Ixdalor.GraphQL.IMyJobIds_Me Me { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMyJobIds_Me
{
    global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs Jobs { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMyJobIds_Me_Jobs
{
    global::System.Collections.Generic.IReadOnlyList<
        global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_Edges?>? Edges { get; }

    global::Ixdalor.GraphQL.IMyJobIds_Me_Jobs_PageInfo PageInfo { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMyJobIds_Me_Jobs_Edges
{
    global::System.Guid Id { get; }

    global::Ixdalor.GraphQL.JobStatus Status { get; }

    string InsertedAt { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface IMyJobIds_Me_Jobs_PageInfo
{
    string? EndCursor { get; }

    bool HasNextPage { get; }
}

/*
 * Lists the current user's jobs with their Id and Status, using a GraphQL query that takes no
 * variables. ExecuteAsync takes only a cancellation token and Watch only an optional strategy, so
 * every call carries identical variables. The reply walks Me to Jobs to Edges, and each edge pairs
 * a job Guid with a JobStatus value.
 */
#pragma warning disable

namespace Ixdalor.GraphQL
{
    using global::System;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Transport.Http;

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInFlightJobsBadgeQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IInFlightJobsBadgeQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IInFlightJobsBadgeQuery WithRequestUri(
            global::System.Uri requestUri);

        IInFlightJobsBadgeQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInFlightJobsBadgeResult>> ExecuteAsync(
            global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// There are no arguments to vary, so each subscription to Watch observes the same query.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInFlightJobsBadgeResult>> Watch(
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInFlightJobsBadgeResult
    {
        global::Ixdalor.GraphQL.IInFlightJobsBadge_Me Me { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInFlightJobsBadge_Me
    {
        global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs Jobs { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInFlightJobsBadge_Me_Jobs
    {
        /// <summary>
        /// Edges is a list, so an empty list means the reply held no jobs, and its Count gives how
        /// many came back.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IInFlightJobsBadge_Me_Jobs_Edges> Edges { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInFlightJobsBadge_Me_Jobs_Edges
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.JobStatus Status { get; }
    }
}

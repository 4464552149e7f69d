/*
 * Reads only an entry's Id and HashState, locating the entry by agent Guid and path. It takes the
 * same variables as the entry-comments query but selects far less, so each call through
 * ExecuteAsync or a Watch subscription returns just these two fields.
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
    public interface IEntryHashStateQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IEntryHashStateQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IEntryHashStateQuery WithRequestUri(
            global::System.Uri requestUri);

        IEntryHashStateQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IEntryHashStateResult>> ExecuteAsync(
            global::System.Guid agentId,
            string path,
            global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Watch takes agentId and path like ExecuteAsync; its results arrive through the returned
        /// IObservable.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IEntryHashStateResult>> Watch(
            global::System.Guid agentId,
            string path,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryHashStateResult
    {
        global::Ixdalor.GraphQL.IEntryHashState_Entry Entry { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryHashState_Entry
    {
        string Id { get; }

        /// <summary>
        /// Nullable, so a missing hash state comes back as null rather than as a default value;
        /// check it before use.
        /// </summary>
        global::Ixdalor.GraphQL.FileHashState? HashState { get; }
    }
}

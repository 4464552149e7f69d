/*
 * Describes the client contract for a GraphQL mutation that deletes an upload link by Guid, plus
 * the nested reply shape. Calls flow through the chainable With, WithRequestUri and WithHttpClient
 * configurators, then ExecuteAsync or Watch. The reply is read as UploadLinks, then Delete, then
 * the link's Id and SoftDeletedAt.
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
    public interface IDeleteUploadLinkMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IDeleteUploadLinkMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IDeleteUploadLinkMutation WithRequestUri(
            global::System.Uri requestUri);

        IDeleteUploadLinkMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IDeleteUploadLinkResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Watch takes the same id as ExecuteAsync but yields an IObservable; strategy is a
        /// nullable ExecutionStrategy and may be left at its default of null.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IDeleteUploadLinkResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteUploadLinkResult
    {
        global::Ixdalor.GraphQL.IDeleteUploadLink_UploadLinks UploadLinks { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteUploadLink_UploadLinks
    {
        global::Ixdalor.GraphQL.IDeleteUploadLink_UploadLinks_Delete Delete { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteUploadLink_UploadLinks_Delete
    {
        global::System.Guid Id { get; }

        /// <summary>
        /// Nullable, so a null value means the reply carried no soft-delete timestamp; check
        /// HasValue before reading Value.
        /// </summary>
        global::System.Nullable<global::System.DateTimeOffset> SoftDeletedAt { get; }
    }
}

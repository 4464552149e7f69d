/*
 * Describes the contract for a GraphQL mutation that expires a link identified by a Guid. The
 * configuration methods chain by returning IExpireLinkMutation. ExecuteAsync sends the mutation
 * once, and Watch yields an observable of results. The reply nests Links, then Expire, which
 * exposes only the link's Id, so any other link state must be fetched by another operation.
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
    public interface IExpireLinkMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IExpireLinkMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IExpireLinkMutation WithRequestUri(
            global::System.Uri requestUri);

        IExpireLinkMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        /// <summary>
        /// The task's IOperationResult wraps an IExpireLinkResult; cancellationToken defaults to
        /// CancellationToken.None.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IExpireLinkResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IExpireLinkResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IExpireLinkResult
    {
        global::Ixdalor.GraphQL.IExpireLink_Links Links { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IExpireLink_Links
    {
        global::Ixdalor.GraphQL.IExpireLink_Links_Expire Expire { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IExpireLink_Links_Expire
    {
        /// <summary>
        /// Only the Id comes back, unlike the upload-link expire reply, which also carries
        /// ExpiresAt.
        /// </summary>
        global::System.Guid Id { get; }
    }
}

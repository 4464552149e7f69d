/*
 * Describes the contract for a GraphQL mutation that expires an upload link by Guid and returns
 * its Id and ExpiresAt. Callers configure the operation through the chainable With methods, then
 * call ExecuteAsync for a single result or Watch for an observable one. The reply is read as
 * UploadLinks, then Expire.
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
    public interface IExpireUploadLinkMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IExpireUploadLinkMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IExpireUploadLinkMutation WithRequestUri(
            global::System.Uri requestUri);

        IExpireUploadLinkMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IExpireUploadLinkResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Watch shares the id variable with ExecuteAsync; its strategy argument is a nullable
        /// ExecutionStrategy that defaults to null.
        /// </summary>
        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IExpireUploadLinkResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IExpireUploadLinkResult
    {
        global::Ixdalor.GraphQL.IExpireUploadLink_UploadLinks UploadLinks { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IExpireUploadLink_UploadLinks
    {
        global::Ixdalor.GraphQL.IExpireUploadLink_UploadLinks_Expire Expire { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IExpireUploadLink_UploadLinks_Expire
    {
        global::System.Guid Id { get; }

        /// <summary>
        /// A nullable DateTimeOffset, so the reply may carry no expiry; read it through HasValue. A
        /// DateTimeOffset keeps its UTC offset, so compare instants rather than local clock
        /// readings.
        /// </summary>
        global::System.Nullable<global::System.DateTimeOffset> ExpiresAt { get; }
    }
}

/*
 * Describes the client contract for a GraphQL mutation that deletes one user invite, keyed by a
 * Guid named userInviteId rather than id as in the neighbouring delete mutations. Configuration
 * calls chain and return the same interface. ExecuteAsync sends the mutation once, and Watch
 * returns an observable of results. The reply nests UserInvites, then DeleteUserInvite, which
 * carries only the Id.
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
    public interface IDeleteUserInviteMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IDeleteUserInviteMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IDeleteUserInviteMutation WithRequestUri(
            global::System.Uri requestUri);

        IDeleteUserInviteMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        /// <summary>
        /// The token defaults to default, which equals CancellationToken.None, so the call cannot
        /// be cancelled unless a real token is passed.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IDeleteUserInviteResult>> ExecuteAsync(
            global::System.Guid userInviteId,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IDeleteUserInviteResult>> Watch(
            global::System.Guid userInviteId,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteUserInviteResult
    {
        global::Ixdalor.GraphQL.IDeleteUserInvite_UserInvites UserInvites { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteUserInvite_UserInvites
    {
        /// <summary>
        /// The nested property is DeleteUserInvite, not Delete as in the storage-provider and
        /// upload-link replies, so code handling several delete replies cannot share one accessor
        /// name.
        /// </summary>
        global::Ixdalor.GraphQL.IDeleteUserInvite_UserInvites_DeleteUserInvite DeleteUserInvite { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IDeleteUserInvite_UserInvites_DeleteUserInvite
    {
        global::System.Guid Id { get; }
    }
}

/*
 * Invites several users to a folder in one call, taking a single BulkInviteUsersParams input. The
 * reply walks UserInvites to BulkInviteUsers, which returns two lists, Invites and
 * PendingUserInvites, both typed with interfaces from the State namespace. The invited-user
 * interface carries a user's Id, PrimaryEmail, DisplayName and ProfilePictureUrl.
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
    public interface IInviteUsersToFolderMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IInviteUsersToFolderMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IInviteUsersToFolderMutation WithRequestUri(
            global::System.Uri requestUri);

        IInviteUsersToFolderMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteUsersToFolderResult>> ExecuteAsync(
            global::Ixdalor.GraphQL.BulkInviteUsersParams @params,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteUsersToFolderResult>> Watch(
            global::Ixdalor.GraphQL.BulkInviteUsersParams @params,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInviteUsersToFolderResult
    {
        global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites UserInvites { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInviteUsersToFolder_UserInvites
    {
        global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers BulkInviteUsers { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInviteUsersToFolder_UserInvites_BulkInviteUsers
    {
        /// <summary>
        /// Invites and PendingUserInvites are separate lists, and either may hold entries after one
        /// call, so read both.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites> Invites { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites> PendingUserInvites { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User
    {
        /// <summary>
        /// The user Id is a Guid, while PrimaryEmail, DisplayName and ProfilePictureUrl are plain
        /// strings.
        /// </summary>
        global::System.Guid Id { get; }

        string PrimaryEmail { get; }

        string DisplayName { get; }

        string ProfilePictureUrl { get; }
    }
}

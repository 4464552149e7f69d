/*
 * Maps the raw response of the folder-invite mutation into typed result objects. The factory takes
 * an InviteUsersToFolderResultInfo, checks each level's __typename, and descends from the invite
 * mutations object into the bulk invite response. That response holds two lists: invites to known
 * users, each with a nested public user, and pending invites that carry an email instead. Both
 * lists are rebuilt item by item in their original order. A null required field throws
 * ArgumentNullException and an unexpected type name throws NotSupportedException; either one
 * aborts the whole mapping.
 */
using System.Numerics;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolderResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.InviteUsersToFolderResult>
    {
        public InviteUsersToFolderResultFactory()
        {
        }

        /// <summary>
        /// Reports the result interface type to callers using the non-generic factory interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IInviteUsersToFolderResult);

        public global::Ixdalor.GraphQL.State.InviteUsersToFolderResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Other info types, and null, reach the ArgumentException below. The snapshot is
            // ignored because the info holds everything needed.
            if (dataInfo is global::Ixdalor.GraphQL.State.InviteUsersToFolderResultInfo resultInfo)
            {
                return new InviteUsersToFolderResult(MapNonNullableIInviteUsersToFolder_UserInvites(resultInfo.UserInvites));
            }
            throw new global::System.ArgumentException("InviteUsersToFolderResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites MapNonNullableIInviteUsersToFolder_UserInvites(UserInviteMutationsData data)
        {
            global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites? exRetVal = null;
            // Uses an exact ordinal match on the type name; any other name throws
            // NotSupportedException.
            if (data.__typename.Equals("UserInviteMutations", global::System.StringComparison.Ordinal))
            {
                // BulkInviteUsers must be present; if it is null, the call throws before any
                // mapping starts.
                exRetVal = new InviteUsersToFolder_UserInvites_UserInviteMutations(MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers(data.BulkInviteUsers ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        private global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers(BulkUserInviteResponseData data)
        {
            global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers? exRetVal = null;
            if (data.__typename.Equals("BulkUserInviteResponse", global::System.StringComparison.Ordinal))
            {
                // Both lists are required, though either may be empty. Arguments are evaluated
                // left to right, so invites are mapped before pending invites, and a failure in
                // the first list is raised before the second is touched.
                exRetVal = new InviteUsersToFolder_UserInvites_BulkInviteUsers_BulkUserInviteResponse(
                    invites: MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_InvitesNonNullableArray(data.Invites ?? throw new global::System.ArgumentNullException()),
                    pendingUserInvites: MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvitesNonNullableArray(data.PendingUserInvites ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Copies the invites into a new list in order. Example: two invites give two results in
        /// the same order, an empty input gives an empty list, and a null input throws
        /// ArgumentNullException.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites> MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_InvitesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<UserInviteData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites> resultList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites>();

            foreach (UserInviteData item in list)
            {
                resultList.Add(MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites(item));
            }

            return resultList;
        }

        private global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites(UserInviteData data)
        {
            global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites? exRetVal = null;
            // Id, UserRole, Path and User are all required; the nested user is mapped only after
            // passing its null check.
            if (data.__typename.Equals("UserInvite", global::System.StringComparison.Ordinal))
            {
                exRetVal = new InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_UserInvite(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    userRole: data.UserRole ?? throw new global::System.ArgumentNullException(),
                    path: data.Path ?? throw new global::System.ArgumentNullException(),
                    user: MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User(data.User ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        private global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User(PublicUserData data)
        {
            global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User? exRetVal = null;
            // Id, PrimaryEmail and DisplayName are required, while ProfilePictureUrl may be null
            // and is passed on unchanged.
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
                exRetVal = new InviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User_PublicUser(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    primaryEmail: data.PrimaryEmail ?? throw new global::System.ArgumentNullException(),
                    displayName: data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    profilePictureUrl: data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Runs the same ordered loop as for invites, this time over pending invites, and returns a
        /// new list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites> MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvitesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<PendingUserInviteData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites> resultList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites>();

            foreach (PendingUserInviteData item in list)
            {
                resultList.Add(MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites(item));
            }

            return resultList;
        }

        private global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites MapNonNullableIInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites(PendingUserInviteData data)
        {
            global::Ixdalor.GraphQL.State.IInviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites? exRetVal = null;
            // A pending invite carries an email address instead of a nested user. Id, Email,
            // UserRole and Path must all be present.
            if (data.__typename.Equals("PendingUserInvite", global::System.StringComparison.Ordinal))
            {
                exRetVal = new InviteUsersToFolder_UserInvites_BulkInviteUsers_PendingUserInvites_PendingUserInvite(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    email: data.Email ?? throw new global::System.ArgumentNullException(),
                    userRole: data.UserRole ?? throw new global::System.ArgumentNullException(),
                    path: data.Path ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Forwards the non-generic call to the typed Create, so both entry points behave alike.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    /// <summary>
    /// Holds one response's root invite mutations data for the factory. It lists no entity ids, and
    /// Version is fixed at 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InviteUsersToFolderResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public InviteUsersToFolderResultInfo(UserInviteMutationsData userInvites)
        {
            UserInvites = userInvites;
        }

        public UserInviteMutationsData UserInvites { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = default;

        /// <summary>
        /// Returns a new info over the same data. The version argument is dropped, so Version stays
        /// 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new InviteUsersToFolderResultInfo(UserInvites);
    }
}

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Net.Http;
using StrawberryShake;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteUserInviteResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeleteUserInviteResultInfo"/>.
        /// </summary>
        public DeleteUserInviteResultInfo(global::Ixdalor.GraphQL.State.UserInviteMutationsData userInvites)
        {
            UserInvites = userInvites;
        }

        /// <summary>
        /// Gets <c>DeleteUserInviteResultInfo.UserInvites</c>.
        /// </summary>
        public global::Ixdalor.GraphQL.State.UserInviteMutationsData UserInvites { get; }

        /// <inheritdoc />
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <inheritdoc />
        public ulong Version => 0;

        /// <inheritdoc />
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.DeleteUserInviteResultInfo(UserInvites);

    }
}

/*
 * Immutable result of workspace mutations: the updated WorkspaceData, the list of
 * WorkspaceUserData from inviting users, and a nullable bool from revoking a pending invite.
 */
#pragma warning disable CS0105
using global::System;
using global::System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Json.Serialization;
using StrawberryShake.Serialization;
#pragma warning restore CS0105

namespace Ixdalor.GraphQL.State
{

    /// <summary>
    /// The mutation type, represents all updates we can make to our data
    /// graph.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class WorkspaceMutationsData
    {
        public WorkspaceMutationsData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.State.WorkspaceData update = null,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData> inviteWorkspaceUsers = null,
            global::System.Boolean? revokePendingWorkspaceInvite = null)
        {
            // A null __typename throws ArgumentNullException; each result defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Update = update;
            this.InviteWorkspaceUsers = inviteWorkspaceUsers;
            this.RevokePendingWorkspaceInvite = revokePendingWorkspaceInvite;
        }

        public global::System.String __typename { get; }

        public global::Ixdalor.GraphQL.State.WorkspaceData Update { get; }

        /// <summary>
        /// The invited users are stored as the list passed in, with no check for duplicates or
        /// empty input.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.WorkspaceUserData> InviteWorkspaceUsers { get; }

        /// <summary>
        /// A bool? result, so null, true and false are three distinct values that the class does
        /// not interpret.
        /// </summary>
        public global::System.Boolean? RevokePendingWorkspaceInvite { get; }
    }
}

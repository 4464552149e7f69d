/*
 * Invites a list of email addresses to a workspace with one role. ExecuteAsync and Watch both take
 * workspaceId, emails and role, in that order. The reply walks Workspaces to InviteWorkspaceUsers,
 * a list whose elements each report an Id and a WorkspaceUserRole.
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
    public interface IInviteWorkspaceUsersMutation
        : global::StrawberryShake.IOperationRequestFactory
    {
        IInviteWorkspaceUsersMutation With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IInviteWorkspaceUsersMutation WithRequestUri(
            global::System.Uri requestUri);

        IInviteWorkspaceUsersMutation WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        /// <summary>
        /// A single role applies to every address in emails, so inviting people with different
        /// roles takes one call per role; for example, two admins and three members need two calls.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult>> ExecuteAsync(
            global::System.Guid workspaceId,
            global::System.Collections.Generic.IReadOnlyList<string> emails,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IInviteWorkspaceUsersResult>> Watch(
            global::System.Guid workspaceId,
            global::System.Collections.Generic.IReadOnlyList<string> emails,
            global::Ixdalor.GraphQL.WorkspaceUserRole role,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInviteWorkspaceUsersResult
    {
        global::Ixdalor.GraphQL.IInviteWorkspaceUsers_Workspaces Workspaces { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInviteWorkspaceUsers_Workspaces
    {
        /// <summary>
        /// This is a list rather than one object, so callers iterate it. Nothing in these types
        /// ties its length to the number of emails sent.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers> InviteWorkspaceUsers { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IInviteWorkspaceUsers_Workspaces_InviteWorkspaceUsers
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.WorkspaceUserRole Role { get; }
    }
}

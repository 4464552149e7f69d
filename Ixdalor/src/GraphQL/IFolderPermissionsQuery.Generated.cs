/*
 * Reads only the permission flags of one folder, located by agent Guid and folderPath.
 * ExecuteAsync returns a single result and Watch an observable one. The reply nests Entry, with
 * its string Id, then Permissions. These are the same three flags the folder-children query
 * fetches, in a different order, so rights can be checked here without listing the folder's
 * contents.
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
    public interface IFolderPermissionsQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IFolderPermissionsQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IFolderPermissionsQuery WithRequestUri(
            global::System.Uri requestUri);

        IFolderPermissionsQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        /// <summary>
        /// The second variable is named folderPath here, whereas the entry and folder-children
        /// queries call it path.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IFolderPermissionsResult>> ExecuteAsync(
            global::System.Guid agentId,
            string folderPath,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IFolderPermissionsResult>> Watch(
            global::System.Guid agentId,
            string folderPath,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderPermissionsResult
    {
        global::Ixdalor.GraphQL.IFolderPermissions_Entry Entry { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderPermissions_Entry
    {
        string Id { get; }

        global::Ixdalor.GraphQL.IFolderPermissions_Entry_Permissions Permissions { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderPermissions_Entry_Permissions
    {
        /// <summary>
        /// These are three independent booleans; in this type no flag implies another, so each must
        /// be checked on its own.
        /// </summary>
        bool CanDownload { get; }

        bool CanEdit { get; }

        bool CanManageInvites { get; }
    }
}

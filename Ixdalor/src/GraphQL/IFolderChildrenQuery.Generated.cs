/*
 * Lists one page of a folder's children, chosen by agent Guid and path. The list is sorted by
 * FolderEntrySortParams, paged by PaginationParams and narrowed by a filename filter string. The
 * reply walks Entry to the folder's Permissions flags and to Children. Children's Edges list the
 * items, and its PageInfo says whether more pages follow. Read HasNextPage and EndCursor from each
 * reply to decide whether to ask again.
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
    public interface IFolderChildrenQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IFolderChildrenQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IFolderChildrenQuery WithRequestUri(
            global::System.Uri requestUri);

        IFolderChildrenQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        /// <summary>
        /// The arguments come in the order agentId, path, sort, pagination, filenameFilter, and
        /// Watch takes the same five in the same order.
        /// </summary>
        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IFolderChildrenResult>> ExecuteAsync(
            global::System.Guid agentId,
            string path,
            global::Ixdalor.GraphQL.FolderEntrySortParams sort,
            global::Ixdalor.GraphQL.PaginationParams pagination,
            string filenameFilter,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IFolderChildrenResult>> Watch(
            global::System.Guid agentId,
            string path,
            global::Ixdalor.GraphQL.FolderEntrySortParams sort,
            global::Ixdalor.GraphQL.PaginationParams pagination,
            string filenameFilter,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderChildrenResult
    {
        global::Ixdalor.GraphQL.IFolderChildren_Entry Entry { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderChildren_Entry
    {
        global::Ixdalor.GraphQL.IFolderChildren_Entry_Permissions Permissions { get; }

        /// <summary>
        /// Permissions and Children come back in one reply, so the request that lists a folder's
        /// contents also shows what the caller may do with the folder.
        /// </summary>
        global::Ixdalor.GraphQL.IFolderChildren_Entry_Children Children { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderChildren_Entry_Children
    {
        /// <summary>
        /// Each edge holds the item's fields directly rather than nesting them under a separate
        /// node object.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_Edges> Edges { get; }

        global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_PageInfo PageInfo { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderChildren_Entry_Permissions
    {
        bool CanEdit { get; }

        bool CanDownload { get; }

        bool CanManageInvites { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderChildren_Entry_Children_Edges
    {
        string DisplayName { get; }

        global::Ixdalor.GraphQL.EntryType EntryType { get; }

        /// <summary>
        /// Nullable, so entries without a bundle asset type come back null.
        /// </summary>
        global::Ixdalor.GraphQL.BundleAssetType? BundleAssetType { get; }

        string FullPath { get; }

        string Sri { get; }

        string ThumbnailUrl { get; }

        /// <summary>
        /// FilesizeBytes is a long, so sizes above int.MaxValue of 2,147,483,647 bytes fit, such as
        /// a 3,000,000,000-byte file.
        /// </summary>
        long FilesizeBytes { get; }

        global::System.Nullable<global::System.DateTimeOffset> DateModified { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IFolderChildren_Entry_Children_PageInfo
    {
        /// <summary>
        /// When HasNextPage is false, no further page follows. EndCursor is the opaque cursor
        /// string at the end of this page.
        /// </summary>
        bool HasNextPage { get; }

        string EndCursor { get; }
    }
}

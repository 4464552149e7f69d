using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Internal;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderChildrenResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.FolderChildrenResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="FolderChildrenResultFactory"/>.
        /// </summary>
        public FolderChildrenResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IFolderChildrenResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IFolderChildrenResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IFolderChildrenResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.FolderChildrenResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.FolderChildrenResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.FolderChildrenResult(MapNonNullableIFolderChildren_Entry(typedDataInfo.Entry!)!);
            }
            throw new global::System.ArgumentException("FolderChildrenResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IFolderChildren_Entry? MapNonNullableIFolderChildren_Entry(
            global::Ixdalor.GraphQL.State.FolderEntryData data)
        {
            global::Ixdalor.GraphQL.IFolderChildren_Entry? result = null;
        			if (data.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.State.FolderChildren_Entry_FolderEntry(MapNonNullableIFolderChildren_Entry_Permissions(data.Permissions ?? throw new global::System.ArgumentNullException())!, MapNonNullableIFolderChildren_Entry_Children(data.Children ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IFolderChildren_Entry_Permissions? MapNonNullableIFolderChildren_Entry_Permissions(
            global::Ixdalor.GraphQL.State.FolderPermissionsData data)
        {
            global::Ixdalor.GraphQL.IFolderChildren_Entry_Permissions? result = null;
        			if (data.__typename.Equals("FolderPermissions", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.FolderChildren_Entry_Permissions_FolderPermissions(data.CanEdit ?? throw new global::System.ArgumentNullException(), data.CanDownload ?? throw new global::System.ArgumentNullException(), data.CanManageInvites ?? throw new global::System.ArgumentNullException());
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IFolderChildren_Entry_Children? MapNonNullableIFolderChildren_Entry_Children(
            global::Ixdalor.GraphQL.State.FolderEntryConnectionData data)
        {
            global::Ixdalor.GraphQL.IFolderChildren_Entry_Children? result = null;
        			if (data.__typename.Equals("FolderEntryConnection", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.FolderChildren_Entry_Children_FolderEntryConnection(MapNonNullableIFolderChildren_Entry_Children_EdgesNonNullableArray(data.Edges ?? throw new global::System.ArgumentNullException())!, MapNonNullableIFolderChildren_Entry_Children_PageInfo(data.PageInfo ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_Edges>? MapNonNullableIFolderChildren_Entry_Children_EdgesNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryData>? list)
        {
        			if (list is null)
        			{
        				throw new global::System.ArgumentNullException();
        			}
        			var l = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_Edges>();
        			foreach (var item in list)
        			{
        				l.Add(MapNonNullableIFolderChildren_Entry_Children_Edges(item)!);
        			}
        			return l;
        }

        private global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_Edges? MapNonNullableIFolderChildren_Entry_Children_Edges(
            global::Ixdalor.GraphQL.State.FolderEntryData data)
        {
            global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_Edges? result = null;
        			if (data.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.FolderChildren_Entry_Children_Edges_FolderEntry(data.DisplayName ?? throw new global::System.ArgumentNullException(), data.EntryType ?? throw new global::System.ArgumentNullException(), data.BundleAssetType, data.FullPath ?? throw new global::System.ArgumentNullException(), data.Sri ?? throw new global::System.ArgumentNullException(), data.ThumbnailUrl, data.FilesizeBytes ?? throw new global::System.ArgumentNullException(), data.DateModified);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_PageInfo? MapNonNullableIFolderChildren_Entry_Children_PageInfo(
            global::Ixdalor.GraphQL.State.PageInfoData data)
        {
            global::Ixdalor.GraphQL.IFolderChildren_Entry_Children_PageInfo? result = null;
        			if (data.__typename.Equals("PageInfo", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.FolderChildren_Entry_Children_PageInfo_PageInfo(data.HasNextPage ?? throw new global::System.ArgumentNullException(), data.EndCursor);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }


        /// <inheritdoc />
        object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }
}

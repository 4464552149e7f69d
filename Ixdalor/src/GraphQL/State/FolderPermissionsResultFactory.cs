using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Internal;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class FolderPermissionsResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.FolderPermissionsResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="FolderPermissionsResultFactory"/>.
        /// </summary>
        public FolderPermissionsResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IFolderPermissionsResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IFolderPermissionsResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IFolderPermissionsResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.FolderPermissionsResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.FolderPermissionsResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.FolderPermissionsResult(MapNonNullableIFolderPermissions_Entry(typedDataInfo.Entry!)!);
            }
            throw new global::System.ArgumentException("FolderPermissionsResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IFolderPermissions_Entry? MapNonNullableIFolderPermissions_Entry(
            global::Ixdalor.GraphQL.State.FolderEntryData data)
        {
            global::Ixdalor.GraphQL.IFolderPermissions_Entry? result = null;
        			if (data.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.State.FolderPermissions_Entry_FolderEntry(data.Id ?? throw new global::System.ArgumentNullException(), MapNonNullableIFolderPermissions_Entry_Permissions(data.Permissions ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IFolderPermissions_Entry_Permissions? MapNonNullableIFolderPermissions_Entry_Permissions(
            global::Ixdalor.GraphQL.State.FolderPermissionsData data)
        {
            global::Ixdalor.GraphQL.IFolderPermissions_Entry_Permissions? result = null;
        			if (data.__typename.Equals("FolderPermissions", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.FolderPermissions_Entry_Permissions_FolderPermissions(data.CanDownload ?? throw new global::System.ArgumentNullException(), data.CanEdit ?? throw new global::System.ArgumentNullException(), data.CanManageInvites ?? throw new global::System.ArgumentNullException());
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

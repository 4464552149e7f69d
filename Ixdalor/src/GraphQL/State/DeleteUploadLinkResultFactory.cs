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
    public class DeleteUploadLinkResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.DeleteUploadLinkResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeleteUploadLinkResultFactory"/>.
        /// </summary>
        public DeleteUploadLinkResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IDeleteUploadLinkResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IDeleteUploadLinkResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IDeleteUploadLinkResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.DeleteUploadLinkResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.DeleteUploadLinkResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.DeleteUploadLinkResult(MapNonNullableIDeleteUploadLink_UploadLinks(typedDataInfo.UploadLinks)!);
            }
            throw new global::System.ArgumentException("DeleteUploadLinkResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IDeleteUploadLink_UploadLinks? MapNonNullableIDeleteUploadLink_UploadLinks(
            global::Ixdalor.GraphQL.State.UploadLinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IDeleteUploadLink_UploadLinks? result = null;
        			if (data.__typename.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.State.DeleteUploadLink_UploadLinks_UploadLinkMutations(MapNonNullableIDeleteUploadLink_UploadLinks_Delete(data.Delete ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IDeleteUploadLink_UploadLinks_Delete? MapNonNullableIDeleteUploadLink_UploadLinks_Delete(
            global::Ixdalor.GraphQL.State.UploadLinkData data)
        {
            global::Ixdalor.GraphQL.IDeleteUploadLink_UploadLinks_Delete? result = null;
        			if (data.__typename.Equals("UploadLink", global::System.StringComparison.Ordinal))
        			{
        				#nullable disable warnings
        switch (data.Id ?? throw new ArgumentNullException())
        				#nullable enable
        				{
        					case global::System.Guid id:
        						 result = new global::Ixdalor.GraphQL.DeleteUploadLink_UploadLinks_Delete_UploadLink(id,  data.SoftDeletedAt);
        						break;
        
        					default:
        						throw new global::System.NotSupportedException();
        				}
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

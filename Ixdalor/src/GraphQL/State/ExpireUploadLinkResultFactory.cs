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
    public class ExpireUploadLinkResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.ExpireUploadLinkResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="ExpireUploadLinkResultFactory"/>.
        /// </summary>
        public ExpireUploadLinkResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IExpireUploadLinkResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IExpireUploadLinkResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IExpireUploadLinkResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.ExpireUploadLinkResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.ExpireUploadLinkResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.ExpireUploadLinkResult(MapNonNullableIExpireUploadLink_UploadLinks(typedDataInfo.UploadLinks)!);
            }
            throw new global::System.ArgumentException("ExpireUploadLinkResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IExpireUploadLink_UploadLinks? MapNonNullableIExpireUploadLink_UploadLinks(
            global::Ixdalor.GraphQL.State.UploadLinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IExpireUploadLink_UploadLinks? result = null;
        			if (data.__typename.Equals("UploadLinkMutations", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.State.ExpireUploadLink_UploadLinks_UploadLinkMutations(MapNonNullableIExpireUploadLink_UploadLinks_Expire(data.Expire ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IExpireUploadLink_UploadLinks_Expire? MapNonNullableIExpireUploadLink_UploadLinks_Expire(
            global::Ixdalor.GraphQL.State.UploadLinkData data)
        {
            global::Ixdalor.GraphQL.IExpireUploadLink_UploadLinks_Expire? result = null;
        			if (data.__typename.Equals("UploadLink", global::System.StringComparison.Ordinal))
        			{
        				#nullable disable warnings
        switch (data.Id ?? throw new ArgumentNullException())
        				#nullable enable
        				{
        					case global::System.Guid id:
        						 result = new global::Ixdalor.GraphQL.ExpireUploadLink_UploadLinks_Expire_UploadLink(id,  data.ExpiresAt);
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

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
    public class ExpireLinkResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.ExpireLinkResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="ExpireLinkResultFactory"/>.
        /// </summary>
        public ExpireLinkResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IExpireLinkResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IExpireLinkResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IExpireLinkResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.ExpireLinkResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.ExpireLinkResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.ExpireLinkResult(MapNonNullableIExpireLink_Links(typedDataInfo.Links)!);
            }
            throw new global::System.ArgumentException("ExpireLinkResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IExpireLink_Links? MapNonNullableIExpireLink_Links(
            global::Ixdalor.GraphQL.State.LinkMutationsData data)
        {
            global::Ixdalor.GraphQL.IExpireLink_Links? result = null;
        			if (data.__typename.Equals("LinkMutations", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.State.ExpireLink_Links_LinkMutations(MapNonNullableIExpireLink_Links_Expire(data.Expire ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IExpireLink_Links_Expire? MapNonNullableIExpireLink_Links_Expire(
            global::Ixdalor.GraphQL.State.LinkData data)
        {
            global::Ixdalor.GraphQL.IExpireLink_Links_Expire? result = null;
        			if (data.__typename.Equals("Link", global::System.StringComparison.Ordinal))
        			{
        				#nullable disable warnings
        switch (data.Id ?? throw new global::System.ArgumentNullException())
        				#nullable enable
        				{
        					case global::System.Guid id:
        						 result = new global::Ixdalor.GraphQL.State.ExpireLink_Links_Expire_Link(id);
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

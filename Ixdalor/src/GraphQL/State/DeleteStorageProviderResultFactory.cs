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
    public class DeleteStorageProviderResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.DeleteStorageProviderResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeleteStorageProviderResultFactory"/>.
        /// </summary>
        public DeleteStorageProviderResultFactory()
        {
        }

        /// <inheritdoc />
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType 
            => typeof(global::Ixdalor.GraphQL.IDeleteStorageProviderResult);

        /// <summary>
        /// Creates a new instance of <see cref="global::Ixdalor.GraphQL.IDeleteStorageProviderResult"/> from the
        /// <paramref name="dataInfo"/>.
        /// </summary>
        /// <param name="dataInfo">
        /// A dataInfo that contains the result data.
        /// </param>
        /// <param name="snapshot">
        /// The entity store snapshot that contains the entity data.
        /// </param>
        /// <returns>
        /// Returns a new instance of <see cref="global::Ixdalor.GraphQL.IDeleteStorageProviderResult"/>.
        /// </returns>
        public global::Ixdalor.GraphQL.State.DeleteStorageProviderResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            var typedDataInfo = dataInfo as global::Ixdalor.GraphQL.State.DeleteStorageProviderResultInfo;
            if (typedDataInfo is not null)
            {
                return new global::Ixdalor.GraphQL.State.DeleteStorageProviderResult(MapNonNullableIDeleteStorageProvider_StorageProviders(typedDataInfo.StorageProviders)!);
            }
            throw new global::System.ArgumentException("DeleteStorageProviderResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IDeleteStorageProvider_StorageProviders? MapNonNullableIDeleteStorageProvider_StorageProviders(
            global::Ixdalor.GraphQL.State.StorageProviderMutationsData data)
        {
            global::Ixdalor.GraphQL.IDeleteStorageProvider_StorageProviders? result = null;
        			if (data.__typename.Equals("StorageProviderMutations", global::System.StringComparison.Ordinal))
        			{
        				result = new global::Ixdalor.GraphQL.State.DeleteStorageProvider_StorageProviders_StorageProviderMutations(MapNonNullableIDeleteStorageProvider_StorageProviders_Delete(data.Delete ?? throw new global::System.ArgumentNullException())!);
        			}
        			else
        			{
        				throw new global::System.NotSupportedException();
        			}
            return result;
        }

        private global::Ixdalor.GraphQL.IDeleteStorageProvider_StorageProviders_Delete? MapNonNullableIDeleteStorageProvider_StorageProviders_Delete(
            global::Ixdalor.GraphQL.State.StorageProviderData data)
        {
            global::Ixdalor.GraphQL.IDeleteStorageProvider_StorageProviders_Delete? result = null;
        			if (data.__typename.Equals("StorageProvider", global::System.StringComparison.Ordinal))
        			{
        				#nullable disable warnings
        switch (data.Id ?? throw new global::System.ArgumentNullException())
        				#nullable enable
        				{
        					case global::System.Guid id:
        						 result = new global::Ixdalor.GraphQL.State.DeleteStorageProvider_StorageProviders_Delete_StorageProvider(id);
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

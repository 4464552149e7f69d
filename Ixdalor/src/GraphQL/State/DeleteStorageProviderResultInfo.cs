using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Net.Http;
using StrawberryShake;

#nullable enable

namespace Ixdalor.GraphQL.State
{
    /// <inheritdoc />
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class DeleteStorageProviderResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeleteStorageProviderResultInfo"/>.
        /// </summary>
        public DeleteStorageProviderResultInfo(global::Ixdalor.GraphQL.State.StorageProviderMutationsData storageProviders)
        {
            StorageProviders = storageProviders;
        }

        /// <summary>
        /// Gets <c>DeleteStorageProviderResultInfo.StorageProviders</c>.
        /// </summary>
        public global::Ixdalor.GraphQL.State.StorageProviderMutationsData StorageProviders { get; }

        /// <inheritdoc />
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <inheritdoc />
        public ulong Version => 0;

        /// <inheritdoc />
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.DeleteStorageProviderResultInfo(StorageProviders);

    }
}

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
    public class DeleteUploadLinkResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Creates a new instance of <see cref="DeleteUploadLinkResultInfo"/>.
        /// </summary>
        public DeleteUploadLinkResultInfo(global::Ixdalor.GraphQL.State.UploadLinkMutationsData uploadLinks)
        {
            UploadLinks = uploadLinks;
        }

        /// <summary>
        /// Gets <c>DeleteUploadLinkResultInfo.UploadLinks</c>.
        /// </summary>
        public global::Ixdalor.GraphQL.State.UploadLinkMutationsData UploadLinks { get; }

        /// <inheritdoc />
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <inheritdoc />
        public ulong Version => 0;

        /// <inheritdoc />
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.DeleteUploadLinkResultInfo(UploadLinks);

    }
}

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
    public class ExpireLinkResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        /// <summary>
        /// Creates a new instance of <see cref="ExpireLinkResultInfo"/>.
        /// </summary>
        public ExpireLinkResultInfo(global::Ixdalor.GraphQL.State.LinkMutationsData links)
        {
            Links = links;
        }

        /// <summary>
        /// Gets <c>ExpireLinkResultInfo.Links</c>.
        /// </summary>
        public global::Ixdalor.GraphQL.State.LinkMutationsData Links { get; }

        /// <inheritdoc />
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        /// <inheritdoc />
        public ulong Version => 0;

        /// <inheritdoc />
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new global::Ixdalor.GraphQL.State.ExpireLinkResultInfo(Links);

    }
}

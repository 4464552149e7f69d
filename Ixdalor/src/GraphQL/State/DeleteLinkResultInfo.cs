/*
 * Carries the LinkMutationsData of a delete-link response to its factory. It exposes no entity ids
 * and a fixed Version of 0. WithVersion returns a fresh instance wrapping the same Links and
 * ignores the version argument.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class DeleteLinkResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public DeleteLinkResultInfo(
            global::Ixdalor.GraphQL.State.LinkMutationsData links)
        {
            Links = links;
        }

        public global::Ixdalor.GraphQL.State.LinkMutationsData Links { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new DeleteLinkResultInfo(
                Links);
    }
}

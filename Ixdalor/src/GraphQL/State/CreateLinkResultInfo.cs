/*
 * Holds the LinkMutationsData of a create-link response for its factory. It lists no entity ids
 * and reports Version 0. WithVersion returns a new instance around the same Links and does not
 * store the version passed in.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateLinkResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public CreateLinkResultInfo(
            global::Ixdalor.GraphQL.State.LinkMutationsData links)
        {
            Links = links;
        }

        public global::Ixdalor.GraphQL.State.LinkMutationsData Links { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new CreateLinkResultInfo(
                Links);
    }
}

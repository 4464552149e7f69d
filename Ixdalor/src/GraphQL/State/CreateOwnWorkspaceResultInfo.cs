/*
 * Holds the WorkspaceData of a create-own-workspace response until its factory maps it. It reports
 * no entity ids and a Version of 0. WithVersion builds a new instance around the same
 * CreateDefaultWorkspace reference and does not keep the version given.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateOwnWorkspaceResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public CreateOwnWorkspaceResultInfo(
            global::Ixdalor.GraphQL.State.WorkspaceData createDefaultWorkspace)
        {
            CreateDefaultWorkspace = createDefaultWorkspace;
        }

        public global::Ixdalor.GraphQL.State.WorkspaceData CreateDefaultWorkspace { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new CreateOwnWorkspaceResultInfo(
                CreateDefaultWorkspace);
    }
}

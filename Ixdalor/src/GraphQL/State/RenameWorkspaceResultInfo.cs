/*
 * Holds the WorkspaceMutationsData of a rename-workspace response for its factory. It lists no
 * entity ids and reports Version 0. WithVersion builds a new instance around the same Workspaces
 * reference and does not keep the requested version.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RenameWorkspaceResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public RenameWorkspaceResultInfo(
            global::Ixdalor.GraphQL.State.WorkspaceMutationsData workspaces)
        {
            Workspaces = workspaces;
        }

        public global::Ixdalor.GraphQL.State.WorkspaceMutationsData Workspaces { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new RenameWorkspaceResultInfo(
                Workspaces);
    }
}

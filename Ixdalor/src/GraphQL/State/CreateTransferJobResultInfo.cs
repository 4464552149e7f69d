/*
 * Carries the JobMutationsData of a create-transfer-job response to its factory. It lists no
 * entity ids and reports Version 0. WithVersion returns a new instance around the same Jobs and
 * ignores its argument.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class CreateTransferJobResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public CreateTransferJobResultInfo(
            global::Ixdalor.GraphQL.State.JobMutationsData jobs)
        {
            Jobs = jobs;
        }

        public global::Ixdalor.GraphQL.State.JobMutationsData Jobs { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new CreateTransferJobResultInfo(
                Jobs);
    }
}

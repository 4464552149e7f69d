/*
 * Flags whether a job create input had its job type attributes, entry source paths, entry
 * placements and initiator assigned.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IJobCreateAttrsInfo
    {
        bool IsJobTypeCreateAttrsSet { get; }

        bool IsEntrySourcePathsSet { get; }

        bool IsEntryPlacementsSet { get; }

        bool IsInitiatorSet { get; }
    }
}

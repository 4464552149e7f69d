/*
 * Flags which job type variant of a create input was assigned: download, upload or transfer.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IJobTypeCreateAttrsInfo
    {
        bool IsDownloadSet { get; }

        bool IsUploadSet { get; }

        bool IsTransferSet { get; }
    }
}

/*
 * Flags whether each attachment block field (id, file name, file type, size in bytes and S3Key)
 * was assigned.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IAttachmentInputBlockInfo
    {
        bool IsIdSet { get; }

        bool IsFilenameSet { get; }

        bool IsFiletypeSet { get; }

        bool IsSizeBytesSet { get; }

        bool IsS3KeySet { get; }
    }
}

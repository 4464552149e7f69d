/*
 * Flags whether each field of a link update input was assigned; the set mirrors the link create
 * flags except for link type, agent target and entries, which have no update flag.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface ILinkUpdateAttrsInfo
    {
        bool IsNameSet { get; }

        bool IsPasswordSet { get; }

        bool IsExpiresAtSet { get; }

        bool IsNotifyCreatorSet { get; }

        bool IsAllowCommentsSet { get; }

        bool IsAllowDownloadsSet { get; }

        bool IsAllowUploadsSet { get; }

        bool IsRequireFolderNameSet { get; }

        bool IsKeepFolderStructureSet { get; }

        bool IsCoverSet { get; }
    }
}

/*
 * Flags, one per field, whether each part of a link create input was assigned: link type, name,
 * agent target and entries, then password, expiry, creator notification, the permissions for
 * comments, downloads and uploads, the two folder options, and the cover.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface ILinkCreateAttrsInfo
    {
        bool IsLinkTypeSet { get; }

        bool IsNameSet { get; }

        bool IsAgentTargetSet { get; }

        bool IsEntriesSet { get; }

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

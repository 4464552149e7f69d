/*
 * Flags which content of a rich text block input was assigned: text, attachment, list item,
 * mention or Sri reference.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IRichTextInputBlockInfo
    {
        bool IsTextSet { get; }

        bool IsAttachmentSet { get; }

        bool IsListItemSet { get; }

        bool IsMentionSet { get; }

        bool IsSriReferenceSet { get; }
    }
}

/*
 * Kinds of link, Upload, Download or Review, numbered 0 to 2 in declaration order.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum LinkType
    {
        Upload,

        Download,

        Review,
    }
}

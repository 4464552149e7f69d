/*
 * Kinds of job, Download, Upload or Transfer, numbered 0 to 2 by declaration order.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum JobType
    {
        Download,

        Upload,

        Transfer,
    }
}

/*
 * Job lifecycle states; with no explicit values, each member's int follows declaration order, so
 * Pending is 0 and Canceled is 5.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum JobStatus
    {
        Pending,

        Running,

        Completed,

        Verified,

        Failed,

        Canceled,
    }
}

/*
 * Flags whether a pagination input had its cursor and its limit assigned.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "16.1.3.0")]
    internal interface IPaginationParamsInfo
    {
        bool IsCursorSet { get; }

        bool IsLimitSet { get; }
    }
}

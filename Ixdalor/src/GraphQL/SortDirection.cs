/*
 * Sort order for queries, where Asc is 0 and Desc is 1.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum SortDirection
    {
        Asc,

        Desc,
    }
}

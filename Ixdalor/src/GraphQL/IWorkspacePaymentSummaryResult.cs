/*
 * Top-level result of the workspace payment summary query, exposing only the workspace it
 * selected.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IWorkspacePaymentSummaryResult
    {
        global::Ixdalor.GraphQL.IWorkspacePaymentSummary_Workspace Workspace { get; }
    }
}

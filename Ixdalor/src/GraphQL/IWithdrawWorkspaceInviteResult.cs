using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWithdrawWorkspaceInviteResult
    {
        IWithdrawWorkspaceInvite_Workspaces Workspaces { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWithdrawWorkspaceInvite_Workspaces
    {
        bool RevokePendingWorkspaceInvite { get; }
    }
}

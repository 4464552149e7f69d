using System;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateWorkspaceUserRoleResult
    {
        IUpdateWorkspaceUserRole_WorkspaceUsers WorkspaceUsers { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateWorkspaceUserRole_WorkspaceUsers
    {
        IUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole UpdateRole { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateWorkspaceUserRole_WorkspaceUsers_UpdateRole
    {
        global::System.Guid Id { get; }

        Ixdalor.GraphQL.WorkspaceUserRole Role { get; }
    }
}

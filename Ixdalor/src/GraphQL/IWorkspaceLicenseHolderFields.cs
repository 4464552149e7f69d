using System;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IWorkspaceLicenseHolderFields
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.WorkspaceUserRole Role { get; }

        global::System.DateTimeOffset? UnsubscribedAt { get; }

        global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser PublicUser { get; }

        global::Ixdalor.GraphQL.IWorkspaceLicenses_Workspace_WorkspaceUsers_Price Price { get; }
    }
}

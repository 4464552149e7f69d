using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUserInvitesResult
    {
        IUserInvites_Entry Entry { get; }

        IUserInvites_Agent Agent { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUserInvites_Agent
    {
        IUserInvites_Agent_Creator Creator { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUserInvites_Agent_Creator
    {
        global::System.Guid Id { get; }

        string DisplayName { get; }

        string PrimaryEmail { get; }

        string ProfilePictureUrl { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUserInvites_Entry
    {
        string DisplayName { get; }

        global::Ixdalor.GraphQL.IUserInvites_Entry_Permissions Permissions { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IUserInvites_Entry_UserInvites> UserInvites { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IUserInvites_Entry_PendingUserInvites> PendingUserInvites { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUserInvites_Entry_Permissions
    {
        bool CanManageInvites { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUserInvites_Entry_UserInvites_User
    {
        global::System.Guid Id { get; }

        string PrimaryEmail { get; }

        string DisplayName { get; }

        string ProfilePictureUrl { get; }
    }
}

using System;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateUserRoleResult
    {
        IUpdateUserRole_UserInvites UserInvites { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateUserRole_UserInvites
    {
        IUpdateUserRole_UserInvites_Update Update { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateUserRole_UserInvites_Update
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.UserRole UserRole { get; }
    }
}

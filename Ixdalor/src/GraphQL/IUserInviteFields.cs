using System;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUserInviteFields
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.UserRole UserRole { get; }

        string Path { get; }

        global::Ixdalor.GraphQL.IInviteUsersToFolder_UserInvites_BulkInviteUsers_Invites_User User { get; }
    }
}

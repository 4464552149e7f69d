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
    public interface IUpdateCommentResult
    {
        IUpdateComment_Messages Messages { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateComment_Messages
    {
        global::Ixdalor.GraphQL.State.IUpdateComment_Messages_Update Update { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateComment_Messages_Update_Channel
    {
        global::System.Guid Id { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> Members { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateComment_Messages_Update_SeenBy
    {
        global::System.DateTimeOffset SeenAt { get; }

        global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User User { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateComment_Messages_Update_SeenBy_User
    {
        global::System.Guid Id { get; }

        string DisplayName { get; }
    }
}

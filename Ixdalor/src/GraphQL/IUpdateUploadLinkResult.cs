using System;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateUploadLinkResult
    {
        IUpdateUploadLink_UploadLinks UploadLinks { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateUploadLink_UploadLinks
    {
        IUpdateUploadLink_UploadLinks_Update Update { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateUploadLink_UploadLinks_Update
    {
        global::System.Guid Id { get; }

        string Name { get; }

        global::System.DateTimeOffset? ExpiresAt { get; }

        bool PasswordRequired { get; }
    }
}

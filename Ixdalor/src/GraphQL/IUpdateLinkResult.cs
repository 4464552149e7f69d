using System;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateLinkResult
    {
        IUpdateLink_Links Links { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateLink_Links
    {
        IUpdateLink_Links_Update Update { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateLink_Links_Update
    {
        global::System.Guid Id { get; }

        string Name { get; }

        bool AllowComments { get; }

        bool AllowDownloads { get; }

        bool AllowUploads { get; }

        bool RequireFolderName { get; }

        bool KeepFolderStructure { get; }
    }
}

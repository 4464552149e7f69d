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
    public interface IUpdateLinkCoverResult
    {
        IUpdateLinkCover_Links Links { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateLinkCover_Links
    {
        IUpdateLinkCover_Links_Update Update { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateLinkCover_Links_Update
    {
        global::System.Guid Id { get; }

        global::System.Collections.Generic.IReadOnlyList<string> Cover { get; }
    }
}

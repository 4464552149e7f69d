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
    public interface IUploadLinksResult
    {
        IUploadLinks_Me Me { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinks_Me
    {
        global::System.Guid Id { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IUploadLinks_Me_Entitlements> Entitlements { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IUploadLinks_Me_UploadLinks> UploadLinks { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinks_Me_Entitlements
    {
        global::Ixdalor.GraphQL.FeatureEntitlement Feature { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinks_Me_UploadLinks
    {
        global::System.Guid Id { get; }

        string Name { get; }

        global::System.DateTimeOffset InsertedAt { get; }

        global::System.DateTimeOffset? ExpiresAt { get; }

        global::System.DateTimeOffset? SoftDeletedAt { get; }

        bool PasswordRequired { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IUploadLinks_Me_UploadLinks_Jobs> Jobs { get; }

        global::Ixdalor.GraphQL.IUploadLinks_Me_UploadLinks_Agent Agent { get; }

        global::Ixdalor.GraphQL.IUploadLinks_Me_UploadLinks_Destination Destination { get; }

        global::Ixdalor.GraphQL.IUploadLinks_Me_UploadLinks_Creator Creator { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinks_Me_UploadLinks_Agent
    {
        global::System.Guid Id { get; }

        string DisplayName { get; }

        bool Online { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinks_Me_UploadLinks_Creator
    {
        string PrimaryEmail { get; }

        string ProfilePictureUrl { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinks_Me_UploadLinks_Destination
    {
        string DisplayName { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinks_Me_UploadLinks_Jobs
    {
        global::System.Guid Id { get; }
    }
}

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
    public interface IUploadLinkDetailsResult
    {
        IUploadLinkDetails_UploadLink UploadLink { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinkDetails_UploadLink
    {
        global::System.Guid Id { get; }

        string Name { get; }

        global::System.DateTimeOffset? ExpiresAt { get; }

        bool PasswordRequired { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs> Jobs { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinkDetails_UploadLink_Jobs
    {
        global::System.Guid Id { get; }

        long TotalSizeBytes { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries> Entries { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinkDetails_UploadLink_Jobs_Entries
    {
        global::System.Guid Id { get; }

        global::Ixdalor.GraphQL.JobStatus Status { get; }

        string InsertedAt { get; }

        global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry FolderEntry { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry
    {
        string DisplayName { get; }

        global::Ixdalor.GraphQL.IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry Entry { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry
    {
        long FilesizeBytes { get; }

        string ThumbnailUrl { get; }

        global::Ixdalor.GraphQL.EntryType EntryType { get; }
    }
}

using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkDetailsQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.ILinkDetailsQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.ILinkDetailsQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.ILinkDetailsQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinkDetailsResult>> ExecuteAsync(
        global::System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinkDetailsResult>> Watch(
        global::System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkDetailsResult
{
    global::Ixdalor.GraphQL.ILinkDetails_Link Link { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkDetails_Link
{
    global::System.Guid Id { get; }

    string Name { get; }

    bool AllowComments { get; }

    bool AllowDownloads { get; }

    bool AllowUploads { get; }

    bool RequireFolderName { get; }

    bool KeepFolderStructure { get; }

    global::Ixdalor.GraphQL.ILinkDetails_Link_Activity Activity { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkDetails_Link_Activity
{
    int Opens { get; }

    int Comments { get; }

    int Downloads { get; }

    long DownloadedBytes { get; }

    int UploadedFiles { get; }

    long UploadedBytes { get; }

    global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors> Visitors { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkDetails_Link_Activity_Visitors
{
    int Opens { get; }

    int Comments { get; }

    int Downloads { get; }

    long DownloadedBytes { get; }

    int UploadedFiles { get; }

    long UploadedBytes { get; }

    global::System.DateTimeOffset LastActiveAt { get; }

    global::Ixdalor.GraphQL.ILinkDetails_Link_Activity_Visitors_User User { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkDetails_Link_Activity_Visitors_User
{
    global::System.Guid Id { get; }

    string DisplayName { get; }

    string Email { get; }

    string? ProfilePictureUrl { get; }
}

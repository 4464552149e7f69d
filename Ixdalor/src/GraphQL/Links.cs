using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinksQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.ILinksQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.ILinksQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.ILinksQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinksResult>> ExecuteAsync(
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinksResult>> Watch(
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinksResult
{
    global::Ixdalor.GraphQL.ILinks_Me Me { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me
{
    global::System.Guid Id { get; }

    global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinks_Me_Entitlements>? Entitlements { get; }

    global::System.Collections.Generic.IReadOnlyList<
        global::Ixdalor.GraphQL.ILinks_Me_Links> Links { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Entitlements
{
    global::Ixdalor.GraphQL.FeatureEntitlement Feature { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links : global::Ixdalor.GraphQL.ILinkActivityTotalsFields
{
    global::Ixdalor.GraphQL.LinkType LinkType { get; }

    string Name { get; }

    string Url { get; }

    global::System.DateTimeOffset InsertedAt { get; }

    global::System.Nullable<global::System.DateTimeOffset> ExpiresAt { get; }

    bool PasswordRequired { get; }

    bool AllowComments { get; }

    bool AllowDownloads { get; }

    bool AllowUploads { get; }

    bool RequireFolderName { get; }

    bool KeepFolderStructure { get; }

    global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail ActivityDetail { get; }

    global::Ixdalor.GraphQL.ILinks_Me_Links_Agent Agent { get; }

    global::Ixdalor.GraphQL.ILinks_Me_Links_Destination Destination { get; }

    global::Ixdalor.GraphQL.ILinks_Me_Links_CreatorProfile? CreatorProfile { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_Activity
{
    int Opens { get; }

    int Comments { get; }

    int Downloads { get; }

    int UploadedFiles { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_ActivityDetail
{
    int Opens { get; }

    int Comments { get; }

    int Downloads { get; }

    long DownloadedBytes { get; }

    int UploadedFiles { get; }

    long UploadedBytes { get; }

    global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Latest? Latest { get; }

    global::System.Collections.Generic.IReadOnlyList<
        global::Ixdalor.GraphQL.ILinks_Me_Links_ActivityDetail_Visitors> Visitors { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_ActivityDetail_Latest
{
    global::System.DateTimeOffset HappenedAt { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_ActivityDetail_Visitors
{
    global::System.DateTimeOffset LastActiveAt { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_Agent
{
    global::System.Guid Id { get; }

    string DisplayName { get; }

    bool Online { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_Creator
{
    global::System.Guid Id { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_CreatorProfile
{
    global::System.Guid Id { get; }

    string? PrimaryEmail { get; }

    string? ProfilePictureUrl { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinks_Me_Links_Destination
{
    string? DisplayName { get; }
}

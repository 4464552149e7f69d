using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkActivityDotQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.ILinkActivityDotQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.ILinkActivityDotQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.ILinkActivityDotQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinkActivityDotResult>> ExecuteAsync(
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinkActivityDotResult>> Watch(
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkActivityDotResult
{
    global::Ixdalor.GraphQL.ILinkActivityDot_Me Me { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkActivityDot_Me
{
    global::System.Guid Id { get; }

    global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ILinkActivityDot_Me_Links> Links { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkActivityDot_Me_Links_Activity
{
    int Opens { get; }

    int Comments { get; }

    int Downloads { get; }

    int UploadedFiles { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkActivityDot_Me_Links_Creator
{
    global::System.Guid Id { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkActivityTotalsFields
{
    global::System.Guid Id { get; }

    global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Creator? Creator { get; }

    global::Ixdalor.GraphQL.ILinkActivityDot_Me_Links_Activity Activity { get; }
}

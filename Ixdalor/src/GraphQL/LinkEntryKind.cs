using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL;

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkEntryKindQuery
    : global::StrawberryShake.IOperationRequestFactory
{
    new global::Ixdalor.GraphQL.ILinkEntryKindQuery With(
        global::System.Action<global::StrawberryShake.OperationRequest> configure);

    new global::Ixdalor.GraphQL.ILinkEntryKindQuery WithRequestUri(
        global::System.Uri requestUri);

    new global::Ixdalor.GraphQL.ILinkEntryKindQuery WithHttpClient(
        global::System.Net.Http.HttpClient httpClient);

    global::System.Threading.Tasks.Task<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinkEntryKindResult>> ExecuteAsync(
        global::System.Guid id,
        global::System.Threading.CancellationToken cancellationToken = default);

    global::System.IObservable<
        global::StrawberryShake.IOperationResult<
            global::Ixdalor.GraphQL.ILinkEntryKindResult>> Watch(
        global::System.Guid id,
        global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkEntryKindResult
{
    global::Ixdalor.GraphQL.ILinkEntryKind_Link Link { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkEntryKind_Link
{
    global::System.Guid Id { get; }

    global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.ILinkEntryKind_Link_Entries> Entries { get; }

    global::Ixdalor.GraphQL.ILinkEntryKind_Link_Destination Destination { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkEntryKind_Link_Destination
{
    global::Ixdalor.GraphQL.ILinkEntryKind_Link_Destination_Entry? Entry { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkEntryKind_Link_Destination_Entry
{
    string Id { get; }

    global::Ixdalor.GraphQL.EntryType EntryType { get; }
}

[GeneratedCode("StrawberryShake", "11.0.0")]
public interface ILinkEntryKind_Link_Entries
{
    global::System.Guid Id { get; }
}

/*
 * Reads one job by Guid and lists its entries. Each entry has its own Guid, SourceSri and
 * DestinationSri strings, a JobStatus, a Hash string and a FolderEntry. FolderEntry adds a
 * DisplayName and an inner Entry with size and type. Callers pass the job id to ExecuteAsync or
 * Watch, then walk Job, Entries, FolderEntry and Entry.
 */
#pragma warning disable

namespace Ixdalor.GraphQL
{
    using global::System;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Transport.Http;

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobEntriesQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IJobEntriesQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IJobEntriesQuery WithRequestUri(
            global::System.Uri requestUri);

        IJobEntriesQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobEntriesResult>> ExecuteAsync(
            global::System.Guid id,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IJobEntriesResult>> Watch(
            global::System.Guid id,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobEntriesResult
    {
        global::Ixdalor.GraphQL.IJobEntries_Job Job { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobEntries_Job
    {
        global::System.Guid Id { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IJobEntries_Job_Entries> Entries { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobEntries_Job_Entries
    {
        global::System.Guid Id { get; }

        string SourceSri { get; }

        string DestinationSri { get; }

        /// <summary>
        /// Status is per entry and uses the same JobStatus type that the job-status query uses for
        /// whole jobs.
        /// </summary>
        global::Ixdalor.GraphQL.JobStatus Status { get; }

        string Hash { get; }

        /// <summary>
        /// FolderEntry nests two levels: DisplayName sits on FolderEntry, while FilesizeBytes and
        /// EntryType sit one level down on Entry.
        /// </summary>
        global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry FolderEntry { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobEntries_Job_Entries_FolderEntry
    {
        string DisplayName { get; }

        global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry_Entry Entry { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IJobEntries_Job_Entries_FolderEntry_Entry
    {
        /// <summary>
        /// A long, so a size such as 4,294,967,296 bytes (4 GiB) fits without overflow.
        /// </summary>
        long FilesizeBytes { get; }

        global::Ixdalor.GraphQL.EntryType EntryType { get; }
    }
}

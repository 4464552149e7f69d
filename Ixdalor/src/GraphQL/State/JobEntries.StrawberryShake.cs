/*
 * Maps the raw response of the job entries query into typed results. The factory accepts a
 * JobEntriesResultInfo and maps the root job with its id. It then maps each entry in order, and
 * for each entry its folder entry and, when present, the entry details beneath it. Type names are
 * checked exactly at every level and required fields must be non-null, so any mismatch ends the
 * mapping with NotSupportedException or ArgumentNullException.
 */
using System.Numerics;
using StrawberryShake;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobEntriesResultFactory : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.JobEntriesResult>
    {
        public JobEntriesResultFactory()
        {
        }

        /// <summary>
        /// Reports the result interface type for use through the non-generic interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IJobEntriesResult);

        public global::Ixdalor.GraphQL.State.JobEntriesResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only this query's info type is accepted; anything else, including null, throws the
            // ArgumentException below. The snapshot is not consulted.
            if (dataInfo is global::Ixdalor.GraphQL.State.JobEntriesResultInfo resultInfo)
            {
                return new JobEntriesResult(MapNonNullableIJobEntries_Job(resultInfo.Job));
            }
            throw new global::System.ArgumentException("JobEntriesResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IJobEntries_Job MapNonNullableIJobEntries_Job(JobData data)
        {
            global::Ixdalor.GraphQL.IJobEntries_Job? exRetVal = null;
            // The name must be exactly "Job" under ordinal comparison.
            if (data.__typename.Equals("Job", global::System.StringComparison.Ordinal))
            {
                // Entries must exist; an empty list produces a job with no entries.
                exRetVal = new JobEntries_Job_Job(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    entries: MapNonNullableIJobEntries_Job_EntriesNonNullableArray(data.Entries ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Maps each entry in turn into a new list, keeping the input order. Example: five entries
        /// give five results, and a failure on any one of them throws before the list is returned.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IJobEntries_Job_Entries> MapNonNullableIJobEntries_Job_EntriesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<JobEntryData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IJobEntries_Job_Entries> resultList = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.IJobEntries_Job_Entries>();

            foreach (JobEntryData item in list)
            {
                resultList.Add(MapNonNullableIJobEntries_Job_Entries(item));
            }

            return resultList;
        }

        private global::Ixdalor.GraphQL.IJobEntries_Job_Entries MapNonNullableIJobEntries_Job_Entries(JobEntryData data)
        {
            global::Ixdalor.GraphQL.IJobEntries_Job_Entries? exRetVal = null;
            if (data.__typename.Equals("JobEntry", global::System.StringComparison.Ordinal))
            {
                // Id, Status and FolderEntry are required, while SourceSri, DestinationSri and
                // Hash may be null and pass through as given.
                exRetVal = new JobEntries_Job_Entries_JobEntry(
                    id: data.Id ?? throw new global::System.ArgumentNullException(),
                    sourceSri: data.SourceSri,
                    destinationSri: data.DestinationSri,
                    status: data.Status ?? throw new global::System.ArgumentNullException(),
                    hash: data.Hash,
                    folderEntry: MapNonNullableIJobEntries_Job_Entries_FolderEntry(data.FolderEntry ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        private global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry MapNonNullableIJobEntries_Job_Entries_FolderEntry(FolderEntryResultData data)
        {
            global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry? exRetVal = null;
            if (data.__typename.Equals("FolderEntryResult", global::System.StringComparison.Ordinal))
            {
                // DisplayName is required. Entry may be missing, in which case the result's entry
                // is null.
                exRetVal = new JobEntries_Job_Entries_FolderEntry_FolderEntryResult(
                    displayName: data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    entry: MapIJobEntries_Job_Entries_FolderEntry_Entry(data.Entry));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Returns null for missing data; otherwise FilesizeBytes and EntryType must both be set.
        /// Example: a folder entry with no Entry still maps, but an Entry with a null EntryType
        /// throws ArgumentNullException.
        /// </summary>
        private global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry_Entry? MapIJobEntries_Job_Entries_FolderEntry_Entry(FolderEntryData? data)
        {
            if (data is null)
            {
                return default;
            }

            global::Ixdalor.GraphQL.IJobEntries_Job_Entries_FolderEntry_Entry? exRetVal = null;
            if (data.__typename.Equals("FolderEntry", global::System.StringComparison.Ordinal))
            {
                exRetVal = new JobEntries_Job_Entries_FolderEntry_Entry_FolderEntry(
                    filesizeBytes: data.FilesizeBytes ?? throw new global::System.ArgumentNullException(),
                    entryType: data.EntryType ?? throw new global::System.ArgumentNullException());
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return exRetVal;
        }

        /// <summary>
        /// Forwards the non-generic call to the typed Create.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot)
            => Create(dataInfo, snapshot);
    }

    /// <summary>
    /// Carries one response's root job data. It lists no entity ids, and Version is always 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobEntriesResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public JobEntriesResultInfo(JobData job)
        {
            Job = job;
        }

        public JobData Job { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = default;

        /// <summary>
        /// Builds a new info over the same job. The version argument is not stored, so the copy
        /// also reports Version 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version)
            => new JobEntriesResultInfo(Job);
    }
}

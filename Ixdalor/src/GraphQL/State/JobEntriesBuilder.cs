/*
 * Converts the JSON data of a job-entries query response into a JobEntriesResultInfo. BuildData,
 * called through the OperationResultBuilder base, reads "job" and descends through the entries
 * array, each entry, its folderEntry and that folder entry's optional entry. At each object level
 * it checks "__typename" and turns leaf values into CLR values through parsers that the
 * constructor resolves once by GraphQL type name. A required field that is absent or JSON null
 * throws ArgumentNullException, and an optional one yields null. An unexpected "__typename" throws
 * NotSupportedException, so one bad node fails the whole result.
 */
using System;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class JobEntriesBuilder
        : OperationResultBuilder<IJobEntriesResult>
    {
        /// <summary>
        /// Each parser turns a raw JSON leaf into its CLR value, for example a UUID string into a
        /// Guid; _longParser takes a long because the caller has already read the number with
        /// GetInt64.
        /// </summary>
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.JobStatus> _jobStatusParser;
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.EntryType> _entryTypeParser;
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<long, long> _longParser;

        public JobEntriesBuilder(
            IOperationResultDataFactory<IJobEntriesResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // The factory is checked first, then each parser is looked up by its GraphQL type
            // name; a missing parser throws ArgumentException here at construction rather than
            // partway through parsing a response.
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _jobStatusParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.JobStatus>("JobStatus") ?? throw new global::System.ArgumentException("No serializer for type `JobStatus` found.");
            _entryTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.EntryType>("EntryType") ?? throw new global::System.ArgumentException("No serializer for type `EntryType` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _longParser = serializerResolver.GetLeafValueParser<long, long>("Long") ?? throw new global::System.ArgumentException("No serializer for type `Long` found.");
        }

        protected override IOperationResultDataFactory<IJobEntriesResult> ResultDataFactory { get; }

        /// <summary>
        /// obj is the response's data object; if "job" is absent, GetPropertyOrNull yields null and
        /// the job deserializer throws instead of producing a result with no job.
        /// </summary>
        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.JobEntriesResultInfo
            (
                Deserialize_NonNullableIJobEntries_Job(obj.GetPropertyOrNull("job"))
            );
        }

        /// <summary>
        /// Absent (C# null) and present-but-JSON-null are separate checks, but both throw because
        /// job is required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.JobData Deserialize_NonNullableIJobEntries_Job(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            // GetProperty throws KeyNotFoundException when "__typename" is missing, so the query
            // must select it on this object.
            string? typename_ = obj.Value.GetProperty("__typename").GetString();

            switch(typename_)
            {
                // The comparison is ordinal and case-sensitive: "job" or "JOB" falls through to
                // the default branch and throws NotSupportedException.
                case var _ when typename_?.Equals("Job", StringComparison.Ordinal) == true:
                {
                    string typename = typename_;
                    global::System.Guid? id = this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")); ;
                    IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData>? entries = this.Deserialize_NonNullableIJobEntries_Job_EntriesNonNullableArray(obj.GetPropertyOrNull("entries")); ;

                    return new global::Ixdalor.GraphQL.State.JobData
                    (
                        __typename: typename,
                        id: id,
                        entries: entries
                    );
                }

                default:
                    throw new System.NotSupportedException();
            }
        }

        private global::System.Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// The list is presized from GetArrayLength, which throws InvalidOperationException if
        /// "entries" is not an array. An empty array gives an empty list, and a JSON null element
        /// throws in the per-entry method, which aborts the whole list.
        /// </summary>
        private IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData> Deserialize_NonNullableIJobEntries_Job_EntriesNonNullableArray(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list = new List<global::Ixdalor.GraphQL.State.JobEntryData>(obj.Value.GetArrayLength());
            foreach (var item in obj.Value.EnumerateArray())
            {
                list.Add(this.Deserialize_NonNullableIJobEntries_Job_Entries(item)!);
            }

            return list;
        }

        /// <summary>
        /// id, status and folderEntry are required, while sourceSri, destinationSri and hash may be
        /// null. Arguments are evaluated left to right, so with both id and status missing, the id
        /// failure is the one reported.
        /// </summary>
        private global::Ixdalor.GraphQL.State.JobEntryData Deserialize_NonNullableIJobEntries_Job_Entries(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            string? typename_ = obj.Value.GetProperty("__typename").GetString();

            switch(typename_)
            {
                case var _ when typename_?.Equals("JobEntry", StringComparison.Ordinal) == true:
                {
                    string typename = typename_;

                    return new global::Ixdalor.GraphQL.State.JobEntryData
                    (
                        __typename: typename,
                        id: this.Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                        sourceSri: this.Deserialize_String(obj.GetPropertyOrNull("sourceSri")),
                        destinationSri: this.Deserialize_String(obj.GetPropertyOrNull("destinationSri")),
                        status: this.Deserialize_NonNullableJobStatus(obj.GetPropertyOrNull("status")),
                        hash: this.Deserialize_String(obj.GetPropertyOrNull("hash")),
                        folderEntry: this.Deserialize_NonNullableIJobEntries_Job_Entries_FolderEntry(obj.GetPropertyOrNull("folderEntry"))
                    );
                }

                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Unlike the required string reader, this returns null for both an absent property and a
        /// JSON null, so optional fields never throw on missing data.
        /// </summary>
        private string? Deserialize_String(JsonElement? obj)
        {
            if (obj is null)
            {
                return default(string);
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            // GetString throws InvalidOperationException if the value is, for example, a number
            // instead of a string.
            return _stringParser.Parse(obj.Value.GetString()!);
        }

        private global::Ixdalor.GraphQL.JobStatus Deserialize_NonNullableJobStatus(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _jobStatusParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// The folder entry itself is required, but the nested "entry" inside it may be null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryResultData Deserialize_NonNullableIJobEntries_Job_Entries_FolderEntry(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            string? typename_ = obj.Value.GetProperty("__typename").GetString();

            switch(typename_)
            {
                case var _ when typename_?.Equals("FolderEntryResult", StringComparison.Ordinal) == true:
                {
                    string typename = typename_;
                    // displayName is required, so an absent or null value throws before "entry" is
                    // read.
                    string? displayName = this.Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")); ;
                    global::Ixdalor.GraphQL.State.FolderEntryData? entry = this.Deserialize_IJobEntries_Job_Entries_FolderEntry_Entry(obj.GetPropertyOrNull("entry")); ;

                    return new global::Ixdalor.GraphQL.State.FolderEntryResultData
                    (
                        __typename: typename,
                        displayName: displayName,
                        entry: entry
                    );
                }

                default:
                    throw new System.NotSupportedException();
            }
        }

        private string Deserialize_NonNullableString(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _stringParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// An absent or null "entry" returns null, but an entry object that is present with any
        /// "__typename" other than "FolderEntry" still throws.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryData? Deserialize_IJobEntries_Job_Entries_FolderEntry_Entry(JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            string? typename_ = obj.Value.GetProperty("__typename").GetString();

            switch(typename_)
            {
                case var _ when typename_?.Equals("FolderEntry", StringComparison.Ordinal) == true:
                {
                    string typename = typename_;
                    // filesizeBytes is read before entryType, so when both are missing the
                    // reported failure comes from filesizeBytes.
                    long? filesizeBytes = this.Deserialize_NonNullableInt64(obj.GetPropertyOrNull("filesizeBytes"));

                    return new global::Ixdalor.GraphQL.State.FolderEntryData
                    (
                        __typename: typename,
                        entryType: this.Deserialize_NonNullableEntryType(obj.GetPropertyOrNull("entryType")),
                        filesizeBytes: filesizeBytes
                    );
                }

                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// GetInt64 throws InvalidOperationException for a non-number and FormatException for a
        /// number that does not fit in a long, such as 1.5 or 1e30.
        /// </summary>
        private long Deserialize_NonNullableInt64(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _longParser.Parse(obj.Value.GetInt64());
        }

        /// <summary>
        /// The enum name arrives as a string, and _entryTypeParser maps it to EntryType.
        /// </summary>
        private global::Ixdalor.GraphQL.EntryType Deserialize_NonNullableEntryType(JsonElement? obj)
        {
            if (obj is null)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            return _entryTypeParser.Parse(obj.Value.GetString()!);
        }
    }
}

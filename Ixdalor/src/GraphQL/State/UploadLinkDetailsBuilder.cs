/*
 * Turns the JSON data of an upload-link response into a tree of UploadLinkData, JobData,
 * JobEntryData, FolderEntryResultData and FolderEntryData records. The constructor looks up one
 * leaf parser per scalar type by its GraphQL name, and each parser is only read after that.
 * BuildData then walks down through uploadLink, its jobs, each job's entries, each entry's
 * folderEntry and that folder entry's entry. At each level it checks the __typename with an
 * ordinal comparison and throws NotSupportedException on any other name. Required fields throw
 * ArgumentNullException when they are absent or JSON null, optional ones come back as null, and
 * constructor slots this builder has no value for are passed as default.
 */
using System;
using System.Text.Json;
using System.Collections.Generic;
using StrawberryShake.Json;
using System.Runtime.CompilerServices;
using StrawberryShake;
using StrawberryShake.Serialization;
using Ixdalor.GraphQL.State;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Each parser field is assigned once in the constructor and never reassigned, so every
    /// Deserialize helper can call its parser without a null check.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class UploadLinkDetailsBuilder
        : OperationResultBuilder<IUploadLinkDetailsResult>
    {
        /// <summary>
        /// Used only for the status of each JobEntry.
        /// </summary>
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.JobStatus> _jobStatusParser;
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.EntryType> _entryTypeParser;
        /// <summary>
        /// Shared by the id of the upload link, of every job and of every entry.
        /// </summary>
        private readonly ILeafValueParser<string, System.Guid> _uUIDParser;
        /// <summary>
        /// Shared by the required and the optional string helpers, so both apply the same
        /// conversion.
        /// </summary>
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<string, System.DateTimeOffset> _dateTimeParser;
        /// <summary>
        /// Takes a bool, not a string, so the helper must read the element with GetBoolean before
        /// calling Parse.
        /// </summary>
        private readonly ILeafValueParser<bool, bool> _booleanParser;
        /// <summary>
        /// Takes a long, so the helper reads the element with GetInt64 first.
        /// </summary>
        private readonly ILeafValueParser<long, long> _longParser;
        private readonly ILeafValueParser<string, string> _naiveDateTimeParser;

        public UploadLinkDetailsBuilder(
            IOperationResultDataFactory<IUploadLinkDetailsResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // The factory is checked before any parser lookup, so a null factory is reported even
            // when the resolver is also unusable.
            ResultDataFactory = resultDataFactory ??
                throw new System.ArgumentNullException(nameof(resultDataFactory));
            // Each lookup uses the GraphQL scalar name, and the first one that yields null throws
            // ArgumentException, so a builder is never created with a missing parser.
            _jobStatusParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.JobStatus>("JobStatus") ?? throw new ArgumentException(
                    "No serializer for type `JobStatus` found.");
            _entryTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.EntryType>("EntryType") ?? throw new ArgumentException(
                    "No serializer for type `EntryType` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, System.Guid>("UUID") ?? throw new ArgumentException(
                    "No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new ArgumentException(
                    "No serializer for type `String` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, System.DateTimeOffset>("DateTime") ?? throw new ArgumentException(
                    "No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new ArgumentException(
                    "No serializer for type `Boolean` found.");
            _longParser = serializerResolver.GetLeafValueParser<long, long>("Long") ?? throw new ArgumentException(
                    "No serializer for type `Long` found.");
            _naiveDateTimeParser = serializerResolver.GetLeafValueParser<string, string>("NaiveDateTime") ?? throw new ArgumentException(
                    "No serializer for type `NaiveDateTime` found.");
        }

        /// <summary>
        /// Exposes the factory passed to the constructor to the base result builder.
        /// </summary>
        protected override IOperationResultDataFactory<IUploadLinkDetailsResult> ResultDataFactory { get; }

        protected override IOperationResultDataInfo BuildData(
            JsonElement obj)
        {
            // The whole result hangs off the single uploadLink property, so a missing or null
            // uploadLink throws ArgumentNullException from the helper below instead of producing
            // an empty result.
            return new UploadLinkDetailsResultInfo(Deserialize_NonNullableIUploadLinkDetails_UploadLink(obj.GetPropertyOrNull("uploadLink")));
        }

        /// <summary>
        /// Builds the root record; both failure checks run before __typename is read.
        /// </summary>
        private global::Ixdalor.GraphQL.State.UploadLinkData Deserialize_NonNullableIUploadLinkDetails_UploadLink(JsonElement? obj)
        {
            // A null JsonElement? means the property was absent. It differs from a present element
            // whose kind is Null, which is why the second check is needed too.
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            // GetProperty throws KeyNotFoundException when __typename is missing. GetString throws
            // InvalidOperationException when the value is neither a string nor null.
            var typename__2 = obj.Value.GetProperty("__typename").GetString();

            // The comparison is ordinal and case-sensitive, so "uploadLink" with a lowercase u
            // would not match and would reach the throw below.
            if ("UploadLink".Equals(typename__2, System.StringComparison.Ordinal))
            {
                var entity_2 = typename__2;
                System.Guid id_0 = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                string name_1 = Deserialize_NonNullableString(obj.GetPropertyOrNull("name"));
                // expiresAt is the one optional field here; absent and null both give a null
                // DateTimeOffset?.
                System.DateTimeOffset? expiresAt_0 = Deserialize_DateTimeOffset(obj.GetPropertyOrNull("expiresAt"));
                bool passwordRequired_0 = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("passwordRequired"));
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> jobs_0 = Deserialize_NonNullableIUploadLinkDetails_UploadLink_JobsNonNullableArray(obj.GetPropertyOrNull("jobs"));

                // Arguments go by constructor position, not by read order: passwordRequired comes
                // before name, and each unread slot is default. Swapping two same-typed defaults
                // would still compile but fill the wrong fields.
                return new global::Ixdalor.GraphQL.State.UploadLinkData
                (
                    entity_2,
                    id_0,
                    expiresAt_0,
                    passwordRequired_0,
                    name_1,
                    default(System.DateTimeOffset?),
                    jobs_0,
                    default(System.DateTimeOffset?),
                    default,
                    default,
                    default
                );
            }

            // Reached for any other __typename, including a null one.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Required UUID: the element must be present and non-null, and its string value goes to
        /// the UUID parser.
        /// </summary>
        private System.Guid Deserialize_NonNullableGuid(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            // GetString throws InvalidOperationException for a number or object element, so an id
            // sent as a JSON number fails here before the parser runs.
            var leafValue = _uUIDParser.Parse(obj.Value.GetString());
            return leafValue;
        }

        private string Deserialize_NonNullableString(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var leafValue = _stringParser.Parse(obj.Value.GetString());
            return leafValue;
        }

        /// <summary>
        /// Optional variant: absent and JSON null both return null instead of throwing, unlike the
        /// NonNullable helpers.
        /// </summary>
        private System.DateTimeOffset? Deserialize_DateTimeOffset(JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            var leafValue = _dateTimeParser.Parse(obj.Value.GetString());
            return leafValue;
        }

        /// <summary>
        /// Required Boolean; a true/false JSON token is needed, since GetBoolean throws on a string
        /// such as "true".
        /// </summary>
        private bool Deserialize_NonNullableBoolean(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var leafValue = _booleanParser.Parse(obj.Value.GetBoolean());
            return leafValue;
        }

        /// <summary>
        /// Builds the jobs list in array order; an empty array gives an empty list, while an absent
        /// or null array throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobData> Deserialize_NonNullableIUploadLinkDetails_UploadLink_JobsNonNullableArray(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.JobData>();

            // EnumerateArray throws InvalidOperationException when the element is an object or a
            // scalar rather than an array.
            foreach (var element in obj.Value.EnumerateArray())
            {
                // Each element passes through the required helper, so a null inside the array
                // throws ArgumentNullException instead of being skipped.
                list.Add(Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs(element));
            }

            return list;
        }

        /// <summary>
        /// Builds one job from id, totalSizeBytes and entries; every other constructor slot is
        /// default.
        /// </summary>
        private global::Ixdalor.GraphQL.State.JobData Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var typename__3 = obj.Value.GetProperty("__typename").GetString();

            if ("Job".Equals(typename__3, System.StringComparison.Ordinal))
            {
                var entity_3 = typename__3;
                System.Guid id_1 = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                long totalSizeBytes_0 = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("totalSizeBytes"));
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData> entries_0 = Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs_EntriesNonNullableArray(obj.GetPropertyOrNull("entries"));

                // totalSizeBytes fills the fourth slot and entries the sixth; the slots between
                // them keep their defaults.
                return new global::Ixdalor.GraphQL.State.JobData
                (
                    entity_3,
                    id_1,
                    default(global::Ixdalor.GraphQL.JobStatus?),
                    totalSizeBytes_0,
                    default,
                    entries_0,
                    default(global::Ixdalor.GraphQL.JobType?),
                    default(bool?),
                    default,
                    default(string?),
                    default(int?),
                    default(System.Guid?),
                    default,
                    default,
                    default,
                    default,
                    default
                );
            }

            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Required Int64: the JSON must be an integer that fits a long.
        /// </summary>
        private long Deserialize_NonNullableInt64(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            // GetInt64 throws FormatException for values like 1.5 or 9223372036854775808, and
            // InvalidOperationException for a non-number element.
            var leafValue = _longParser.Parse(obj.Value.GetInt64());
            return leafValue;
        }

        /// <summary>
        /// Same pattern as the jobs list: order is kept, an empty array is allowed, and null
        /// elements throw.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.JobEntryData> Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs_EntriesNonNullableArray(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.JobEntryData>();

            foreach (var element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs_Entries(element));
            }

            return list;
        }

        /// <summary>
        /// Builds one job entry; every field it reads, folderEntry included, goes through a
        /// NonNullable helper and throws when absent or null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.JobEntryData Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs_Entries(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var typename__4 = obj.Value.GetProperty("__typename").GetString();

            if ("JobEntry".Equals(typename__4, System.StringComparison.Ordinal))
            {
                var entity_4 = typename__4;
                System.Guid id_2 = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                global::Ixdalor.GraphQL.JobStatus status_0 = Deserialize_NonNullableJobStatus(obj.GetPropertyOrNull("status"));
                // insertedAt is read through the string parser, so its text is kept as received
                // with no date parsing.
                string insertedAt_0 = Deserialize_NonNullableString(obj.GetPropertyOrNull("insertedAt"));
                global::Ixdalor.GraphQL.State.FolderEntryResultData? folderEntry_0 = Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry(obj.GetPropertyOrNull("folderEntry"));

                // status lands in the fifth slot, folderEntry in the seventh and insertedAt in the
                // last; the others are default.
                return new global::Ixdalor.GraphQL.State.JobEntryData
                (
                    entity_4,
                    id_2,
                    default(string?),
                    default,
                    status_0,
                    default,
                    folderEntry_0,
                    insertedAt_0
                );
            }

            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Required enum: the JSON string is mapped by the JobStatus parser.
        /// </summary>
        private global::Ixdalor.GraphQL.JobStatus Deserialize_NonNullableJobStatus(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var leafValue = _jobStatusParser.Parse(obj.Value.GetString());
            return leafValue;
        }

        /// <summary>
        /// Builds the folder entry result from displayName and an optional entry; the result itself
        /// must be present and typed FolderEntryResult.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryResultData? Deserialize_NonNullableIUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var typename__5 = obj.Value.GetProperty("__typename").GetString();

            if ("FolderEntryResult".Equals(typename__5, System.StringComparison.Ordinal))
            {
                var entity_5 = typename__5;
                string displayName_0 = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));
                // A JSON null entry gives a result with a null Entry, not a failure.
                global::Ixdalor.GraphQL.State.FolderEntryData? entry_0 = Deserialize_IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry(obj.GetPropertyOrNull("entry"));

                // displayName fills the fourth slot and entry the sixth.
                return new global::Ixdalor.GraphQL.State.FolderEntryResultData
                (
                    entity_5,
                    default,
                    default(global::Ixdalor.GraphQL.FolderEntryStatus?),
                    displayName_0,
                    default,
                    entry_0
                );
            }

            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Unlike its parent, this level accepts absent or null and returns null, so callers have
        /// to handle a missing FolderEntryData.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryData? Deserialize_IUploadLinkDetails_UploadLink_Jobs_Entries_FolderEntry_Entry(JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            var typename__6 = obj.Value.GetProperty("__typename").GetString();

            if ("FolderEntry".Equals(typename__6, System.StringComparison.Ordinal))
            {
                var entity_6 = typename__6;
                // Read through the required Int64 helper, so an absent or null filesizeBytes
                // throws; the long result is then widened to long?.
                long? filesizeBytes_0 = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("filesizeBytes"));
                // thumbnailUrl is optional: absent or null gives null.
                string? thumbnailUrl_0 = Deserialize_String(obj.GetPropertyOrNull("thumbnailUrl"));
                global::Ixdalor.GraphQL.EntryType entryType_0 = Deserialize_NonNullableEntryType(obj.GetPropertyOrNull("entryType"));

                // entryType fills the fifth slot, thumbnailUrl the ninth and filesizeBytes the
                // tenth; every other field is default.
                return new global::Ixdalor.GraphQL.State.FolderEntryData
                (
                    entity_6,
                    default,
                    default,
                    default(string?),
                    entryType_0,
                    default(global::Ixdalor.GraphQL.BundleAssetType?),
                    default,
                    default(string?),
                    thumbnailUrl_0,
                    filesizeBytes_0,
                    default(System.DateTimeOffset?),
                    default,
                    default,
                    default,
                    default,
                    default(global::Ixdalor.GraphQL.FileHashState?),
                    default
                );
            }

            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Optional counterpart of the required string helper, with the same parser and null for
        /// absent or JSON null.
        /// </summary>
        private string? Deserialize_String(JsonElement? obj)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return null;
            }

            var leafValue = _stringParser.Parse(obj.Value.GetString());
            return leafValue;
        }

        /// <summary>
        /// Required enum: the JSON string is mapped by the EntryType parser, and absent or null
        /// throws ArgumentNullException.
        /// </summary>
        private global::Ixdalor.GraphQL.EntryType Deserialize_NonNullableEntryType(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new System.ArgumentNullException();
            }

            var leafValue = _entryTypeParser.Parse(obj.Value.GetString());
            return leafValue;
        }
    }
}

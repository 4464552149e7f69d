/*
 * Converts the JSON data of a link-entry-kind query response into link entity records. BuildData
 * reads the "link" property and passes it down a chain of private Deserialize_ methods. Each of
 * these checks the GraphQL __typename, parses scalar leaves with one of three parsers, and builds
 * LinkData, LinkEntryData, FolderEntryResultData or FolderEntryData. The constructor resolves the
 * parsers once, so a missing serializer fails at construction rather than mid-parse. Required
 * fields throw ArgumentNullException when they are absent or JSON null, and only the destination's
 * entry may be null; an unexpected __typename throws NotSupportedException.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// BuildData and ResultDataFactory are the two members this builder overrides from its base,
    /// and everything else here is private helpers reached from BuildData.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinkEntryKindBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.ILinkEntryKindResult>
    {
        /// <summary>
        /// Turns the string value of an "entryType" field into the EntryType enum; only
        /// Deserialize_NonNullableEntryType uses it.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String, global::Ixdalor.GraphQL.EntryType
        > _entryTypeParser;

        /// <summary>
        /// Parses UUID strings into Guid for the link id and for each link entry id.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String, global::System.Guid
        > _uUIDParser;

        /// <summary>
        /// Parses the folder entry id, which stays a string, unlike the Guid ids of links and link
        /// entries.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            global::System.String, global::System.String
        > _stringParser;

        public LinkEntryKindBuilder(
            global::StrawberryShake.IOperationResultDataFactory<
                global::Ixdalor.GraphQL.ILinkEntryKindResult
            > resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null factory fails here at once instead of when results are later created.
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Each lookup uses the schema's scalar name; when the resolver returns null for it,
            // construction stops with an ArgumentException that names the missing type.
            _entryTypeParser =
                serializerResolver.GetLeafValueParser<
                    global::System.String, global::Ixdalor.GraphQL.EntryType>(
                    "EntryType")
                        ?? throw new global::System.ArgumentException(
                            "No serializer for type `EntryType` found.");
            _uUIDParser =
                serializerResolver.GetLeafValueParser<
                    global::System.String, global::System.Guid>(
                    "UUID")
                        ?? throw new global::System.ArgumentException(
                            "No serializer for type `UUID` found.");
            _stringParser =
                serializerResolver.GetLeafValueParser<
                    global::System.String, global::System.String>(
                    "String")
                        ?? throw new global::System.ArgumentException(
                            "No serializer for type `String` found.");
        }

        protected override
            global::StrawberryShake.IOperationResultDataFactory<
                global::Ixdalor.GraphQL.ILinkEntryKindResult
            > ResultDataFactory
        { get; }

        protected override
            global::StrawberryShake.IOperationResultDataInfo BuildData(
                global::System.Text.Json.JsonElement obj)
        {
            // The "link" field is required, so a data object without it ends in
            // ArgumentNullException from the method below.
            return new LinkEntryKindResultInfo(
                Deserialize_NonNullableILinkEntryKind_Link(obj.GetPropertyOrNull("link")));
        }

        private global::Ixdalor.GraphQL.State.LinkData
        Deserialize_NonNullableILinkEntryKind_Link(
            global::System.Text.Json.JsonElement? obj)
        {
            // Null here means no element was supplied at all, while a JSON null value is caught by
            // the ValueKind check on the next statement; both cases throw.
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            // GetProperty throws KeyNotFoundException when "__typename" is missing from a non-null
            // object.
            global::System.String? __typename =
                obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null
                    ? throw new global::System.ArgumentNullException()
                    : obj.Value.GetProperty("__typename").GetString();
            // The match is ordinal and case-sensitive, and a null __typename yields false through
            // ?? false; for example "link" or null both fall through to NotSupportedException.
            if (__typename?.Equals("Link", global::System.StringComparison.Ordinal) ?? false)
            {
                global::System.String __name = __typename;
                // The parsed value is never null here and is only widened to Guid? to fit the
                // LinkData parameter.
                global::System.Guid? id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkEntryData> entries = Deserialize_NonNullableILinkEntryKind_Link_EntriesNonNullableArray(
                        obj.GetPropertyOrNull("entries"));
                global::Ixdalor.GraphQL.State.FolderEntryResultData destination = Deserialize_NonNullableILinkEntryKind_Link_Destination(
                        obj.GetPropertyOrNull("destination"));
                // Only the typename, id, entries and destination come from the JSON, and every
                // other positional argument is left at its default value.
                return new global::Ixdalor.GraphQL.State.LinkData(
                    __name,
                    id,
                    default,
                    default(global::Ixdalor.GraphQL.LinkType?),
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    default,
                    entries,
                    destination,
                    default,
                    default,
                    default(global::System.Boolean?),
                    default,
                    default,
                    default,
                    default);
            }
            // Reached for any object whose __typename is not exactly "Link".
            throw new global::System.NotSupportedException();
        }

        private global::System.Guid
        Deserialize_NonNullableGuid(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            else if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // The null-forgiving operator holds because JSON null was rejected above; a number or
            // other non-string element makes GetString throw InvalidOperationException.
            return _uUIDParser.Parse(obj.Value.GetString()!);
        }

        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkEntryData>
        Deserialize_NonNullableILinkEntryKind_Link_EntriesNonNullableArray(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            else if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // Items keep the JSON array order, and an empty array yields an empty list rather than
            // null.
            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.LinkEntryData>();
            // EnumerateArray throws InvalidOperationException if "entries" is not an array; a null
            // item inside it throws through the per-entry method.
            foreach (var element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableILinkEntryKind_Link_Entries(element));
            }
            return list;
        }

        private global::Ixdalor.GraphQL.State.LinkEntryData
        Deserialize_NonNullableILinkEntryKind_Link_Entries(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String? __typename =
                obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null
                    ? throw new global::System.ArgumentNullException()
                    : obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("LinkEntry", global::System.StringComparison.Ordinal) ?? false)
            {
                // A link entry carries only its typename and its parsed Guid id.
                return new global::Ixdalor.GraphQL.State.LinkEntryData(__typename, Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")));
            }
            // Reached when an array item's __typename is anything other than "LinkEntry".
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.FolderEntryResultData
        Deserialize_NonNullableILinkEntryKind_Link_Destination(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String? __typename =
                obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null
                    ? throw new global::System.ArgumentNullException()
                    : obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("FolderEntryResult", global::System.StringComparison.Ordinal) ?? false)
            {
                global::System.String __name = __typename;
                // The destination object itself is required, but its entry may be absent or null
                // and then passes through as null.
                global::Ixdalor.GraphQL.State.FolderEntryData? entry = Deserialize_ILinkEntryKind_Link_Destination_Entry(
                        obj.GetPropertyOrNull("entry"));
                return new global::Ixdalor.GraphQL.State.FolderEntryResultData(
                    __name,
                    default,
                    default(global::Ixdalor.GraphQL.FolderEntryStatus?),
                    default,
                    default,
                    entry);
            }
            // Reached when the destination's __typename is not "FolderEntryResult".
            throw new global::System.NotSupportedException();
        }

        private global::Ixdalor.GraphQL.State.FolderEntryData?
        Deserialize_ILinkEntryKind_Link_Destination_Entry(
            global::System.Text.Json.JsonElement? obj)
        {
            // Unlike the other helpers, this one treats both a missing element and JSON null as
            // "no entry" and returns null instead of throwing.
            if (obj is null)
            {
                return null;
            }
            else if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }
            // No null guard is needed here because both null cases have already returned; a
            // present object still needs a "__typename" property.
            global::System.String? __typename =
                obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("FolderEntry", global::System.StringComparison.Ordinal) ?? false)
            {
                global::System.String __name = __typename;
                // The id is read before the constructor call, so a missing id throws before
                // "entryType" is examined.
                global::System.String id = Deserialize_NonNullableString(obj.GetPropertyOrNull("id"));
                // Only the typename, the entry type and the id are filled from the JSON, and the
                // remaining arguments stay at their defaults.
                return new global::Ixdalor.GraphQL.State.FolderEntryData(
                    __name,
                    default,
                    default,
                    default,
                    Deserialize_NonNullableEntryType(obj.GetPropertyOrNull("entryType")),
                    default(global::Ixdalor.GraphQL.BundleAssetType?),
                    default,
                    default,
                    default,
                    default(global::System.Int64?),
                    default(global::System.DateTimeOffset?),
                    id,
                    default,
                    default,
                    default,
                    default(global::Ixdalor.GraphQL.FileHashState?),
                    default);
            }
            // An object of any type other than "FolderEntry" is rejected rather than mapped to
            // null.
            throw new global::System.NotSupportedException();
        }

        private global::System.String
        Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            else if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // Same guard pattern as the Guid helper, but the string parser keeps the value as a
            // string.
            return _stringParser.Parse(obj.Value.GetString()!);
        }

        private global::Ixdalor.GraphQL.EntryType
        Deserialize_NonNullableEntryType(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            else if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // Both the absent case and the JSON null case throw above, so the parser only ever
            // sees a non-null string.
            return _entryTypeParser.Parse(obj.Value.GetString()!);
        }
    }
}

/*
 * Turns the data object of a resolve-entry GraphQL response into a ResolveEntryResultInfo that
 * holds a StorageProviderData for "agent" and a FolderEntryData for "entry". BuildData is the
 * entry point and passes each top-level property to a reader. Each reader checks "__typename"
 * against the one name it accepts, then pulls scalar fields through parsers fetched once in the
 * constructor from the ISerializerResolver. Required fields throw ArgumentNullException when they
 * are missing or JSON null, optional ones come back as null, and an unexpected __typename raises
 * NotSupportedException. The breadcrumbs array is read element by element by a lighter reader that
 * fills fewer fields than the main entry.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Transport;
using StrawberryShake.Serialization;
using StrawberryShake.Json;
using System.Text.Json;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Supplies the data factory and the BuildData override for IResolveEntryResult. Response
    /// handling outside BuildData belongs to the OperationResultBuilder base class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ResolveEntryBuilder
        : global::StrawberryShake.OperationResultBuilder<
            IResolveEntryResult>
    {
        /// <summary>
        /// Each parser is looked up by schema type name in the constructor and reused for every
        /// response. The first type argument is the raw JSON form (string or long) and the second
        /// is the .NET value produced.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            EntryType> _entryTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            BundleAssetType> _bundleAssetTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            long,
            long> _longParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<
            string,
            global::System.DateTimeOffset> _dateTimeParser;

        /// <summary>
        /// Construction fails fast: a null factory throws ArgumentNullException and any type name
        /// the resolver cannot serve throws ArgumentException. serializerResolver itself is not
        /// null-checked, so a null one fails on the first lookup with NullReferenceException.
        /// </summary>
        public ResolveEntryBuilder(
            global::StrawberryShake.IOperationResultDataFactory<
                IResolveEntryResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(
                    nameof(resultDataFactory));
            // The key is the schema's type name, for example "EntryType" for the entryType field.
            // If nothing is registered under that name, construction stops with the message shown.
            _entryTypeParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        EntryType>(
                        "EntryType") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `EntryType` found.");
            _bundleAssetTypeParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        BundleAssetType>(
                        "BundleAssetType") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `BundleAssetType` found.");
            _uUIDParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        global::System.Guid>(
                        "UUID") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `UUID` found.");
            _stringParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        string>(
                        "String") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `String` found.");
            _longParser = serializerResolver
                    .GetLeafValueParser<
                        long,
                        long>(
                        "Long") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `Long` found.");
            _dateTimeParser = serializerResolver
                    .GetLeafValueParser<
                        string,
                        global::System.DateTimeOffset>(
                        "DateTime") ??
                    throw new global::System.ArgumentException(
                        "No serializer for type `DateTime` found.");
        }

        /// <summary>
        /// Set once in the constructor and served through the base class's abstract member.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<IResolveEntryResult>
            ResultDataFactory { get; }

        /// <summary>
        /// agent is read before entry, so a bad agent throws before entry is looked at and no
        /// partial result is returned.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(
            global::System.Text.Json.JsonElement obj)
        {
            var resultDataInfo = new ResolveEntryResultInfo(
                Deserialize_NonNullableIResolveEntry_Agent(obj.GetPropertyOrNull("agent")),
                Deserialize_NonNullableIResolveEntry_Entry(obj.GetPropertyOrNull("entry")));
            return resultDataInfo;
        }

        /// <summary>
        /// Accepts only a non-null object whose __typename is exactly "StorageProvider". Only
        /// displayName is read, and every other constructor argument gets null or a default.
        /// </summary>
        private global::Ixdalor.GraphQL.State.StorageProviderData Deserialize_NonNullableIResolveEntry_Agent(
            global::System.Text.Json.JsonElement? obj)
        {
            // A null here means GetPropertyOrNull found no "agent" property. The field is
            // required, so its absence is an error rather than an empty result.
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName;
            // An explicit JSON null is rejected in the same way as a missing property.
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                // GetProperty throws KeyNotFoundException if the object has no __typename, so the
                // response must include it for any of these readers to work.
                typeName =
                    obj.Value.GetProperty(
                        "__typename").GetString();
            }

            // The comparison is ordinal, so "storageProvider" does not match and falls through to
            // NotSupportedException. A null typeName also falls through, because null == true is
            // false.
            if (typeName?.Equals(
                    "StorageProvider",
                    global::System.StringComparison.Ordinal) == true)
            {
                // The matched name is stored as the data object's runtime type.
                var runtimeType = typeName;

                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));

                return new global::Ixdalor.GraphQL.State.StorageProviderData(
                    runtimeType,
                    default(global::System.Guid?),
                    displayName,
                    default(bool?),
                    null,
                    default(global::System.Guid?),
                    null,
                    default(global::System.DateTimeOffset?),
                    default(global::Ixdalor.GraphQL.AgentType?),
                    null,
                    null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Shared reader for every required string field. For example, "displayName": "Docs"
        /// returns the parser's result for "Docs", while a missing key or a null value throws
        /// ArgumentNullException.
        /// </summary>
        private string Deserialize_NonNullableString(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetString throws InvalidOperationException when the value is a number, boolean,
            // object or array instead of a string.
            return _stringParser.Parse(
                obj.Value.GetString());
        }

        /// <summary>
        /// Reads the main entry: __typename must be "FolderEntry", then nine fields are read in
        /// order. The first required field that is missing or null throws and stops the rest.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryData Deserialize_NonNullableIResolveEntry_Entry(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                typeName =
                    obj.Value.GetProperty(
                        "__typename").GetString();
            }

            if (typeName?.Equals(
                    "FolderEntry",
                    global::System.StringComparison.Ordinal) == true)
            {
                var runtimeType = typeName;

                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));

                var entryType = Deserialize_NonNullableEntryType(obj.GetPropertyOrNull("entryType"));

                // bundleAssetType, thumbnailUrl and dateModified are optional, so an absent or
                // null value gives null instead of an exception.
                var bundleAssetType = Deserialize_BundleAssetType(obj.GetPropertyOrNull("bundleAssetType"));

                var fullPath = Deserialize_NonNullableString(obj.GetPropertyOrNull("fullPath"));

                var sri = Deserialize_NonNullableString(obj.GetPropertyOrNull("sri"));

                var thumbnailUrl = Deserialize_String(obj.GetPropertyOrNull("thumbnailUrl"));

                // Required number; a missing or null value throws, as it does for the required
                // strings.
                var filesizeBytes64 = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("filesizeBytes"));

                var dateModified = Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateModified"));

                // Each breadcrumb becomes its own FolderEntryData. The list reader either returns
                // a list or throws, so the null-forgiving operator never hides a real null.
                var breadcrumbs = Deserialize_NonNullableIResolveEntry_Entry_BreadcrumbsNonNullableArray(obj.GetPropertyOrNull("breadcrumbs"))!;

                // Arguments are positional: the fields read above fill their slots and the rest
                // get null or default. Several neighbouring slots share a type, so a swapped pair
                // would still build but store values in the wrong fields.
                return new global::Ixdalor.GraphQL.State.FolderEntryData(
                    runtimeType,
                    null,
                    null,
                    displayName,
                    entryType,
                    bundleAssetType,
                    fullPath,
                    sri,
                    thumbnailUrl,
                    filesizeBytes64,
                    dateModified,
                    null,
                    breadcrumbs,
                    null,
                    null,
                    default(global::Ixdalor.GraphQL.FileHashState?),
                    null);
            }

            // Reached for any __typename other than "FolderEntry".
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum: the raw string is passed to the EntryType parser, which maps the schema's
        /// enum text to the .NET value.
        /// </summary>
        private global::Ixdalor.GraphQL.EntryType Deserialize_NonNullableEntryType(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            return _entryTypeParser.Parse(
                obj.Value.GetString());
        }

        /// <summary>
        /// Optional enum: absent and null both return null, and only a present value reaches the
        /// parser.
        /// </summary>
        private global::Ixdalor.GraphQL.BundleAssetType? Deserialize_BundleAssetType(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default(global::Ixdalor.GraphQL.BundleAssetType?);
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default(global::Ixdalor.GraphQL.BundleAssetType?);
            }

            return _bundleAssetTypeParser.Parse(
                obj.Value.GetString());
        }

        /// <summary>
        /// Works like the required string reader, except that a missing or null value gives null;
        /// thumbnailUrl uses it.
        /// </summary>
        private string? Deserialize_String(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }

            return _stringParser.Parse(
                obj.Value.GetString());
        }

        private long Deserialize_NonNullableInt64(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // GetInt64 needs a JSON number that fits in a long. For example, 2048 yields 2048,
            // while 1.5 or 1e20 throws FormatException before the long parser runs.
            return _longParser.Parse(
                obj.Value.GetInt64());
        }

        /// <summary>
        /// Optional date: absent or null gives null; otherwise the raw string goes to the DateTime
        /// parser.
        /// </summary>
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return default(global::System.DateTimeOffset?);
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return default(global::System.DateTimeOffset?);
            }

            return _dateTimeParser.Parse(
                obj.Value.GetString());
        }

        /// <summary>
        /// The breadcrumb list is required, so missing or null throws, but an empty array is valid
        /// and yields an empty list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryData> Deserialize_NonNullableIResolveEntry_Entry_BreadcrumbsNonNullableArray(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.FolderEntryData>();
            // EnumerateArray throws InvalidOperationException if the value is not an array.
            // Elements are added in JSON order, so [a, b] becomes a list of a then b.
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                // A null element fails in the per-item reader, because breadcrumb items are
                // required.
                list.Add(Deserialize_NonNullableIResolveEntry_Entry_Breadcrumbs(element));
            }
            return list;
        }

        /// <summary>
        /// Per-item reader for breadcrumbs. It applies the same "FolderEntry" type check as the
        /// main entry but reads only displayName, entryType, bundleAssetType, fullPath and sri.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryData Deserialize_NonNullableIResolveEntry_Entry_Breadcrumbs(
            global::System.Text.Json.JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? typeName;
            if(obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            else
            {
                typeName =
                    obj.Value.GetProperty(
                        "__typename").GetString();
            }

            if (typeName?.Equals(
                    "FolderEntry",
                    global::System.StringComparison.Ordinal) == true)
            {
                var runtimeType = typeName;

                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));

                var entryType = Deserialize_NonNullableEntryType(obj.GetPropertyOrNull("entryType"));

                var bundleAssetType = Deserialize_BundleAssetType(obj.GetPropertyOrNull("bundleAssetType"));

                var fullPath = Deserialize_NonNullableString(obj.GetPropertyOrNull("fullPath"));

                var sri = Deserialize_NonNullableString(obj.GetPropertyOrNull("sri"));

                // The slots that the main entry fills with thumbnailUrl, filesizeBytes,
                // dateModified and breadcrumbs are null or default here, so breadcrumb items never
                // carry their own breadcrumbs.
                return new global::Ixdalor.GraphQL.State.FolderEntryData(
                    runtimeType,
                    null,
                    null,
                    displayName,
                    entryType,
                    bundleAssetType,
                    fullPath,
                    sri,
                    null,
                    default(long?),
                    default(global::System.DateTimeOffset?),
                    null,
                    null,
                    null,
                    null,
                    default(global::Ixdalor.GraphQL.FileHashState?),
                    null);
            }

            // Reached for any breadcrumb whose __typename is not "FolderEntry".
            throw new global::System.NotSupportedException();
        }
    }
}

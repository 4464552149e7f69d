/*
 * Turns the JSON data of a folder-children query into a FolderChildrenResultInfo. BuildData reads
 * the "entry" object, and a chain of private Deserialize_ methods goes down from it into
 * permissions, into children, into each element of children.edges and into children.pageInfo. Each
 * object reader checks the object's __typename with an ordinal comparison and fills only the
 * constructor slots this query selects, passing null for the rest. So FolderEntryData is filled
 * differently at the top level (permissions and children) than for each edge (name, type, path,
 * size and so on). Leaf values go through parsers that the constructor resolves once and stores in
 * readonly fields, and all calls share them.
 */
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class FolderChildrenBuilder
            : global::StrawberryShake.OperationResultBuilder<IFolderChildrenResult>
    {
        /// <summary>
        /// Each parser field is set once in the constructor and shared by every Deserialize_ call.
        /// The first type argument is the JSON-side type and the second is the .NET type handed to
        /// the data objects, so Long values come in as long and DateTime values come in as strings.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, FolderEntrySortType> _folderEntrySortTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, SortDirection> _sortDirectionParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, EntryType> _entryTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, BundleAssetType> _bundleAssetTypeParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _paginationCursorParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<long, long> _longParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        
    
        /// <summary>
        /// Fails fast. A null resultDataFactory throws ArgumentNullException, and any type name the
        /// resolver cannot supply throws ArgumentException naming that type, so every parser field
        /// of a constructed builder is set. A null serializerResolver is not checked and surfaces
        /// as a NullReferenceException at the first lookup.
        /// </summary>
        public FolderChildrenBuilder(
            global::StrawberryShake.IOperationResultDataFactory<IFolderChildrenResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // The lookup keys are schema type names. A name with no matching serializer fails
            // here, at construction, rather than later while a response is being read.
            _folderEntrySortTypeParser = serializerResolver.GetLeafValueParser<string, FolderEntrySortType>("FolderEntrySortType") ?? throw new global::System.ArgumentException("No serializer for type `FolderEntrySortType` found.");
            _sortDirectionParser = serializerResolver.GetLeafValueParser<string, SortDirection>("SortDirection") ?? throw new global::System.ArgumentException("No serializer for type `SortDirection` found.");
            _entryTypeParser = serializerResolver.GetLeafValueParser<string, EntryType>("EntryType") ?? throw new global::System.ArgumentException("No serializer for type `EntryType` found.");
            _bundleAssetTypeParser = serializerResolver.GetLeafValueParser<string, BundleAssetType>("BundleAssetType") ?? throw new global::System.ArgumentException("No serializer for type `BundleAssetType` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _paginationCursorParser = serializerResolver.GetLeafValueParser<string, string>("PaginationCursor") ?? throw new global::System.ArgumentException("No serializer for type `PaginationCursor` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _longParser = serializerResolver.GetLeafValueParser<long, long>("Long") ?? throw new global::System.ArgumentException("No serializer for type `Long` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }
        
        /// <summary>
        /// Overrides the base OperationResultBuilder's abstract property and is assigned only in
        /// the constructor.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<IFolderChildrenResult> ResultDataFactory
        {
            get;
        }
        
        /// <summary>
        /// obj holds the query's top-level fields, and only "entry" is read from it. Any exception
        /// raised in the chain of readers below propagates out of BuildData uncaught.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new FolderChildrenResultInfo
            (
                Deserialize_NonNullableIFolderChildren_Entry(obj.GetPropertyOrNull("entry"))
            );
        }
        
        
        /// <summary>
        /// Reads the queried folder itself. No element from GetPropertyOrNull and a JSON null are
        /// handled separately, and both throw because the field is required.
        /// </summary>
        private FolderEntryData Deserialize_NonNullableIFolderChildren_Entry(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            // GetProperty throws KeyNotFoundException if "__typename" is missing, so every object
            // read here must carry it.
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            // The comparison is ordinal, so "folderentry" or any other spelling does not match and
            // falls through to the NotSupportedException below.
            if ("FolderEntry".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                // The arguments are positional and must stay in the order of the FolderEntryData
                // constructor. At this level only permissions and children are selected, so the
                // slots for the entry's own scalar fields stay null. Arguments are evaluated left
                // to right, so a bad permissions object throws before children is read.
                return new FolderEntryData
                (
                    "FolderEntry",
                    Deserialize_NonNullableIFolderChildren_Entry_Permissions(obj.GetPropertyOrNull("permissions")), // FieldType: FolderEntry, type: FolderPermissions!
                    Deserialize_NonNullableIFolderChildren_Entry_Children(obj.GetPropertyOrNull("children")), // FieldType: FolderEntry, type: FolderEntryConnection!
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: EntryType
                    null, // FieldType: FolderEntry, type: BundleAssetType
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: Long
                    null, // FieldType: FolderEntry, type: DateTime
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: FileHashState
                    null // FieldType: FolderEntry, type: String
                );
            }
            
            // Reached for any __typename other than FolderEntry. This includes a __typename that
            // holds JSON null, for which GetString returns null.
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// Applies the same two null checks and the same typename test as the entry reader. All
        /// three permission flags are required.
        /// </summary>
        private FolderPermissionsData Deserialize_NonNullableIFolderChildren_Entry_Permissions(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("FolderPermissions".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                return new FolderPermissionsData
                (
                    "FolderPermissions",
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("canEdit")), // FieldType: FolderPermissions, type: Boolean!
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("canDownload")), // FieldType: FolderPermissions, type: Boolean!
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("canManageInvites")) // FieldType: FolderPermissions, type: Boolean!
                );
            }
            
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// Both an absent property and JSON null throw ArgumentNullException. GetBoolean itself
        /// throws InvalidOperationException for anything other than JSON true or false, for example
        /// the string "true".
        /// </summary>
        private bool Deserialize_NonNullableBoolean(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            return _booleanParser.Parse(obj.Value.GetBoolean());
        }
        
        /// <summary>
        /// Requires both edges and pageInfo. Each is read by its own method, and edges is read
        /// first because arguments are evaluated left to right.
        /// </summary>
        private FolderEntryConnectionData Deserialize_NonNullableIFolderChildren_Entry_Children(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("FolderEntryConnection".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                return new FolderEntryConnectionData
                (
                    "FolderEntryConnection",
                    Deserialize_NonNullableIFolderChildren_Entry_Children_EdgesNonNullableArray(obj.GetPropertyOrNull("edges")), // FieldType: FolderEntryConnection, type: [FolderEntry!]!
                    Deserialize_NonNullableIFolderChildren_Entry_Children_PageInfo(obj.GetPropertyOrNull("pageInfo")) // FieldType: FolderEntryConnection, type: PageInfo!
                );
            }
            
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// Builds the child list in response order. An empty JSON array yields an empty list. A
        /// non-array value makes EnumerateArray throw InvalidOperationException, and one bad
        /// element aborts the whole list.
        /// </summary>
        private IReadOnlyList<FolderEntryData> Deserialize_NonNullableIFolderChildren_Entry_Children_EdgesNonNullableArray(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            List<FolderEntryData> items = new List<FolderEntryData>();
            foreach (JsonElement element in obj.Value.EnumerateArray())
            {
                // Each JsonElement converts implicitly to JsonElement?, so the callee's obj ==
                // null branch cannot fire here. An element that is JSON null still throws through
                // its ValueKind check.
                items.Add(Deserialize_NonNullableIFolderChildren_Entry_Children_Edges(element));
            }
            
            return items;
        }
        
        /// <summary>
        /// Reads one child entry. Unlike the top-level entry, its permissions and children slots
        /// are null and its descriptive fields are filled.
        /// </summary>
        private FolderEntryData Deserialize_NonNullableIFolderChildren_Entry_Children_Edges(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("FolderEntry".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                // displayName, entryType, fullPath, sri and filesizeBytes are required and throw
                // when absent or null. bundleAssetType, thumbnailUrl and dateModified become null
                // instead.
                return new FolderEntryData
                (
                    "FolderEntry",
                    null, // FieldType: FolderEntry, type: FolderPermissions!
                    null, // FieldType: FolderEntry, type: FolderEntryConnection!
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName")), // FieldType: FolderEntry, type: String!
                    Deserialize_NonNullableEntryType(obj.GetPropertyOrNull("entryType")), // FieldType: FolderEntry, type: EntryType!
                    Deserialize_BundleAssetType(obj.GetPropertyOrNull("bundleAssetType")), // FieldType: FolderEntry, type: BundleAssetType
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("fullPath")), // FieldType: FolderEntry, type: String!
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("sri")), // FieldType: FolderEntry, type: String!
                    Deserialize_String(obj.GetPropertyOrNull("thumbnailUrl")), // FieldType: FolderEntry, type: String
                    Deserialize_NonNullableInt64(obj.GetPropertyOrNull("filesizeBytes")), // FieldType: FolderEntry, type: Long!
                    Deserialize_DateTimeOffset(obj.GetPropertyOrNull("dateModified")), // FieldType: FolderEntry, type: DateTime
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: FileHashState
                    null // FieldType: FolderEntry, type: String
                );
            }
            
            throw new global::System.NotSupportedException();
        }
        
        /// <summary>
        /// GetString returns null only for JSON null, which is ruled out above, hence the
        /// null-forgiving operator. A number or other non-string value makes GetString throw
        /// InvalidOperationException rather than being converted.
        /// </summary>
        private string Deserialize_NonNullableString(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            return _stringParser.Parse(obj.Value.GetString()!);
        }
        
        /// <summary>
        /// The raw text goes to the EntryType parser, which decides how names map to enum members
        /// and how an unknown name is handled.
        /// </summary>
        private EntryType Deserialize_NonNullableEntryType(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            return _entryTypeParser.Parse(obj.Value.GetString()!);
        }
        
        /// <summary>
        /// The optional counterpart of the required readers. An absent property and JSON null both
        /// return default, which for this nullable enum is null rather than the enum's zero member.
        /// </summary>
        private BundleAssetType? Deserialize_BundleAssetType(JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return default;
            }
            
            return _bundleAssetTypeParser.Parse(obj.Value.GetString()!);
        }
        
        /// <summary>
        /// Reads a nullable string, here for thumbnailUrl and pageInfo.endCursor. A value that is
        /// absent or null yields null, and an empty string is passed to the parser like any other
        /// text.
        /// </summary>
        private string? Deserialize_String(JsonElement? obj)
        {
            if (obj == null)
            {
                return default;
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return default;
            }
            
            return _stringParser.Parse(obj.Value.GetString()!);
        }
        
        /// <summary>
        /// Reads the size as a 64-bit integer, so a value of 5000000000 bytes is kept intact where
        /// an int would overflow. A fractional value such as 12.5, or one beyond the range of long,
        /// makes GetInt64 throw FormatException.
        /// </summary>
        private long Deserialize_NonNullableInt64(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            return _longParser.Parse(obj.Value.GetInt64());
        }
        
        /// <summary>
        /// Returns default(DateTimeOffset?), which is null, when the value is absent or JSON null.
        /// Otherwise the raw string goes to the DateTime parser, which does the actual date
        /// parsing.
        /// </summary>
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(JsonElement? obj)
        {
            if (obj == null)
            {
                return default(global::System.DateTimeOffset?);
            }
            
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                return default(global::System.DateTimeOffset?);
            }
            
            return _dateTimeParser.Parse(obj.Value.GetString()!);
        }
        
        /// <summary>
        /// hasNextPage is required while endCursor may be null, so a page that comes without a
        /// cursor still reads without error.
        /// </summary>
        private PageInfoData Deserialize_NonNullableIFolderChildren_Entry_Children_PageInfo(JsonElement? obj)
        {
            if (obj == null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            string? __typename;
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("PageInfo".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                return new PageInfoData
                (
                    "PageInfo",
                    Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("hasNextPage")), // FieldType: PageInfo, type: Boolean!
                    Deserialize_String(obj.GetPropertyOrNull("endCursor")) // FieldType: PageInfo, type: String
                );
            }
            
            throw new global::System.NotSupportedException();
        }
    }
}

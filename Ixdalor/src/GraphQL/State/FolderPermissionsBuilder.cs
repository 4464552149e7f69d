/*
 * Turns the JSON data of a folder-permissions query into a FolderPermissionsResultInfo by reading
 * the "entry" object, its id and its permissions object. Each object reader requires the object to
 * be present and non-null, checks __typename with an ordinal comparison and fills only the
 * selected constructor slots, leaving the others null. The three leaf parsers are resolved in the
 * constructor and shared by every read.
 */
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class FolderPermissionsBuilder
            : global::StrawberryShake.OperationResultBuilder<IFolderPermissionsResult>
    {
        /// <summary>
        /// These fields are set once in the constructor. If any of the three type names has no
        /// serializer, construction fails with ArgumentException, so reads never meet a null
        /// parser.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;
        
    
        public FolderPermissionsBuilder(
            global::StrawberryShake.IOperationResultDataFactory<IFolderPermissionsResult> resultDataFactory
            , global::StrawberryShake.Serialization.ISerializerResolver serializerResolver
        )
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
        }
        
        protected override global::StrawberryShake.IOperationResultDataFactory<IFolderPermissionsResult> ResultDataFactory
        {
            get;
        }
        
        /// <summary>
        /// Only "entry" is read from the data object, and exceptions from the readers below
        /// propagate out unchanged.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new FolderPermissionsResultInfo
            (
                Deserialize_NonNullableIFolderPermissions_Entry(obj.GetPropertyOrNull("entry"))
            );
        }
        
        
        /// <summary>
        /// Fills two slots of FolderEntryData: permissions and id. Arguments are evaluated left to
        /// right, so a bad permissions object throws before id is looked at.
        /// </summary>
        private FolderEntryData Deserialize_NonNullableIFolderPermissions_Entry(JsonElement? obj)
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
            
            // Throws KeyNotFoundException when __typename is missing. Any value other than the
            // ordinal string FolderEntry ends at the NotSupportedException below.
            __typename = obj.Value.GetProperty("__typename").GetString();
            
            if ("FolderEntry".Equals(__typename, global::System.StringComparison.Ordinal))
            {
                return new FolderEntryData
                (
                    "FolderEntry",
                    Deserialize_NonNullableIFolderPermissions_Entry_Permissions(obj.GetPropertyOrNull("permissions")), // FieldType: FolderEntry, type: FolderPermissions!
                    null, // FieldType: FolderEntry, type: FolderEntryConnection!
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: EntryType
                    null, // FieldType: FolderEntry, type: BundleAssetType
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: String
                    null, // FieldType: FolderEntry, type: Long
                    null, // FieldType: FolderEntry, type: DateTime
                    Deserialize_NonNullableString(obj.GetPropertyOrNull("id")), // FieldType: FolderEntry, type: String!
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
        /// Reads a required string. An absent value or JSON null throws ArgumentNullException, and
        /// a non-string value makes GetString throw InvalidOperationException.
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
        /// All three permission flags are required, and there is no fallback for a missing one. Any
        /// other __typename throws NotSupportedException.
        /// </summary>
        private FolderPermissionsData Deserialize_NonNullableIFolderPermissions_Entry_Permissions(JsonElement? obj)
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
        /// Accepts only JSON true or false. A missing property or JSON null throws
        /// ArgumentNullException before GetBoolean is reached.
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
    }
}

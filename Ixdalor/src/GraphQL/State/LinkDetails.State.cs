/*
 * Builds a LinkDetailsResultInfo from the link object of a JSON response. The result holds the
 * link's id, name and five permission flags, plus an activity summary with totals and one entry
 * per visitor; each visitor carries its own counters, last activity time and public user profile.
 * BuildData starts the descent, and each nested object gets its own helper that checks __typename
 * before reading fields. Scalar helpers pass raw JSON values to the six parsers the constructor
 * resolves by scalar name. Almost every field is required and throws when absent or JSON null;
 * only a visitor user's email and profilePictureUrl go through a helper that yields null instead.
 */
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkDetailsBuilder : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.ILinkDetailsResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, string> _stringParser;
        
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<bool, bool> _booleanParser;
        
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;
        
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<long, long> _longParser;
        
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;

        public LinkDetailsBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ILinkDetailsResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // Six parsers are looked up by schema scalar name. Any name the resolver can't serve
            // throws ArgumentException here, so a missing registration surfaces when the builder
            // is created rather than partway through a response.
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.String>("String") ?? throw new global::System.ArgumentException("No serializer for type `String` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<global::System.Boolean, global::System.Boolean>("Boolean") ?? throw new global::System.ArgumentException("No serializer for type `Boolean` found.");
            _intParser = serializerResolver.GetLeafValueParser<global::System.Int32, global::System.Int32>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
            _longParser = serializerResolver.GetLeafValueParser<global::System.Int64, global::System.Int64>("Long") ?? throw new global::System.ArgumentException("No serializer for type `Long` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.DateTimeOffset>("DateTime") ?? throw new global::System.ArgumentException("No serializer for type `DateTime` found.");
        }

        /// <summary>
        /// The factory checked in the constructor, exposed to the base builder through this
        /// override.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ILinkDetailsResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // Only the link property of obj is read; without it, the helper below throws
            // ArgumentNullException.
            return new global::Ixdalor.GraphQL.State.LinkDetailsResultInfo( 
                Deserialize_NonNullableILinkDetails_Link(obj.GetPropertyOrNull("link")));
        }
        
        /// <summary>
        /// A link object is accepted only when __typename equals "Link" exactly under ordinal
        /// comparison. A null typename makes the ?. expression null, which is not true, so it also
        /// ends in NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkData Deserialize_NonNullableILinkDetails_Link(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String __typename;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("Link", global::System.StringComparison.Ordinal) == true)
            {
                var linkData0 = __typename;
                // Fields are parsed in this order: id, name, the five flags, then activity. When
                // several fields are bad, the exception reports the earliest.
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var name = Deserialize_NonNullableString(obj.GetPropertyOrNull("name"));
                var allowComments = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("allowComments"));
                var allowDownloads = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("allowDownloads"));
                var allowUploads = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("allowUploads"));
                var requireFolderName = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("requireFolderName"));
                var keepFolderStructure = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("keepFolderStructure"));
                var activity = Deserialize_NonNullableILinkDetails_Link_Activity(obj.GetPropertyOrNull("activity"));
                // Of LinkData's twenty-one slots, this fills the typename, id and name, the
                // activity in the seventh slot and the five flags in slots eight to twelve. The
                // creator slot and all later slots are null.
                return new global::Ixdalor.GraphQL.State.LinkData(
                    linkData0,
                    id,
                    name,
                    null,
                    null,
                    null,
                    activity,
                    allowComments,
                    allowDownloads,
                    allowUploads,
                    requireFolderName,
                    keepFolderStructure,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
        
        /// <summary>
        /// Rejects absent and JSON-null ids alike, and a non-string value makes GetString throw
        /// before the UUID parser runs.
        /// </summary>
        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _uUIDParser.Parse(obj.Value.GetString());
        }
        
        /// <summary>
        /// This is a required string: unlike Deserialize_String further down, an absent or
        /// JSON-null value throws ArgumentNullException instead of returning null.
        /// </summary>
        private global::System.String Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _stringParser.Parse(obj.Value.GetString());
        }
        
        /// <summary>
        /// GetBoolean accepts only JSON true or false; a quoted "true" or a number throws
        /// InvalidOperationException.
        /// </summary>
        private bool Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _booleanParser.Parse(obj.Value.GetBoolean());
        }
        
        private global::Ixdalor.GraphQL.State.LinkActivityData Deserialize_NonNullableILinkDetails_Link_Activity(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String __typename;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("LinkActivity", global::System.StringComparison.Ordinal) == true)
            {
                var linkActivity0 = __typename;
                // The reads run opens, comments, downloads and downloadedBytes here, then
                // uploadedFiles, uploadedBytes and visitors inside the constructor call. That is
                // the order in which a bad field is reported.
                var opens = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("opens"));
                var comments = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("comments"));
                var downloads = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("downloads"));
                var downloadedBytes = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("downloadedBytes"));
                // Arguments follow the slot order opens, comments, downloads, uploadedFiles,
                // downloadedBytes, uploadedBytes, visitors. So uploadedFiles lands before
                // downloadedBytes even though it is read after it, and the last slot is null.
                return new global::Ixdalor.GraphQL.State.LinkActivityData(
                    linkActivity0,
                    opens,
                    comments,
                    downloads,
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("uploadedFiles")),
                    downloadedBytes,
                    Deserialize_NonNullableInt64(obj.GetPropertyOrNull("uploadedBytes")),
                    Deserialize_NonNullableILinkDetails_Link_Activity_VisitorsNonNullableArray(obj.GetPropertyOrNull("visitors")),
                    null);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
        
        /// <summary>
        /// A value such as 3000000000 exceeds Int32, so GetInt32 throws FormatException. Counts
        /// above 2147483647 therefore fail here, while byte totals go through the Int64 helper
        /// below.
        /// </summary>
        private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _intParser.Parse(obj.Value.GetInt32());
        }
        
        /// <summary>
        /// Byte totals use Int64, so a value such as 5000000000 parses here where GetInt32 would
        /// throw. Non-integral numbers still throw FormatException.
        /// </summary>
        private long Deserialize_NonNullableInt64(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            return _longParser.Parse(obj.Value.GetInt64());
        }
        
        /// <summary>
        /// The visitors array must be present and non-null. An empty array gives an empty list, and
        /// each converted element keeps its JSON position.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkVisitorData> Deserialize_NonNullableILinkDetails_Link_Activity_VisitorsNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.LinkVisitorData>();
            foreach (var element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableILinkDetails_Link_Activity_Visitors(element));
            }
            
            return list;
        }
        
        /// <summary>
        /// Each visitor must be typed "LinkVisitor", and all eight of its fields are required. One
        /// visitor with a null user or a missing lastActiveAt therefore fails the whole response.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkVisitorData Deserialize_NonNullableILinkDetails_Link_Activity_Visitors(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String __typename;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("LinkVisitor", global::System.StringComparison.Ordinal) == true)
            {
                var linkVisitor0 = __typename;
                // Visitor fields reuse the same leaf helpers as the link totals: opens, comments,
                // downloads and uploadedFiles as Int32, and the two byte counts as Int64.
                var visitorOpens = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("opens"));
                var visitorComments = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("comments"));
                var visitorDownloads = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("downloads"));
                var visitorDownloadedBytes = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("downloadedBytes"));
                var visitorUploadedFiles = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("uploadedFiles"));
                var visitorUploadedBytes = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("uploadedBytes"));
                var lastActiveAt = Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("lastActiveAt"));
                var user = Deserialize_NonNullableILinkDetails_Link_Activity_Visitors_User(obj.GetPropertyOrNull("user"));
                // LinkVisitorData's slots put downloadedBytes before uploadedFiles, matching the
                // read order above, and every slot is filled.
                return new global::Ixdalor.GraphQL.State.LinkVisitorData(
                    linkVisitor0,
                    visitorOpens,
                    visitorComments,
                    visitorDownloads,
                    visitorDownloadedBytes,
                    visitorUploadedFiles,
                    visitorUploadedBytes,
                    lastActiveAt,
                    user);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
        
        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            // GetString throws for a non-string value, so a numeric timestamp fails. The string is
            // then handed to the DateTime parser, which decides which formats it accepts.
            return _dateTimeParser.Parse(obj.Value.GetString());
        }
        
        /// <summary>
        /// Visitor users must be typed "PublicUser". Their id and displayName are required, while
        /// email and profilePictureUrl may be absent or null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableILinkDetails_Link_Activity_Visitors_User(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            global::System.String __typename;
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            __typename = obj.Value.GetProperty("__typename").GetString();
            if (__typename?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                var publicUser0 = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));
                var email = Deserialize_String(obj.GetPropertyOrNull("email"));
                // The slot order is id, displayName, a fourth slot passed null, profilePictureUrl,
                // then email, so the two nullable strings sit in the opposite order to their
                // reads.
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    publicUser0,
                    id,
                    displayName,
                    null,
                    Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl")),
                    email);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }
        }
        
        /// <summary>
        /// This is the only lenient helper here: a missing property and a JSON null both return
        /// null rather than throwing. A present non-string value, such as a number, still makes
        /// GetString throw InvalidOperationException.
        /// </summary>
        private global::System.String? Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                return null;
            }
            return _stringParser.Parse(obj.Value.GetString());
        }
    }
}

/*
 * Builds a LinkActivityDotResultInfo from the me object of a JSON response: the user's id plus,
 * for every entry in its links array, the link's id, the creator's id and four activity counters.
 * Control flows down from BuildData through one helper per nested object, and each helper checks
 * __typename before reading fields. Leaf helpers hand raw JSON values to parsers that the
 * constructor resolved by scalar name. Every field here is required: a missing property, a JSON
 * null, a mismatched typename or a wrongly typed value throws, so one bad link fails the entire
 * result.
 */
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class LinkActivityDotBuilder : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.ILinkActivityDotResult>
    {
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<string, global::System.Guid> _uUIDParser;
        
        private readonly global::StrawberryShake.Serialization.ILeafValueParser<int, int> _intParser;

        public LinkActivityDotBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ILinkActivityDotResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            ResultDataFactory = resultDataFactory ?? throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // The "UUID" and "Int" parsers are resolved once here. If either name is unregistered,
            // the constructor throws ArgumentException rather than failing on the first response.
            _uUIDParser = serializerResolver.GetLeafValueParser<global::System.String, global::System.Guid>("UUID") ?? throw new global::System.ArgumentException("No serializer for type `UUID` found.");
            _intParser = serializerResolver.GetLeafValueParser<global::System.Int32, global::System.Int32>("Int") ?? throw new global::System.ArgumentException("No serializer for type `Int` found.");
        }

        /// <summary>
        /// The factory checked above, handed to the base builder through this override.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.ILinkActivityDotResult> ResultDataFactory { get; }

        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // Only the me property of obj is read.
            return new global::Ixdalor.GraphQL.State.LinkActivityDotResultInfo( 
                Deserialize_NonNullableILinkActivityDot_Me(obj.GetPropertyOrNull("me")));
        }
        
        /// <summary>
        /// Accepts only an object whose __typename is exactly "User", compared ordinally and so
        /// case-sensitively. A missing or null me throws ArgumentNullException, and GetProperty
        /// throws if __typename itself is absent.
        /// </summary>
        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableILinkActivityDot_Me(global::System.Text.Json.JsonElement? obj)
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
            if (__typename?.Equals("User", global::System.StringComparison.Ordinal) == true)
            {
                var user0 = __typename;
                
                // UserData has twelve slots; only the typename, the id (second) and the links list
                // (ninth) are filled, and the rest are null.
                return new global::Ixdalor.GraphQL.State.UserData(
                    user0,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    Deserialize_NonNullableILinkActivityDot_Me_LinksNonNullableArray(obj.GetPropertyOrNull("links")),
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
        /// Rejects absent and JSON-null ids alike. GetString throws if the value is not a string,
        /// so a numeric id fails before the UUID parser sees it.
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
        /// The links array is required but may be empty, which yields an empty list; a non-array
        /// value makes EnumerateArray throw InvalidOperationException.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkData> Deserialize_NonNullableILinkActivityDot_Me_LinksNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }
            
            if (obj.Value.ValueKind == global::System.Text.Json.JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }
            var list = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.LinkData>();
            // Elements are converted in array order, so list index i matches the i-th link in the
            // JSON. The first element that fails to convert aborts the whole list.
            foreach (var element in obj.Value.EnumerateArray())
            {
                list.Add(Deserialize_NonNullableILinkActivityDot_Me_Links(element));
            }
            
            return list;
        }
        
        private global::Ixdalor.GraphQL.State.LinkData Deserialize_NonNullableILinkActivityDot_Me_Links(global::System.Text.Json.JsonElement? obj)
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
                var link0 = __typename;
                // Fields are read in the order id, creator, activity, so when several are bad the
                // exception reports the first of these.
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var creator = Deserialize_NonNullableILinkActivityDot_Me_Links_Creator(obj.GetPropertyOrNull("creator"));
                var activity = Deserialize_NonNullableILinkActivityDot_Me_Links_Activity(obj.GetPropertyOrNull("activity"));
                // Of LinkData's twenty-one slots, only the typename, id, creator (sixth) and
                // activity (seventh) carry values here; all others are null.
                return new global::Ixdalor.GraphQL.State.LinkData(
                    link0,
                    id,
                    null,
                    null,
                    null,
                    creator,
                    activity,
                    null,
                    null,
                    null,
                    null,
                    null,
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
        /// The creator must be typed "PublicUser"; only its id is kept, and its four other slots
        /// are null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableILinkActivityDot_Me_Links_Creator(global::System.Text.Json.JsonElement? obj)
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
                
                return new global::Ixdalor.GraphQL.State.PublicUserData(
                    publicUser0,
                    Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id")),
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
        
        private global::Ixdalor.GraphQL.State.LinkActivityData Deserialize_NonNullableILinkActivityDot_Me_Links_Activity(global::System.Text.Json.JsonElement? obj)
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
            // The counters are read in the order opens, comments, downloads, uploadedFiles and
            // fill the first four slots after the typename; the four remaining slots are null.
            if (__typename?.Equals("LinkActivity", global::System.StringComparison.Ordinal) == true)
            {
                var linkActivity0 = __typename;
                
                return new global::Ixdalor.GraphQL.State.LinkActivityData(
                    linkActivity0,
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("opens")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("comments")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("downloads")),
                    Deserialize_NonNullableInt32(obj.GetPropertyOrNull("uploadedFiles")),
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
        /// GetInt32 throws FormatException when the number has a fraction or doesn't fit an Int32,
        /// for example 1.5 or 3000000000. It throws InvalidOperationException when the value isn't
        /// a JSON number. Only a valid Int32 reaches the Int parser.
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
    }
}

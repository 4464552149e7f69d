/*
 * Converts the JSON of a links operation result into typed state objects. BuildData reads the "me"
 * object and passes each nested object, array and scalar to its own Deserialize_ method, and those
 * methods call further ones down the tree. Scalars go through leaf parsers that the constructor
 * looks up once by GraphQL type name. Object readers accept one expected __typename and throw
 * NotSupportedException for any other. Required positions throw ArgumentNullException when the
 * value is absent or JSON null, while the two nullable readers and the "latest" reader return null
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Json;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// The only state is the result factory and the eight parsers, all assigned in the constructor
    /// and never changed, so each BuildData call depends only on the JsonElement it receives.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class LinksBuilder : OperationResultBuilder<global::Ixdalor.GraphQL.ILinksResult>
    {
        /// <summary>
        /// Each parser turns a raw JSON value into its runtime type: string to enum, Guid, string
        /// or DateTimeOffset here, and bool, int or long below. The leaf Deserialize_ methods are
        /// the only readers of these fields.
        /// </summary>
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.FeatureEntitlement> _featureEntitlementParser;
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.LinkType> _linkTypeParser;
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        private readonly ILeafValueParser<string, string> _stringParser;
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        /// <summary>
        /// These three parsers take an already typed value, so GetBoolean, GetInt32 or GetInt64 has
        /// checked the JSON kind and range before the parser sees the value.
        /// </summary>
        private readonly ILeafValueParser<bool, bool> _booleanParser;
        private readonly ILeafValueParser<int, int> _intParser;
        private readonly ILeafValueParser<long, long> _longParser;

        /// <summary>
        /// Looks up each parser by schema type name. A lookup that returns null throws
        /// ArgumentException naming that type, so a resolver missing, say, "LinkType" fails here
        /// and not while a response is being read.
        /// </summary>
        public LinksBuilder(
            IOperationResultDataFactory<global::Ixdalor.GraphQL.ILinksResult> resultDataFactory,
            ISerializerResolver serializerResolver)
        {
            // The factory is checked before any parser lookup, so a null factory raises
            // ArgumentNullException even when the resolver is also incomplete.
            ResultDataFactory = resultDataFactory ?? throw new ArgumentNullException(nameof(resultDataFactory));
            _featureEntitlementParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.FeatureEntitlement>("FeatureEntitlement") ?? throw new ArgumentException("No serializer for type `FeatureEntitlement` found.");
            _linkTypeParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.LinkType>("LinkType") ?? throw new ArgumentException("No serializer for type `LinkType` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ?? throw new ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ?? throw new ArgumentException("No serializer for type `String` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ?? throw new ArgumentException("No serializer for type `DateTime` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ?? throw new ArgumentException("No serializer for type `Boolean` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ?? throw new ArgumentException("No serializer for type `Int` found.");
            _longParser = serializerResolver.GetLeafValueParser<long, long>("Long") ?? throw new ArgumentException("No serializer for type `Long` found.");
        }

        /// <summary>
        /// Assigned only in the constructor. It is the override the base builder exposes for
        /// ILinksResult.
        /// </summary>
        protected override IOperationResultDataFactory<global::Ixdalor.GraphQL.ILinksResult> ResultDataFactory { get; }

        /// <summary>
        /// Reads only the "me" property of obj and wraps the resulting UserData in LinksResultInfo.
        /// Nothing here catches exceptions, so a missing required field, a wrong __typename or a
        /// wrong JSON kind anywhere in the tree leaves this method as an exception and no partial
        /// result is returned.
        /// </summary>
        protected override IOperationResultDataInfo BuildData(JsonElement obj)
        {
            return new global::Ixdalor.GraphQL.State.LinksResultInfo(
                Deserialize_NonNullableILinks_Me(
                    obj.GetPropertyOrNull("me")));
        }

        /// <summary>
        /// "me" is required: an absent property and a JSON null both throw. Only id, links and
        /// entitlements are read. The other eight UserData constructor slots after the typename are
        /// passed null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.UserData Deserialize_NonNullableILinks_Me(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            // GetProperty throws KeyNotFoundException when __typename is missing, and GetString
            // throws when it is a number or an object. A JSON null typename makes GetString return
            // null, and the ?. test below then sends it to NotSupportedException.
            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        // The comparison is ordinal, so "user" or "User " does not match and falls
                        // through to the throw below.
                        if (__typename?.Equals("User", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.UserData(__typename,
                            Deserialize_NonNullableGuid(
                    obj.GetPropertyOrNull("id")),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            Deserialize_NonNullableILinks_Me_LinksNonNullableArray(
                    obj.GetPropertyOrNull("links")),
                            Deserialize_NonNullableILinks_Me_EntitlementsNonNullableArray(
                    obj.GetPropertyOrNull("entitlements")),
                            null,
                            null);
                        }

            // Reached for any __typename other than "User", including a null one.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads the value as a JSON string and passes it to the UUID parser. A number or other
        /// non-string kind makes GetString throw InvalidOperationException before parsing starts.
        /// The user, link, creator, agent and creator profile ids all go through here.
        /// </summary>
        private global::System.Guid Deserialize_NonNullableGuid(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _uUIDParser.Parse(
                    obj.Value.GetString());
        }

        /// <summary>
        /// The array is required, but an empty array is allowed and yields an empty list. A value
        /// that is not an array makes EnumerateArray throw. Elements keep their JSON order, and one
        /// bad element aborts the whole list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.EntitlementData> Deserialize_NonNullableILinks_Me_EntitlementsNonNullableArray(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list_NonNullableILinks_Me_Entitlements = new List<global::Ixdalor.GraphQL.State.EntitlementData>();

            foreach(var element_NonNullableILinks_Me_Entitlements in obj.Value.EnumerateArray())
            {
                // Each element is passed as a JsonElement? that has a value, so the HasValue check
                // in the element reader always passes here. Only a JSON null element triggers its
                // ArgumentNullException.
                list_NonNullableILinks_Me_Entitlements.Add(Deserialize_NonNullableILinks_Me_Entitlements(
                        element_NonNullableILinks_Me_Entitlements));
            }

            return list_NonNullableILinks_Me_Entitlements;
        }

        /// <summary>
        /// Accepts only "Entitlement". Only feature is read, and the two remaining EntitlementData
        /// slots are null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.EntitlementData Deserialize_NonNullableILinks_Me_Entitlements(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("Entitlement", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.EntitlementData(__typename,
                            Deserialize_NonNullableFeatureEntitlement(
                    obj.GetPropertyOrNull("feature")),
                            null,
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads feature as a JSON string and maps it to FeatureEntitlement through the parser. A
        /// missing or JSON null feature throws before the parser is called.
        /// </summary>
        private global::Ixdalor.GraphQL.FeatureEntitlement Deserialize_NonNullableFeatureEntitlement(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _featureEntitlementParser.Parse(
                    obj.Value.GetString());
        }

        /// <summary>
        /// Same rules as the entitlements list: absent or null throws, an empty array gives an
        /// empty list, and elements keep their order. Each element must be a "Link" object.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkData> Deserialize_NonNullableILinks_Me_LinksNonNullableArray(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list_NonNullableILinks_Me_Links = new List<global::Ixdalor.GraphQL.State.LinkData>();

            foreach(var element_NonNullableILinks_Me_Links in obj.Value.EnumerateArray())
            {
                list_NonNullableILinks_Me_Links.Add(Deserialize_NonNullableILinks_Me_Links(
                        element_NonNullableILinks_Me_Links));
            }

            return list_NonNullableILinks_Me_Links;
        }

        /// <summary>
        /// Fills LinkData in constructor order: eighteen fields are read and two slots, the one
        /// after keepFolderStructure and the last, are null. Arguments are evaluated left to right,
        /// so if several fields are bad, the exception comes from the first in this list. expiresAt
        /// is the only field here that may be absent or null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkData Deserialize_NonNullableILinks_Me_Links(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("Link", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.LinkData(__typename,
                            Deserialize_NonNullableGuid(
                    obj.GetPropertyOrNull("id")),
                            Deserialize_NonNullableString(
                    obj.GetPropertyOrNull("name")),
                            Deserialize_NonNullableLinkType(
                    obj.GetPropertyOrNull("linkType")),
                            Deserialize_NonNullableString(
                    obj.GetPropertyOrNull("url")),
                            Deserialize_NonNullableILinkActivityDot_Me_Links_Creator(
                    obj.GetPropertyOrNull("creator")),
                            Deserialize_NonNullableILinkActivityDot_Me_Links_Activity(
                    obj.GetPropertyOrNull("activity")),
                            Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("allowComments")),
                            Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("allowDownloads")),
                            Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("allowUploads")),
                            Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("requireFolderName")),
                            Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("keepFolderStructure")),
                            null,
                            Deserialize_NonNullableILinks_Me_Links_Destination(
                    obj.GetPropertyOrNull("destination")),
                            Deserialize_NonNullableDateTimeOffset(
                    obj.GetPropertyOrNull("insertedAt")),
                            Deserialize_DateTimeOffset(
                    obj.GetPropertyOrNull("expiresAt")),
                            Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("passwordRequired")),
                            Deserialize_NonNullableILinks_Me_Links_ActivityDetail(
                    obj.GetPropertyOrNull("activityDetail")),
                            Deserialize_NonNullableILinks_Me_Links_Agent(
                    obj.GetPropertyOrNull("agent")),
                            Deserialize_NonNullableILinks_Me_Links_CreatorProfile(
                    obj.GetPropertyOrNull("creatorProfile")),
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds PublicUserData from "creator" with only id set and four null slots. The
        /// creatorProfile reader further down fills email and picture as well, so the two
        /// PublicUserData values on one link carry different data.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableILinkActivityDot_Me_Links_Creator(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("PublicUser", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.PublicUserData(__typename,
                            Deserialize_NonNullableGuid(
                    obj.GetPropertyOrNull("id")),
                            null,
                            null,
                            null,
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds LinkActivityData from "activity" with the four counts and null for the last four
        /// slots. The activityDetail reader creates the same type with all eight slots filled.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkActivityData Deserialize_NonNullableILinkActivityDot_Me_Links_Activity(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("LinkActivity", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.LinkActivityData(__typename,
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("opens")),
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("comments")),
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("downloads")),
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("uploadedFiles")),
                            null,
                            null,
                            null,
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// GetInt32 needs a JSON number that fits in int. For example, 3000000000 or 1.5 throws
        /// FormatException, and a string such as "3" throws InvalidOperationException.
        /// </summary>
        private int Deserialize_NonNullableInt32(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _intParser.Parse(
                    obj.Value.GetInt32());
        }

        /// <summary>
        /// Maps linkType from a JSON string through the LinkType parser. A missing or JSON null
        /// value throws before the parser runs.
        /// </summary>
        private global::Ixdalor.GraphQL.LinkType Deserialize_NonNullableLinkType(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _linkTypeParser.Parse(
                    obj.Value.GetString());
        }

        /// <summary>
        /// JSON null is rejected before GetString is called, so the parser always receives the text
        /// of a string value. Used for name, url and both displayName fields, and for primaryEmail.
        /// </summary>
        private string Deserialize_NonNullableString(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _stringParser.Parse(
                    obj.Value.GetString());
        }

        /// <summary>
        /// Parses a required DateTime string, as for insertedAt, happenedAt and lastActiveAt.
        /// Absent or JSON null throws ArgumentNullException.
        /// </summary>
        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _dateTimeParser.Parse(
                    obj.Value.GetString());
        }

        /// <summary>
        /// Nullable counterpart of the reader above, using the same parser. A link whose
        /// "expiresAt" is missing or null gets a null expiry and does not fail.
        /// </summary>
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        return null;
                    }

                return _dateTimeParser.Parse(
                    obj.Value.GetString());
        }

        /// <summary>
        /// GetBoolean accepts only JSON true or false. A quoted "true" or a number such as 1 throws
        /// InvalidOperationException.
        /// </summary>
        private bool Deserialize_NonNullableBoolean(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _booleanParser.Parse(
                    obj.Value.GetBoolean());
        }

        /// <summary>
        /// Same "LinkActivity" shape as the activity reader, but it also reads the two byte totals,
        /// the visitors list and the optional latest event, so all eight LinkActivityData slots are
        /// set.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkActivityData Deserialize_NonNullableILinks_Me_Links_ActivityDetail(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("LinkActivity", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.LinkActivityData(__typename,
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("opens")),
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("comments")),
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("downloads")),
                            Deserialize_NonNullableInt32(
                    obj.GetPropertyOrNull("uploadedFiles")),
                            Deserialize_NonNullableInt64(
                    obj.GetPropertyOrNull("downloadedBytes")),
                            Deserialize_NonNullableInt64(
                    obj.GetPropertyOrNull("uploadedBytes")),
                            Deserialize_NonNullableILinks_Me_Links_ActivityDetail_VisitorsNonNullableArray(
                    obj.GetPropertyOrNull("visitors")),
                            Deserialize_ILinks_Me_Links_ActivityDetail_Latest(
                    obj.GetPropertyOrNull("latest")));
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Used for downloadedBytes and uploadedBytes, where GetInt64 accepts values past the int
        /// range. For example, 5000000000 reads fine here but would throw in the Int32 reader.
        /// </summary>
        private long Deserialize_NonNullableInt64(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        throw new ArgumentNullException();
                    }

                return _longParser.Parse(
                    obj.Value.GetInt64());
        }

        /// <summary>
        /// "latest" is optional: absent or JSON null returns null. A present object still has to be
        /// a "LinkEvent" with a non-null happenedAt, or this method throws.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkEventData? Deserialize_ILinks_Me_Links_ActivityDetail_Latest(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }
            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                return null;
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("LinkEvent", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.LinkEventData(__typename,
                            Deserialize_NonNullableDateTimeOffset(
                    obj.GetPropertyOrNull("happenedAt")));
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Required list of visitors. An empty array is fine, and a null element or a
        /// non-"LinkVisitor" element aborts the whole list.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.LinkVisitorData> Deserialize_NonNullableILinks_Me_Links_ActivityDetail_VisitorsNonNullableArray(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            var list_NonNullableILinks_Me_Links_ActivityDetail_Visitors = new List<global::Ixdalor.GraphQL.State.LinkVisitorData>();

            foreach(var element_NonNullableILinks_Me_Links_ActivityDetail_Visitors in obj.Value.EnumerateArray())
            {
                list_NonNullableILinks_Me_Links_ActivityDetail_Visitors.Add(Deserialize_NonNullableILinks_Me_Links_ActivityDetail_Visitors(
                        element_NonNullableILinks_Me_Links_ActivityDetail_Visitors));
            }

            return list_NonNullableILinks_Me_Links_ActivityDetail_Visitors;
        }

        /// <summary>
        /// Only lastActiveAt is read. The six slots before it and the one after it are null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.LinkVisitorData Deserialize_NonNullableILinks_Me_Links_ActivityDetail_Visitors(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("LinkVisitor", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.LinkVisitorData(__typename,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            Deserialize_NonNullableDateTimeOffset(
                    obj.GetPropertyOrNull("lastActiveAt")),
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds StorageProviderData from "agent" with id, displayName and online. The seven slots
        /// after them are null, and the typename must be "StorageProvider".
        /// </summary>
        private global::Ixdalor.GraphQL.State.StorageProviderData Deserialize_NonNullableILinks_Me_Links_Agent(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("StorageProvider", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.StorageProviderData(__typename,
                            Deserialize_NonNullableGuid(
                    obj.GetPropertyOrNull("id")),
                            Deserialize_NonNullableString(
                    obj.GetPropertyOrNull("displayName")),
                            Deserialize_NonNullableBoolean(
                    obj.GetPropertyOrNull("online")),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Only displayName is read, and it fills the third slot after the typename. The other four
        /// FolderEntryResultData slots are null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryResultData Deserialize_NonNullableILinks_Me_Links_Destination(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("FolderEntryResult", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.FolderEntryResultData(__typename,
                            null,
                            null,
                            Deserialize_NonNullableString(
                    obj.GetPropertyOrNull("displayName")),
                            null,
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Reads id and primaryEmail as required and profilePictureUrl as optional, so a profile
        /// without a picture yields a null URL rather than an exception. The second and last slots
        /// are null.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableILinks_Me_Links_CreatorProfile(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                throw new ArgumentNullException();
            }

            string __typename = null!;
            if (obj.Value.ValueKind is JsonValueKind.Null)
            {
                throw new ArgumentNullException();
            }

            __typename = obj.Value.GetProperty("__typename").GetString()!;

                        if (__typename?.Equals("PublicUser", StringComparison.Ordinal) == true)
                        {
                            return new global::Ixdalor.GraphQL.State.PublicUserData(__typename,
                            Deserialize_NonNullableGuid(
                    obj.GetPropertyOrNull("id")),
                            null,
                            Deserialize_NonNullableString(
                    obj.GetPropertyOrNull("primaryEmail")),
                            Deserialize_String(
                    obj.GetPropertyOrNull("profilePictureUrl")),
                            null);
                        }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Nullable string reader, used only for profilePictureUrl. It returns null for an absent
        /// or JSON null value and otherwise parses like the required string reader.
        /// </summary>
        private string? Deserialize_String(
            JsonElement? obj)
        {
            if (!obj.HasValue)
            {
                return null;
            }

                    if (obj.Value.ValueKind == JsonValueKind.Null)
                    {
                        return null;
                    }

                return _stringParser.Parse(
                    obj.Value.GetString());
        }
    }
}

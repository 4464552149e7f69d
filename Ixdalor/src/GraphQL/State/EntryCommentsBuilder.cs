/*
 * Turns the JSON data of an entry-comments query response into a tree of state records. The tree
 * is a FolderEntryData holding its comments, each comment's message, and that message's users,
 * channel, rich-text blocks, drawing annotations, seen receipts and one level of replies.
 * BuildData is the only entry point: it hands the "entry" element down a chain of private
 * Deserialize_ methods, each handling one position in the response shape and calling the next for
 * its children. Scalar and enum leaves go through leaf-value parsers looked up once in the
 * constructor and kept in read-only fields. Object nodes are told apart by their __typename
 * string, compared ordinally, and a name that matches no known case raises NotSupportedException,
 * except that optional objects with no name come back as null.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport.Http;

namespace Ixdalor.GraphQL.State
{
    /// <summary>
    /// Builds IEntryCommentsResult data by walking the response once from the top down. It keeps no
    /// state between builds beyond the parsers and factory set in the constructor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryCommentsBuilder
        : global::StrawberryShake.OperationResultBuilder<global::Ixdalor.GraphQL.IEntryCommentsResult>
    {
        /// <summary>
        /// Enum parsers: each turns the wire string of a GraphQL enum into its .NET enum value.
        /// Which strings are accepted depends on the registered serializer, not on this class.
        /// </summary>
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.FileHashState> _fileHashStateParser;
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.CommentCurrency> _commentCurrencyParser;
        private readonly ILeafValueParser<string, global::Ixdalor.GraphQL.AnnotationTool> _annotationToolParser;
        /// <summary>
        /// Turns the UUID scalar's string form into a Guid. It is used for both required and
        /// optional ids, such as user, channel, message and attachment ids.
        /// </summary>
        private readonly ILeafValueParser<string, global::System.Guid> _uUIDParser;
        /// <summary>
        /// String scalar parser, shared by required and optional string fields such as entry ids,
        /// display names, colours and hrefs.
        /// </summary>
        private readonly ILeafValueParser<string, string> _stringParser;
        /// <summary>
        /// The Int and Long parsers receive the number already read by GetInt32 or GetInt64. Int
        /// serves the optional start and end times and the annotation set version, and Long serves
        /// the byte sizes.
        /// </summary>
        private readonly ILeafValueParser<int, int> _intParser;
        /// <summary>
        /// The DateTime scalar arrives as a string and is parsed to DateTimeOffset for createdAt,
        /// updatedAt, resolvedAt and seenAt.
        /// </summary>
        private readonly ILeafValueParser<string, global::System.DateTimeOffset> _dateTimeParser;
        private readonly ILeafValueParser<long, long> _longParser;
        /// <summary>
        /// Boolean feeds the list ordering and text formatting flags, and Float feeds stroke widths
        /// and every geometry coordinate and size.
        /// </summary>
        private readonly ILeafValueParser<bool, bool> _booleanParser;
        private readonly ILeafValueParser<double, double> _floatParser;

        /// <summary>
        /// Resolves every leaf parser up front by its GraphQL type name. A client whose serializer
        /// registrations lack one of these ten names therefore fails when the builder is created
        /// instead of midway through a response.
        /// </summary>
        public EntryCommentsBuilder(
            global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IEntryCommentsResult> resultDataFactory,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // The factory is checked and stored before any parser lookup, so a null factory is
            // reported even when the serializers are also incomplete.
            ResultDataFactory = resultDataFactory ??
                throw new global::System.ArgumentNullException(nameof(resultDataFactory));
            // The names passed here must match the schema's type names exactly, case included. For
            // example, "UUID" is the key that yields the string-to-Guid parser.
            _fileHashStateParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.FileHashState>("FileHashState") ??
                throw new ArgumentException("No serializer for type `FileHashState` found.");
            _commentCurrencyParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.CommentCurrency>("CommentCurrency") ??
                throw new ArgumentException("No serializer for type `CommentCurrency` found.");
            _annotationToolParser = serializerResolver.GetLeafValueParser<string, global::Ixdalor.GraphQL.AnnotationTool>("AnnotationTool") ??
                throw new ArgumentException("No serializer for type `AnnotationTool` found.");
            _uUIDParser = serializerResolver.GetLeafValueParser<string, global::System.Guid>("UUID") ??
                throw new ArgumentException("No serializer for type `UUID` found.");
            _stringParser = serializerResolver.GetLeafValueParser<string, string>("String") ??
                throw new ArgumentException("No serializer for type `String` found.");
            _intParser = serializerResolver.GetLeafValueParser<int, int>("Int") ??
                throw new ArgumentException("No serializer for type `Int` found.");
            _dateTimeParser = serializerResolver.GetLeafValueParser<string, global::System.DateTimeOffset>("DateTime") ??
                throw new ArgumentException("No serializer for type `DateTime` found.");
            _longParser = serializerResolver.GetLeafValueParser<long, long>("Long") ??
                throw new ArgumentException("No serializer for type `Long` found.");
            _booleanParser = serializerResolver.GetLeafValueParser<bool, bool>("Boolean") ??
                throw new ArgumentException("No serializer for type `Boolean` found.");
            _floatParser = serializerResolver.GetLeafValueParser<double, double>("Float") ??
                throw new ArgumentException("No serializer for type `Float` found.");
        }

        /// <summary>
        /// Set only in the constructor and never null after it. It turns the info returned by
        /// BuildData into the final result.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.IEntryCommentsResult> ResultDataFactory { get; }

        /// <summary>
        /// Reads the "entry" property of the data object and wraps the resulting FolderEntryData in
        /// EntryCommentsResultInfo. The entry is required: if it is absent, null or not typed
        /// FolderEntry, the whole build throws rather than returning partial data.
        /// </summary>
        protected override global::StrawberryShake.IOperationResultDataInfo BuildData(global::System.Text.Json.JsonElement obj)
        {
            // Every nested read happens inside this one call, so any failure deep in a reply or an
            // annotation point surfaces here.
            return new global::Ixdalor.GraphQL.State.EntryCommentsResultInfo(Deserialize_NonNullableIEntryComments_Entry(obj.GetPropertyOrNull("entry")));
        }

        /// <summary>
        /// Builds the entry node. Only the FolderEntry type name is handled, and only id, sri,
        /// hashState and comments are read from it.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryData Deserialize_NonNullableIEntryComments_Entry(global::System.Text.Json.JsonElement? obj)
        {
            // An absent element means the required entry is missing from the response.
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A JSON null entry throws before any property is touched. GetProperty then requires a
            // __typename member, so an object without one throws KeyNotFoundException from
            // System.Text.Json.
            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            // Ordinal comparison is case-sensitive, so "folderEntry" would not match and would
            // fall through to NotSupportedException below.
            if (__typename?.Equals("FolderEntry", global::System.StringComparison.Ordinal) == true)
            {
                var __FolderEntryData__ = __typename;
                // Fields are read in this order, so when several are bad the first failing one
                // decides which exception surfaces. id and sri are required, while hashState may
                // be missing.
                var id = Deserialize_NonNullableString(obj.GetPropertyOrNull("id"));
                var sri = Deserialize_NonNullableString(obj.GetPropertyOrNull("sri"));
                var hashState = Deserialize_FileHashState(obj.GetPropertyOrNull("hashState"));
                // Comments are read last, so a malformed entry id is reported before any comment
                // is examined.
                var comments = Deserialize_NonNullableIEntryComments_Entry_CommentsNonNullableArray(obj.GetPropertyOrNull("comments"));

                // entryType, bundleAssetType and displayName are not read from this response, so
                // they are left null in the record.
                return new global::Ixdalor.GraphQL.State.FolderEntryData(__FolderEntryData__, entryType: null, bundleAssetType: null, displayName: null, sri: sri, id: id, hashState: hashState, comments: comments);
            }

            // Reached for any other type name, including a __typename whose value is JSON null.
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required string: an absent or JSON null value throws ArgumentNullException. Otherwise
        /// GetString reads the raw value and the String parser returns it, and a number in this
        /// position makes GetString throw InvalidOperationException.
        /// </summary>
        private string Deserialize_NonNullableString(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _stringParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional enum: an absent property and a JSON null both give null, so callers cannot tell
        /// the two apart. Any string present goes to the FileHashState parser.
        /// </summary>
        private global::Ixdalor.GraphQL.FileHashState? Deserialize_FileHashState(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? null : _fileHashStateParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Builds the comment list in response order; for example, [c1, c2, c3] gives three
        /// FolderEntryCommentData in that same order. The array is required, but an empty array is
        /// accepted and yields an empty list. EnumerateArray throws InvalidOperationException if
        /// the value is not an array.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.FolderEntryCommentData> Deserialize_NonNullableIEntryComments_Entry_CommentsNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A property that is present but null is treated the same as an absent one.
            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A fresh list is built on each call, so no two entries share a comments list.
            var comments = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.FolderEntryCommentData>();

            // Each element is required too, so one null comment aborts the whole entry.
            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                comments.Add(Deserialize_NonNullableIEntryComments_Entry_Comments(element));
            }

            return comments;
        }

        /// <summary>
        /// Builds one comment from its required currency enum and its required message object.
        /// Every record built in this class receives the matched type name as its first argument.
        /// </summary>
        private global::Ixdalor.GraphQL.State.FolderEntryCommentData Deserialize_NonNullableIEntryComments_Entry_Comments(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A JSON null comment throws here. Otherwise its __typename must exist, or GetProperty
            // throws KeyNotFoundException.
            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("FolderEntryComment", global::System.StringComparison.Ordinal) == true)
            {
                // currency is read before message. The null-forgiving mark on __typename rests on
                // the Equals test that has just passed.
                return new global::Ixdalor.GraphQL.State.FolderEntryCommentData(__typename!, currency: Deserialize_NonNullableCommentCurrency(obj.GetPropertyOrNull("currency")), message: Deserialize_NonNullableIEntryComments_Entry_Comments_Message(obj.GetPropertyOrNull("message")));
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum: an absent or JSON null value throws, and otherwise the CommentCurrency
        /// parser maps the string.
        /// </summary>
        private global::Ixdalor.GraphQL.CommentCurrency Deserialize_NonNullableCommentCurrency(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _commentCurrencyParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Builds a top-level comment message from sixteen fields. These are optional parent and
        /// channel ids, optional start and end times, required creation and update times, an
        /// optional resolution time and resolver, and a required creator. They also include an
        /// optional channel, required rich text and seen-by lists, optional annotations and a
        /// required replies list.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MessageData Deserialize_NonNullableIEntryComments_Entry_Comments_Message(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            // The message is required, so a JSON null throws here instead of yielding a null
            // message.
            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("Message", global::System.StringComparison.Ordinal) == true)
            {
                var __MessageData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                // parentId and channelId use the optional Guid path, so either may be missing or
                // null without failing the message.
                var parentId = Deserialize_Guid(obj.GetPropertyOrNull("parentId"));
                var channelId = Deserialize_Guid(obj.GetPropertyOrNull("channelId"));
                var createdById = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("createdById"));
                // Start and end times are optional ints, and a JSON null gives null rather than
                // zero.
                var startTimeMs = Deserialize_Int32(obj.GetPropertyOrNull("startTimeMs"));
                var endTimeMs = Deserialize_Int32(obj.GetPropertyOrNull("endTimeMs"));
                var createdAt = Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("createdAt"));
                var updatedAt = Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("updatedAt"));
                var resolvedAt = Deserialize_DateTimeOffset(obj.GetPropertyOrNull("resolvedAt"));
                // resolvedBy and channel are optional objects, but creator is required: a null
                // creator throws, while a null resolver simply yields null.
                var resolvedBy = Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(obj.GetPropertyOrNull("resolvedBy"));
                var creator = Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(obj.GetPropertyOrNull("creator"));
                var channel = Deserialize_ICreateComment_Messages_CreateComment_Channel(obj.GetPropertyOrNull("channel"));
                // richText may hold nested list blocks; see the block dispatcher for the
                // recursion.
                var richText = Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull("richText"));
                var annotations = Deserialize_ICreateComment_Messages_CreateComment_Annotations(obj.GetPropertyOrNull("annotations"));
                var seenBy = Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(obj.GetPropertyOrNull("seenBy"));
                // Replies go through a separate reader that does not read a replies field of its
                // own, so the tree stops one level below the top-level message.
                var replies = Deserialize_NonNullableIEntryComments_Entry_Comments_Message_RepliesNonNullableArray(obj.GetPropertyOrNull("replies"));

                // All values are passed by name, so reordering the reads above does not change
                // which slot each value lands in. It only changes which failure is reported first.
                return new global::Ixdalor.GraphQL.State.MessageData(__MessageData__, id: id, parentId: parentId, channelId: channelId, createdById: createdById, startTimeMs: startTimeMs, endTimeMs: endTimeMs, createdAt: createdAt, updatedAt: updatedAt, resolvedAt: resolvedAt, resolvedBy: resolvedBy, creator: creator, channel: channel, richText: richText, annotations: annotations, seenBy: seenBy, replies: replies);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required UUID: an absent or JSON null value throws ArgumentNullException. Otherwise the
        /// string goes to the UUID parser, which decides which forms are accepted.
        /// </summary>
        private global::System.Guid Deserialize_NonNullableGuid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _uUIDParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional UUID: an absent property and a JSON null both give null. A present string is
        /// parsed exactly as in the required version.
        /// </summary>
        private global::System.Guid? Deserialize_Guid(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? null : _uUIDParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional Int: GetInt32 reads the number, then the Int parser returns it. A value outside
        /// the 32-bit range, such as 3000000000, makes GetInt32 throw FormatException.
        /// </summary>
        private int? Deserialize_Int32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            // A JSON string in this position makes GetInt32 throw InvalidOperationException rather
            // than being converted.
            return obj.Value.ValueKind == JsonValueKind.Null ? null : _intParser.Parse(obj.Value.GetInt32()!);
        }

        /// <summary>
        /// Required DateTime: an absent or JSON null value throws, and otherwise the string goes to
        /// the DateTime parser.
        /// </summary>
        private global::System.DateTimeOffset Deserialize_NonNullableDateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _dateTimeParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional DateTime, used for resolvedAt: an absent or null value gives null.
        /// </summary>
        private global::System.DateTimeOffset? Deserialize_DateTimeOffset(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? null : _dateTimeParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Optional user: returns null when the element is absent or JSON null, builds
        /// PublicUserData for the PublicUser type name, and throws NotSupportedException for any
        /// other name. Once the object is present, its id and displayName are required and
        /// profilePictureUrl is optional.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData? Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            // Unlike the required object readers, this one turns a JSON null into a null type name
            // instead of an exception. The check below then maps that null name to a null result.
            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? null : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                var __PublicUserData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));
                var profilePictureUrl = Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl"));

                return new global::Ixdalor.GraphQL.State.PublicUserData(__PublicUserData__, id: id, displayName: displayName, profilePictureUrl: profilePictureUrl);
            }

            // Also catches a present object whose __typename value is JSON null, which likewise
            // yields null rather than an error.
            if (__typename is null)
            {
                return null;
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional string: an absent property and a JSON null both give null. It is used for
        /// profilePictureUrl and href.
        /// </summary>
        private string? Deserialize_String(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? null : _stringParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Required user with the same three fields as the optional resolver. Here a null object,
        /// or an unknown or null type name, throws.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                var __PublicUserData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));
                var profilePictureUrl = Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl"));

                return new global::Ixdalor.GraphQL.State.PublicUserData(__PublicUserData__, id: id, displayName: displayName, profilePictureUrl: profilePictureUrl);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional channel: null when absent or JSON null. When present, both id and the members
        /// list are required.
        /// </summary>
        private global::Ixdalor.GraphQL.State.ChannelData? Deserialize_ICreateComment_Messages_CreateComment_Channel(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? null : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("Channel", global::System.StringComparison.Ordinal) == true)
            {
                var __ChannelData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                // members must be an array, possibly empty, and each member is read as a required
                // PublicUser.
                var members = Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(obj.GetPropertyOrNull("members"));

                return new global::Ixdalor.GraphQL.State.ChannelData(__ChannelData__, id: id, members: members);
            }

            if (__typename is null)
            {
                return null;
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Builds the channel member list in response order. An absent or null array throws, and so
        /// does any null member.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PublicUserData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_MembersNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            // A new list per channel, filled in the order the server sent the members.
            var members = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.PublicUserData>();

            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                members.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(element));
            }

            return members;
        }

        /// <summary>
        /// Same shape as the creator reader: the id, displayName and optional profilePictureUrl of
        /// a required PublicUser.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_Channel_Members(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                var __PublicUserData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));
                var profilePictureUrl = Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl"));

                return new global::Ixdalor.GraphQL.State.PublicUserData(__PublicUserData__, id: id, displayName: displayName, profilePictureUrl: profilePictureUrl);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Builds a list of rich-text blocks in response order. It serves both a message's richText
        /// and the items of a ListItemBlock, so both share the same rules: the array is required,
        /// may be empty, and no element may be null.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.IRichTextBlockData> Deserialize_NonNullableIRichTextBlockDataNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var richText = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.IRichTextBlockData>();

            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                // Each element goes through the block dispatcher, which may call back into this
                // method for list items.
                richText.Add(Deserialize_NonNullableIRichTextBlockData(element));
            }

            return richText;
        }

        /// <summary>
        /// Dispatches one rich-text block on its __typename into one of five record kinds:
        /// TextBlock, AttachmentBlock, ListItemBlock, MentionBlock or SriReferenceBlock. The tests
        /// run in that order and the first match returns. The result is typed as IRichTextBlockData
        /// so that one list can hold mixed kinds.
        /// </summary>
        private global::Ixdalor.GraphQL.State.IRichTextBlockData Deserialize_NonNullableIRichTextBlockData(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            // Text blocks need content, while href and the formatting annotations are optional.
            if (__typename?.Equals("TextBlock", global::System.StringComparison.Ordinal) == true)
            {
                var __TextBlockData__ = __typename;
                var content = Deserialize_NonNullableString(obj.GetPropertyOrNull("content"));
                var href = Deserialize_String(obj.GetPropertyOrNull("href"));
                // These are per-run text formatting flags, distinct from the message's drawing
                // annotations, and a different method reads them.
                var annotations = Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(obj.GetPropertyOrNull("annotations"));

                return new global::Ixdalor.GraphQL.State.TextBlockData(__TextBlockData__, content: content, href: href, annotations: annotations);
            }

            // Attachment blocks require all five fields. sizeBytes is read as a 64-bit number, so
            // sizes above 2147483647 bytes fit.
            if (__typename?.Equals("AttachmentBlock", global::System.StringComparison.Ordinal) == true)
            {
                var __AttachmentBlockData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var filename = Deserialize_NonNullableString(obj.GetPropertyOrNull("filename"));
                var filetype = Deserialize_NonNullableString(obj.GetPropertyOrNull("filetype"));
                var sizeBytes = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("sizeBytes"));
                var s3Key = Deserialize_NonNullableString(obj.GetPropertyOrNull("s3Key"));

                return new global::Ixdalor.GraphQL.State.AttachmentBlockData(__AttachmentBlockData__, id: id, filename: filename, filetype: filetype, sizeBytes: sizeBytes, s3Key: s3Key);
            }

            // A list block's items are themselves blocks, read through the same array method, so
            // lists nest as deep as the response does and each level adds calls to the stack. For
            // example, an ordered list whose one item is an unordered list of two text blocks
            // yields a ListItemBlockData containing a ListItemBlockData with two TextBlockData.
            if (__typename?.Equals("ListItemBlock", global::System.StringComparison.Ordinal) == true)
            {
                var __ListItemBlockData__ = __typename;
                var ordered = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("ordered"));
                var items = Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull("items"));

                return new global::Ixdalor.GraphQL.State.ListItemBlockData(__ListItemBlockData__, ordered: ordered, items: items);
            }

            // Mention blocks require userId, but the resolved user object is optional and may be
            // null even when the id is present.
            if (__typename?.Equals("MentionBlock", global::System.StringComparison.Ordinal) == true)
            {
                var __MentionBlockData__ = __typename;
                var userId = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("userId"));
                var user = Deserialize_ICreateComment_Messages_CreateComment_RichText_User(obj.GetPropertyOrNull("user"));

                return new global::Ixdalor.GraphQL.State.MentionBlockData(__MentionBlockData__, userId: userId, user: user);
            }

            // SRI reference blocks require sri, displayName and a 64-bit fileSize.
            if (__typename?.Equals("SriReferenceBlock", global::System.StringComparison.Ordinal) == true)
            {
                var __SriReferenceBlockData__ = __typename;
                var sri = Deserialize_NonNullableString(obj.GetPropertyOrNull("sri"));
                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));
                var fileSize = Deserialize_NonNullableInt64(obj.GetPropertyOrNull("fileSize"));

                return new global::Ixdalor.GraphQL.State.SriReferenceBlockData(__SriReferenceBlockData__, sri: sri, displayName: displayName, fileSize: fileSize);
            }

            // Reached for any other block type name, and also when __typename is JSON null.
            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional formatting flags of a text block. When the object is present, all five booleans
        /// are required, so a missing italic flag fails the block rather than defaulting to false.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationsData? Deserialize_ICreateComment_Messages_CreateComment_RichText_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? null : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("Annotations", global::System.StringComparison.Ordinal) == true)
            {
                var __AnnotationsData__ = __typename;
                var bold = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("bold"));
                var italic = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("italic"));
                var strikethrough = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("strikethrough"));
                var underline = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("underline"));
                var code = Deserialize_NonNullableBoolean(obj.GetPropertyOrNull("code"));

                return new global::Ixdalor.GraphQL.State.AnnotationsData(__AnnotationsData__, bold: bold, italic: italic, strikethrough: strikethrough, underline: underline, code: code);
            }

            if (__typename is null)
            {
                return null;
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required boolean: GetBoolean throws InvalidOperationException for anything but true or
        /// false, so the string "true" is rejected.
        /// </summary>
        private bool Deserialize_NonNullableBoolean(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _booleanParser.Parse(obj.Value.GetBoolean()!);
        }

        /// <summary>
        /// Required 64-bit integer: GetInt64 throws FormatException for values it cannot represent.
        /// For example, 1.5 fails while 5000000000 is read.
        /// </summary>
        private long Deserialize_NonNullableInt64(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _longParser.Parse(obj.Value.GetInt64()!);
        }

        /// <summary>
        /// Optional user for a mention block, with the same rules as the optional resolver reader.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData? Deserialize_ICreateComment_Messages_CreateComment_RichText_User(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? null : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                var __PublicUserData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));
                var profilePictureUrl = Deserialize_String(obj.GetPropertyOrNull("profilePictureUrl"));

                return new global::Ixdalor.GraphQL.State.PublicUserData(__PublicUserData__, id: id, displayName: displayName, profilePictureUrl: profilePictureUrl);
            }

            if (__typename is null)
            {
                return null;
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Optional drawing annotations of a message: null when absent, JSON null or carrying a
        /// null type name. When present, an int version and a required list of shapes are read.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationSetData? Deserialize_ICreateComment_Messages_CreateComment_Annotations(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                return null;
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? null : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("AnnotationSet", global::System.StringComparison.Ordinal) == true)
            {
                var __AnnotationSetData__ = __typename;
                var version = Deserialize_NonNullableInt32(obj.GetPropertyOrNull("version"));
                var shapes = Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(obj.GetPropertyOrNull("shapes"));

                return new global::Ixdalor.GraphQL.State.AnnotationSetData(__AnnotationSetData__, version: version, shapes: shapes);
            }

            if (__typename is null)
            {
                return null;
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required Int, used only for the annotation set version. GetInt32 throws FormatException
        /// for values outside the 32-bit range.
        /// </summary>
        private int Deserialize_NonNullableInt32(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _intParser.Parse(obj.Value.GetInt32()!);
        }

        /// <summary>
        /// Builds the shape list in response order. The array is required, and each shape must be a
        /// non-null AnnotationShape.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationShapeData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_ShapesNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var shapes = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationShapeData>();

            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                shapes.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(element));
            }

            return shapes;
        }

        /// <summary>
        /// Reads one drawn shape: a tool enum, a colour string, a stroke width as a double, and a
        /// required geometry whose kind is chosen by its own type name.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationShapeData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("AnnotationShape", global::System.StringComparison.Ordinal) == true)
            {
                var __AnnotationShapeData__ = __typename;
                var tool = Deserialize_NonNullableAnnotationTool(obj.GetPropertyOrNull("tool"));
                var color = Deserialize_NonNullableString(obj.GetPropertyOrNull("color"));
                var strokeWidth = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("strokeWidth"));
                var geometry = Deserialize_NonNullableIAnnotationGeometryData(obj.GetPropertyOrNull("geometry"));

                return new global::Ixdalor.GraphQL.State.AnnotationShapeData(__AnnotationShapeData__, tool: tool, color: color, strokeWidth: strokeWidth, geometry: geometry);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Required enum mapped through the AnnotationTool parser; an absent or JSON null value
        /// throws.
        /// </summary>
        private global::Ixdalor.GraphQL.AnnotationTool Deserialize_NonNullableAnnotationTool(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _annotationToolParser.Parse(obj.Value.GetString()!);
        }

        /// <summary>
        /// Required Float: GetDouble reads any JSON number, including integers, so 2 comes out as
        /// 2.0.
        /// </summary>
        private double Deserialize_NonNullableDouble(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            return obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : _floatParser.Parse(obj.Value.GetDouble()!);
        }

        /// <summary>
        /// Chooses among three geometry kinds by __typename: a path of points, a segment with start
        /// and end points, or a box given by x, y, width and height. Each branch reads only its own
        /// fields, and any other name, including a null one, throws NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.State.IAnnotationGeometryData Deserialize_NonNullableIAnnotationGeometryData(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("PathGeometry", global::System.StringComparison.Ordinal) == true)
            {
                var __PathGeometryData__ = __typename;
                // A path may have an empty point list, but each point must be a non-null
                // AnnotationPoint.
                var points = Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(obj.GetPropertyOrNull("points"));

                return new global::Ixdalor.GraphQL.State.PathGeometryData(__PathGeometryData__, points: points);
            }

            if (__typename?.Equals("SegmentGeometry", global::System.StringComparison.Ordinal) == true)
            {
                var __SegmentGeometryData__ = __typename;
                // start and end are read by two separate but identical point readers, and both are
                // required.
                var start = Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(obj.GetPropertyOrNull("start"));
                var end = Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(obj.GetPropertyOrNull("end"));

                return new global::Ixdalor.GraphQL.State.SegmentGeometryData(__SegmentGeometryData__, start: start, end: end);
            }

            if (__typename?.Equals("BoxGeometry", global::System.StringComparison.Ordinal) == true)
            {
                var __BoxGeometryData__ = __typename;
                // All four box values are required doubles, read in x, y, width, height order.
                var x = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x"));
                var y = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y"));
                var width = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("width"));
                var height = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("height"));

                return new global::Ixdalor.GraphQL.State.BoxGeometryData(__BoxGeometryData__, x: x, y: y, width: width, height: height);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Builds the path's point list in response order; an absent or null array throws.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.AnnotationPointData> Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_PointsNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var points = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.AnnotationPointData>();

            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                points.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(element));
            }

            return points;
        }

        /// <summary>
        /// Reads one required point with x and y doubles. For example,
        /// {"__typename":"AnnotationPoint","x":1,"y":2.5} yields x 1.0 and y 2.5.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Points(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                var __AnnotationPointData__ = __typename;
                var x = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x"));
                var y = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y"));

                return new global::Ixdalor.GraphQL.State.AnnotationPointData(__AnnotationPointData__, x: x, y: y);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Start point of a segment, read with the same rules as a path point.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_Start(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                var __AnnotationPointData__ = __typename;
                var x = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x"));
                var y = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y"));

                return new global::Ixdalor.GraphQL.State.AnnotationPointData(__AnnotationPointData__, x: x, y: y);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// End point of a segment, read with the same rules as a path point.
        /// </summary>
        private global::Ixdalor.GraphQL.State.AnnotationPointData Deserialize_NonNullableICreateComment_Messages_CreateComment_Annotations_Shapes_Geometry_End(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("AnnotationPoint", global::System.StringComparison.Ordinal) == true)
            {
                var __AnnotationPointData__ = __typename;
                var x = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("x"));
                var y = Deserialize_NonNullableDouble(obj.GetPropertyOrNull("y"));

                return new global::Ixdalor.GraphQL.State.AnnotationPointData(__AnnotationPointData__, x: x, y: y);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Builds the seen receipts in response order. The array is required and may be empty, but
        /// no entry may be null.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageSeenReceiptData> Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var seenBy = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.MessageSeenReceiptData>();

            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                seenBy.Add(Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(element));
            }

            return seenBy;
        }

        /// <summary>
        /// Reads one receipt: a required seenAt time and a required user.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MessageSeenReceiptData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("MessageSeenReceipt", global::System.StringComparison.Ordinal) == true)
            {
                var __MessageSeenReceiptData__ = __typename;
                var seenAt = Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("seenAt"));
                var user = Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(obj.GetPropertyOrNull("user"));

                return new global::Ixdalor.GraphQL.State.MessageSeenReceiptData(__MessageSeenReceiptData__, seenAt: seenAt, user: user);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Reads the receipt's user with only id and displayName. profilePictureUrl is not read
        /// here and is always null in this record, unlike users from the creator, resolver, member
        /// and mention paths.
        /// </summary>
        private global::Ixdalor.GraphQL.State.PublicUserData Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenBy_User(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("PublicUser", global::System.StringComparison.Ordinal) == true)
            {
                var __PublicUserData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var displayName = Deserialize_NonNullableString(obj.GetPropertyOrNull("displayName"));

                return new global::Ixdalor.GraphQL.State.PublicUserData(__PublicUserData__, id: id, displayName: displayName, profilePictureUrl: null);
            }

            throw new global::System.NotSupportedException();
        }

        /// <summary>
        /// Builds the replies of a top-level message in response order. The array is required, and
        /// each reply must be a non-null Message.
        /// </summary>
        private global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.MessageData> Deserialize_NonNullableIEntryComments_Entry_Comments_Message_RepliesNonNullableArray(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            if (obj.Value.ValueKind == JsonValueKind.Null)
            {
                throw new global::System.ArgumentNullException();
            }

            var replies = new global::System.Collections.Generic.List<global::Ixdalor.GraphQL.State.MessageData>();

            foreach (global::System.Text.Json.JsonElement element in obj.Value.EnumerateArray())
            {
                replies.Add(Deserialize_NonNullableIEntryComments_Entry_Comments_Message_Replies(element));
            }

            return replies;
        }

        /// <summary>
        /// Reads a reply with the same fifteen fields as a top-level message, in the same order and
        /// with the same required and optional rules, but without a replies field.
        /// </summary>
        private global::Ixdalor.GraphQL.State.MessageData Deserialize_NonNullableIEntryComments_Entry_Comments_Message_Replies(global::System.Text.Json.JsonElement? obj)
        {
            if (obj is null)
            {
                throw new global::System.ArgumentNullException();
            }

            string? __typename = obj.Value.ValueKind == JsonValueKind.Null ? throw new global::System.ArgumentNullException() : obj.Value.GetProperty("__typename").GetString();

            if (__typename?.Equals("Message", global::System.StringComparison.Ordinal) == true)
            {
                var __MessageData__ = __typename;
                var id = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("id"));
                var parentId = Deserialize_Guid(obj.GetPropertyOrNull("parentId"));
                var channelId = Deserialize_Guid(obj.GetPropertyOrNull("channelId"));
                var createdById = Deserialize_NonNullableGuid(obj.GetPropertyOrNull("createdById"));
                var startTimeMs = Deserialize_Int32(obj.GetPropertyOrNull("startTimeMs"));
                var endTimeMs = Deserialize_Int32(obj.GetPropertyOrNull("endTimeMs"));
                var createdAt = Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("createdAt"));
                var updatedAt = Deserialize_NonNullableDateTimeOffset(obj.GetPropertyOrNull("updatedAt"));
                var resolvedAt = Deserialize_DateTimeOffset(obj.GetPropertyOrNull("resolvedAt"));
                var resolvedBy = Deserialize_ICreateComment_Messages_CreateComment_ResolvedBy(obj.GetPropertyOrNull("resolvedBy"));
                var creator = Deserialize_NonNullableICreateComment_Messages_CreateComment_Creator(obj.GetPropertyOrNull("creator"));
                var channel = Deserialize_ICreateComment_Messages_CreateComment_Channel(obj.GetPropertyOrNull("channel"));
                var richText = Deserialize_NonNullableIRichTextBlockDataNonNullableArray(obj.GetPropertyOrNull("richText"));
                var annotations = Deserialize_ICreateComment_Messages_CreateComment_Annotations(obj.GetPropertyOrNull("annotations"));
                var seenBy = Deserialize_NonNullableICreateComment_Messages_CreateComment_SeenByNonNullableArray(obj.GetPropertyOrNull("seenBy"));

                // replies is passed as null rather than an empty list, so the replies slot of a
                // reply's record is null. Any replies property inside a reply's JSON is not read.
                return new global::Ixdalor.GraphQL.State.MessageData(__MessageData__, id: id, parentId: parentId, channelId: channelId, createdById: createdById, startTimeMs: startTimeMs, endTimeMs: endTimeMs, createdAt: createdAt, updatedAt: updatedAt, resolvedAt: resolvedAt, resolvedBy: resolvedBy, creator: creator, channel: channel, richText: richText, annotations: annotations, seenBy: seenBy, replies: null);
            }

            // Also reached when a reply's type name is anything but Message, which aborts the
            // whole entry.
            throw new global::System.NotSupportedException();
        }
    }
}

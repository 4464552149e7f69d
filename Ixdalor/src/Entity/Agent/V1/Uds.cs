/*
 * Defines three protocol buffer messages on Google.Protobuf: a request carrying an authentication
 * action, an optional nested browser-login request and an optional callback URL; that nested
 * request; and a response carrying a user code and an authorize URL. Each class serializes through
 * WriteTo, which hands the message to the output stream, and the stream calls back into
 * InternalWriteTo. Each class parses through MergeFrom(CodedInputStream), which calls back into
 * InternalMergeFrom. CalculateSize must equal exactly the bytes InternalWriteTo emits, because a
 * nested message is written behind a length prefix taken from it. Fields a class does not
 * recognize are kept in _unknownFields and written out again, so they survive a parse and
 * re-serialize round trip.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Entity.Agent.V1
{
    /// <summary>
    /// Fields are written in field-number order. Only the callback URL tracks whether it was set;
    /// the enum and the nested message treat zero and null as absent.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class ManageAuthRequest : IMessage<ManageAuthRequest>, IMessage, IEquatable<ManageAuthRequest>, IDeepCloneable<ManageAuthRequest>, IBufferMessage
    {
        /// <summary>
        /// Shared parser whose factory gives each parse a fresh empty instance, which
        /// InternalMergeFrom then fills.
        /// </summary>
        private static readonly MessageParser<ManageAuthRequest> _parser = new MessageParser<ManageAuthRequest>(() => new ManageAuthRequest());
        /// <summary>
        /// Holds fields with unrecognized tags and stays null until one is read or merged in. Code
        /// that touches it either checks for null or goes through the static UnknownFieldSet
        /// helpers.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public static MessageParser<ManageAuthRequest> Parser => _parser;

        /// <summary>
        /// Looked up by position in the file descriptor's message list, so this index must match
        /// where the message sits there; the other two classes use 1 and 2.
        /// </summary>
        public static MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[0];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public ManageAuthRequest()
        {
        }

        /// <summary>
        /// Deep copy: the nested request is cloned, so changes to the copy never reach the source,
        /// while the enum and strings are immutable and can be shared. Reading private fields
        /// rather than properties keeps an unset callback URL unset instead of turning it into an
        /// empty string.
        /// </summary>
        public ManageAuthRequest(ManageAuthRequest other) : this()
        {
            action_ = other.action_;
            beginBrowserLogin_ = other.beginBrowserLogin_ != null ? other.beginBrowserLogin_.Clone() : null;
            callbackUrl_ = other.callbackUrl_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public ManageAuthRequest Clone()
        {
            return new ManageAuthRequest(this);
        }

        public const int ActionFieldNumber = 1;
        private AuthenticationAction action_;
        public AuthenticationAction Action
        {
            get { return action_; }
            set { action_ = value; }
        }

        public const int BeginBrowserLoginFieldNumber = 2;
        private BeginBrowserLoginRequest beginBrowserLogin_;
        public BeginBrowserLoginRequest BeginBrowserLogin
        {
            get { return beginBrowserLogin_; }
            set { beginBrowserLogin_ = value; }
        }

        public const int CallbackUrlFieldNumber = 3;
        /// <summary>
        /// Returned by the getter while the field is unset; assigning this same value through the
        /// setter still counts as set.
        /// </summary>
        private static readonly string CallbackUrlDefaultValue = "";
        /// <summary>
        /// Null means unset; this is how presence is tracked for this one field.
        /// </summary>
        private string callbackUrl_;
        public string CallbackUrl
        {
            get { return callbackUrl_ ?? CallbackUrlDefaultValue; }
            // Null is rejected with an exception, so ClearCallbackUrl is the only way back to
            // unset.
            set { callbackUrl_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public bool HasCallbackUrl => callbackUrl_ != null;

        public void ClearCallbackUrl()
        {
            callbackUrl_ = null;
        }

        public override bool Equals(object other)
        {
            return Equals(other as ManageAuthRequest);
        }

        /// <summary>
        /// Compares through the getters, so nested requests use their own Equals and an unset
        /// callback URL reads as empty here.
        /// </summary>
        public bool Equals(ManageAuthRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (Action != other.Action) return false;
            if (!object.Equals(BeginBrowserLogin, other.BeginBrowserLogin)) return false;
            if (CallbackUrl != other.CallbackUrl) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Starts at 1 and XORs in the hash of each field that would be serialized, so a field at
        /// its default contributes nothing.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            if (Action != 0) hash ^= Action.GetHashCode();
            if (beginBrowserLogin_ != null) hash ^= BeginBrowserLogin.GetHashCode();
            if (HasCallbackUrl) hash ^= CallbackUrl.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Each raw tag is the field number shifted left three bits plus the wire type: 8 is field
        /// 1 as a varint, 18 is field 2 length-delimited and 26 is field 3 length-delimited. A zero
        /// enum and a null message are skipped, while the URL is written whenever it is set, even
        /// when empty.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (Action != 0)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int)Action);
            }
            if (beginBrowserLogin_ != null)
            {
                output.WriteRawTag(18);
                // Writes the nested message's length prefix before its bytes; the length comes
                // from that message's CalculateSize.
                output.WriteMessage(BeginBrowserLogin);
            }
            if (HasCallbackUrl)
            {
                output.WriteRawTag(26);
                output.WriteString(CallbackUrl);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Each field costs one tag byte, because field numbers up to 15 fit a single-byte tag,
        /// plus its payload. For example, a callback URL of "abc" adds 1 tag byte + 1 length byte +
        /// 3 bytes = 5. The conditions must mirror InternalWriteTo exactly.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Action != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Action);
            }
            if (beginBrowserLogin_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(BeginBrowserLogin);
            }
            if (HasCallbackUrl)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(CallbackUrl);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Fields set in other overwrite this message's values, but zero or unset fields in other
        /// leave them alone: merging Action 0 into Action X keeps X.
        /// </summary>
        public void MergeFrom(ManageAuthRequest other)
        {
            if (other == null) return;
            if (other.Action != 0)
            {
                Action = other.Action;
            }
            if (other.beginBrowserLogin_ != null)
            {
                // Creating an empty nested request first lets the merge combine field by field
                // instead of replacing the whole object.
                if (beginBrowserLogin_ == null)
                {
                    BeginBrowserLogin = new BeginBrowserLoginRequest();
                }
                BeginBrowserLogin.MergeFrom(other.BeginBrowserLogin);
            }
            if (other.HasCallbackUrl)
            {
                CallbackUrl = other.CallbackUrl;
            }
            // Appends other's unknown fields onto this message's set, allocating a set only when
            // there is something to hold.
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of the input. A tag whose low three bits
        /// equal 4 marks an end-group, which returns control so an enclosing group parse can
        /// continue.
        /// </summary>
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4) return;
                switch (tag)
                {
                    case 8:
                        // Any integer is accepted and cast, so values not named in the enum
                        // survive and are written back unchanged.
                        Action = (AuthenticationAction)input.ReadEnum();
                        break;
                    case 18:
                        // A repeated occurrence of field 2 merges into the instance already
                        // present rather than replacing it, as protobuf requires for message
                        // fields.
                        if (beginBrowserLogin_ == null)
                        {
                            BeginBrowserLogin = new BeginBrowserLoginRequest();
                        }
                        input.ReadMessage(BeginBrowserLogin);
                        break;
                    case 26:
                        // If the string field appears twice, the last occurrence wins.
                        CallbackUrl = input.ReadString();
                        break;
                    default:
                        // Unrecognized tags, including a known field number arriving with an
                        // unexpected wire type, are stored here so they round-trip.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Nested request holding an intent and a redirect URI. Both fields use implicit presence, so
    /// zero and empty mean absent and are never written.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class BeginBrowserLoginRequest : IMessage<BeginBrowserLoginRequest>, IMessage, IEquatable<BeginBrowserLoginRequest>, IDeepCloneable<BeginBrowserLoginRequest>, IBufferMessage
    {
        private static readonly MessageParser<BeginBrowserLoginRequest> _parser = new MessageParser<BeginBrowserLoginRequest>(() => new BeginBrowserLoginRequest());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<BeginBrowserLoginRequest> Parser => _parser;

        public static MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[1];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public BeginBrowserLoginRequest()
        {
        }

        /// <summary>
        /// Both fields are immutable values, so apart from the cloned unknown fields the copy
        /// shares nothing mutable with the source.
        /// </summary>
        public BeginBrowserLoginRequest(BeginBrowserLoginRequest other) : this()
        {
            intent_ = other.intent_;
            redirectUri_ = other.redirectUri_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public BeginBrowserLoginRequest Clone()
        {
            return new BeginBrowserLoginRequest(this);
        }

        public const int IntentFieldNumber = 1;
        private BrowserLoginIntent intent_;
        public BrowserLoginIntent Intent
        {
            get { return intent_; }
            set { intent_ = value; }
        }

        public const int RedirectUriFieldNumber = 2;
        /// <summary>
        /// Starts as empty rather than null, so the getter and the Length checks never see null.
        /// </summary>
        private string redirectUri_ = "";
        public string RedirectUri
        {
            get { return redirectUri_; }
            // Null is rejected with an exception; assign an empty string to mean absent.
            set { redirectUri_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public override bool Equals(object other)
        {
            return Equals(other as BeginBrowserLoginRequest);
        }

        public bool Equals(BeginBrowserLoginRequest other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (Intent != other.Intent) return false;
            if (RedirectUri != other.RedirectUri) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // Only non-default fields are mixed in, so a default intent and an empty URI hash like
            // an empty message.
            if (Intent != 0) hash ^= Intent.GetHashCode();
            if (RedirectUri.Length != 0) hash ^= RedirectUri.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Tag 8 is field 1 as a varint and 18 is field 2 length-delimited. An empty redirect URI
        /// is omitted, so after parsing it cannot be told apart from one never set.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (Intent != 0)
            {
                output.WriteRawTag(8);
                output.WriteEnum((int)Intent);
            }
            if (RedirectUri.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(RedirectUri);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// For example, a redirect URI of "ab" with a zero intent gives 1 + 1 + 2 = 4 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Intent != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)Intent);
            }
            if (RedirectUri.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(RedirectUri);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// A zero intent or an empty URI in other never clears this message's values.
        /// </summary>
        public void MergeFrom(BeginBrowserLoginRequest other)
        {
            if (other == null) return;
            if (other.Intent != 0)
            {
                Intent = other.Intent;
            }
            if (other.RedirectUri.Length != 0)
            {
                RedirectUri = other.RedirectUri;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Same loop as in ManageAuthRequest: stop at end of input or end-group, last string wins,
        /// and anything unmatched goes to _unknownFields.
        /// </summary>
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4) return;
                switch (tag)
                {
                    case 8:
                        Intent = (BrowserLoginIntent)input.ReadEnum();
                        break;
                    case 18:
                        RedirectUri = input.ReadString();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Response with two string fields under implicit presence; an empty string is neither written
    /// nor distinguishable from absent.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class AuthorizeResponse : IMessage<AuthorizeResponse>, IMessage, IEquatable<AuthorizeResponse>, IDeepCloneable<AuthorizeResponse>, IBufferMessage
    {
        private static readonly MessageParser<AuthorizeResponse> _parser = new MessageParser<AuthorizeResponse>(() => new AuthorizeResponse());
        private UnknownFieldSet _unknownFields;

        public static MessageParser<AuthorizeResponse> Parser => _parser;

        public static MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[2];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public AuthorizeResponse()
        {
        }

        /// <summary>
        /// Strings are immutable, so sharing them gives an independent copy; only the unknown
        /// fields need cloning.
        /// </summary>
        public AuthorizeResponse(AuthorizeResponse other) : this()
        {
            userCode_ = other.userCode_;
            authorizeUrl_ = other.authorizeUrl_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public AuthorizeResponse Clone()
        {
            return new AuthorizeResponse(this);
        }

        public const int UserCodeFieldNumber = 1;
        private string userCode_ = "";
        public string UserCode
        {
            get { return userCode_; }
            set { userCode_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int AuthorizeUrlFieldNumber = 2;
        private string authorizeUrl_ = "";
        public string AuthorizeUrl
        {
            get { return authorizeUrl_; }
            set { authorizeUrl_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public override bool Equals(object other)
        {
            return Equals(other as AuthorizeResponse);
        }

        public bool Equals(AuthorizeResponse other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            // Ordinal string comparison, so URLs differing only in case are unequal.
            if (UserCode != other.UserCode) return false;
            if (AuthorizeUrl != other.AuthorizeUrl) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (UserCode.Length != 0) hash ^= UserCode.GetHashCode();
            if (AuthorizeUrl.Length != 0) hash ^= AuthorizeUrl.GetHashCode();
            if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Tag 10 is field 1 length-delimited and 18 is field 2 length-delimited.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (UserCode.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(UserCode);
            }
            if (AuthorizeUrl.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(AuthorizeUrl);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// String sizes count UTF-8 bytes plus a varint length; for example, a user code of "ABCD"
        /// adds 1 + 1 + 4 = 6 bytes, and an empty one adds nothing.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (UserCode.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(UserCode);
            }
            if (AuthorizeUrl.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(AuthorizeUrl);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Non-empty strings in other replace this message's values; empty ones leave them
        /// unchanged.
        /// </summary>
        public void MergeFrom(AuthorizeResponse other)
        {
            if (other == null) return;
            if (other.UserCode.Length != 0)
            {
                UserCode = other.UserCode;
            }
            if (other.AuthorizeUrl.Length != 0)
            {
                AuthorizeUrl = other.AuthorizeUrl;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Both known tags are strings, so a field that appears twice keeps its last value;
        /// unmatched tags are kept in _unknownFields.
        /// </summary>
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4) return;
                switch (tag)
                {
                    case 10:
                        UserCode = input.ReadString();
                        break;
                    case 18:
                        AuthorizeUrl = input.ReadString();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}

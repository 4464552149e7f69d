/*
 * Defines four protocol buffer messages: a setting that holds an SRI, a ProxyVfsLayout choice, an
 * optional custom subdirectory, an optional destination SRI and a Unix timestamp, plus three
 * results that carry nothing, a retry count and a cancel flag. Each class moves to and from the
 * protobuf wire format through Google.Protobuf's IBufferMessage path, where the public WriteTo and
 * MergeFrom(CodedInputStream) hand off to the library, which calls back into InternalWriteTo and
 * InternalMergeFrom. CalculateSize has to count exactly the bytes InternalWriteTo emits, because
 * the library uses it for length prefixes and buffer sizing. Fields the parser does not recognise
 * are kept in _unknownFields, written back out after the known fields, and included in equality
 * and hashing.
 */
using pb = global::Google.Protobuf;

namespace Entity.Agent.V1 {
    /// <summary>
    /// Holds one layout selection. Sri, Layout and ChosenAtUnix have no presence flag: their zero
    /// value ("", Unspecified, 0) counts as "not set" and is left off the wire. CustomSubdir and
    /// DestinationSri do track presence through a null backing field, so an explicitly set empty
    /// string is still serialized.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyLayoutVfsSetting : global::Google.Protobuf.IMessage<global::Entity.Agent.V1.ProxyLayoutVfsSetting>, global::Google.Protobuf.IBufferMessage {
        /// <summary>
        /// One shared parser for all callers; the factory lambda gives each parse a fresh empty
        /// instance to merge into.
        /// </summary>
        private static readonly pb::MessageParser<ProxyLayoutVfsSetting> _parser = new pb::MessageParser<ProxyLayoutVfsSetting>(() => new ProxyLayoutVfsSetting());
        /// <summary>
        /// Stays null until an unrecognised field is read or merged in, so the usual case allocates
        /// nothing and every null check below is skipped cheaply.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Entry point for decoding, e.g. Parser.ParseFrom(bytes), which creates an instance and
        /// runs InternalMergeFrom over the input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.MessageParser<global::Entity.Agent.V1.ProxyLayoutVfsSetting> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
          // The index must match this message's position in the file descriptor, so adding or
          // reordering messages there shifts 172 through 175 together.
          get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[172]; }
        }

        /// <summary>
        /// Explicit IMessage implementation so reflection-based code (JSON formatting, ToString)
        /// reaches the same static descriptor as callers of the type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyLayoutVfsSetting() {
        }

        /// <summary>
        /// Copies field by field; strings are immutable, so sharing the references is enough, and
        /// the enum and long are value copies. Assigning the backing fields directly keeps a null
        /// customSubdir_ or destinationSri_ null, so the copy keeps "unset" rather than turning it
        /// into "".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyLayoutVfsSetting(ProxyLayoutVfsSetting other) : this() {
          sri_ = other.sri_;
          layout_ = other.layout_;
          customSubdir_ = other.customSubdir_;
          destinationSri_ = other.destinationSri_;
          chosenAtUnix_ = other.chosenAtUnix_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Goes through the copy constructor, so the clone equals the source, including its unknown
        /// fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyLayoutVfsSetting Clone() {
          return new ProxyLayoutVfsSetting(this);
        }

        /// <summary>Field number for the "sri" field.</summary>
        public const int SriFieldNumber = 1;
        /// <summary>
        /// Starts as "" rather than null so Sri.Length can be read in the write, size and hash
        /// paths without a null check.
        /// </summary>
        private string sri_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Sri {
          get { return sri_; }
          set {
            // Rejects null, which keeps the non-null invariant the write and size paths rely on;
            // to clear the field, assign "".
            sri_ = global::Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
          }
        }

        /// <summary>Field number for the "layout" field.</summary>
        public const int LayoutFieldNumber = 2;
        /// <summary>
        /// The default enum value is numeric 0, which the write path compares against
        /// ProxyVfsLayout.Unspecified to decide whether to emit the field.
        /// </summary>
        private global::Entity.Agent.V1.ProxyVfsLayout layout_;
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Entity.Agent.V1.ProxyVfsLayout Layout {
          get { return layout_; }
          set {
            layout_ = value;
          }
        }

        /// <summary>Field number for the "custom_subdir" field.</summary>
        public const int CustomSubdirFieldNumber = 3;
        /// <summary>
        /// Returned by the getter when the field is unset, so readers get "" and never null.
        /// </summary>
        private static readonly string CustomSubdirDefaultValue = "";

        /// <summary>
        /// Null means "not present", as distinct from "present and empty"; HasCustomSubdir and the
        /// write path read this distinction.
        /// </summary>
        private string customSubdir_;
        /// <summary>Relative subdirectory the user picked.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string CustomSubdir {
          // Hides the null: an unset field and one set to "" both read as "", so use
          // HasCustomSubdir when the difference matters.
          get { return customSubdir_ ?? CustomSubdirDefaultValue; }
          set {
            customSubdir_ = global::Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "custom_subdir" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasCustomSubdir {
          // True after any assignment, including "" or a parsed empty string, and false again
          // after ClearCustomSubdir.
          get { return customSubdir_ != null; }
        }
        /// <summary>Clears the value of the "custom_subdir" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearCustomSubdir() {
          // Setting null through the property would throw in CheckNotNull, so this method is the
          // only way back to the unset state.
          customSubdir_ = null;
        }

        /// <summary>Field number for the "destination_sri" field.</summary>
        public const int DestinationSriFieldNumber = 4;
        private static readonly string DestinationSriDefaultValue = "";

        /// <summary>
        /// Same presence scheme as customSubdir_: null means absent and the getter substitutes "".
        /// </summary>
        private string destinationSri_;
        /// <summary>Output destination SRI.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string DestinationSri {
          get { return destinationSri_ ?? DestinationSriDefaultValue; }
          set {
            destinationSri_ = global::Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the "destination_sri" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasDestinationSri {
          get { return destinationSri_ != null; }
        }
        /// <summary>Clears the value of the "destination_sri" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearDestinationSri() {
          destinationSri_ = null;
        }

        /// <summary>Field number for the "chosen_at_unix" field.</summary>
        public const int ChosenAtUnixFieldNumber = 5;
        /// <summary>
        /// Zero is treated as absent and is not serialized, so a selection made exactly at the
        /// epoch cannot be told apart from "never set".
        /// </summary>
        private long chosenAtUnix_;
        /// <summary>Unix timestamp of selection.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long ChosenAtUnix {
          get { return chosenAtUnix_; }
          set {
            chosenAtUnix_ = value;
          }
        }

        /// <summary>
        /// Casting with "as" turns a non-null object of another type into null, which the typed
        /// overload then reports as unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ProxyLayoutVfsSetting);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProxyLayoutVfsSetting other) {
          // Returns before any field is read, so comparing against null never dereferences it.
          if (ReferenceEquals(other, null)) {
            return false;
          }
          // Short-circuit for self-comparison, which skips the field-by-field walk.
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Sri != other.Sri) return false;
          if (Layout != other.Layout) return false;
          // Compares through the getters, so an unset CustomSubdir and one explicitly set to ""
          // count as equal here; the same holds for DestinationSri on the next line.
          if (CustomSubdir != other.CustomSubdir) return false;
          if (DestinationSri != other.DestinationSri) return false;
          if (ChosenAtUnix != other.ChosenAtUnix) return false;
          // Static object.Equals treats two null sets as equal and a null against a non-null set
          // as unequal; otherwise it defers to UnknownFieldSet's own equality.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          // Starts from 1 and XORs in only fields that would be serialized, so a default-valued
          // field adds nothing; for example, a message with only Layout set hashes to 1 ^
          // Layout.GetHashCode().
          int hash = 1;
          if (Sri.Length != 0) hash ^= Sri.GetHashCode();
          if (Layout != global::Entity.Agent.V1.ProxyVfsLayout.Unspecified) hash ^= Layout.GetHashCode();
          // Keyed on presence rather than the value, so a field explicitly set to "" still changes
          // the hash.
          if (HasCustomSubdir) hash ^= CustomSubdir.GetHashCode();
          if (HasDestinationSri) hash ^= DestinationSri.GetHashCode();
          if (ChosenAtUnix != 0L) hash ^= ChosenAtUnix.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Fields are written in field-number order, and each is skipped when it holds its
          // default, which keeps the encoding minimal.
          if (Sri.Length != 0) {
            // A raw tag is (field number << 3) | wire type: here (1 << 3) | 2 = 10, with wire type
            // 2 marking a length-delimited string.
            output.WriteRawTag(10);
            output.WriteString(Sri);
          }
          if (Layout != global::Entity.Agent.V1.ProxyVfsLayout.Unspecified) {
            // (2 << 3) | 0 = 16: field 2 as a varint; the cast writes the enum's numeric value,
            // including values not named in ProxyVfsLayout.
            output.WriteRawTag(16);
            output.WriteEnum((int) Layout);
          }
          // Tested by presence, not length, so an explicitly set empty subdirectory is written as
          // tag 26 followed by a zero length byte.
          if (HasCustomSubdir) {
            output.WriteRawTag(26);
            output.WriteString(CustomSubdir);
          }
          if (HasDestinationSri) {
            // (4 << 3) | 2 = 34 marks the destination_sri string.
            output.WriteRawTag(34);
            output.WriteString(DestinationSri);
          }
          if (ChosenAtUnix != 0L) {
            // (5 << 3) | 0 = 40; as an int64 varint, a negative timestamp takes 10 bytes, while a
            // current positive Unix time in seconds takes 5.
            output.WriteRawTag(40);
            output.WriteInt64(ChosenAtUnix);
          }
          // Unknown fields go last, after the known ones, so their bytes come back out as they
          // were read in.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          // Must mirror InternalWriteTo condition by condition; if a field is written there but
          // not counted here, length prefixes for this message go wrong.
          int size = 0;
          if (Sri.Length != 0) {
            // The leading 1 is the tag byte: every field number here is at most 15, so (n << 3) |
            // type fits in one varint byte. ComputeStringSize adds the length prefix plus the
            // UTF-8 byte count, so Sri = "abc" gives 1 + 1 + 3 = 5.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Sri);
          }
          if (Layout != global::Entity.Agent.V1.ProxyVfsLayout.Unspecified) {
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Layout);
          }
          if (HasCustomSubdir) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(CustomSubdir);
          }
          if (HasDestinationSri) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(DestinationSri);
          }
          if (ChosenAtUnix != 0L) {
            // For example, ChosenAtUnix = 300 gives 1 + 2 = 3 bytes, since 300 needs two 7-bit
            // varint groups.
            size += 1 + pb::CodedOutputStream.ComputeInt64Size(ChosenAtUnix);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        /// <summary>
        /// Field-wise merge: a non-default or present value in other overwrites this one, and
        /// defaults in other leave this instance untouched, so a merge can never reset a field to
        /// empty or zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(global::Entity.Agent.V1.ProxyLayoutVfsSetting other) {
          if (other == null) {
            return;
          }
          // An empty Sri in other is indistinguishable from "absent", so it does not wipe an
          // existing value here.
          if (other.Sri.Length != 0) {
            Sri = other.Sri;
          }
          if (other.Layout != global::Entity.Agent.V1.ProxyVfsLayout.Unspecified) {
            Layout = other.Layout;
          }
          // Copies on presence, so an explicitly set "" in other does overwrite a non-empty
          // CustomSubdir here.
          if (other.HasCustomSubdir) {
            CustomSubdir = other.CustomSubdir;
          }
          if (other.HasDestinationSri) {
            DestinationSri = other.DestinationSri;
          }
          if (other.ChosenAtUnix != 0L) {
            ChosenAtUnix = other.ChosenAtUnix;
          }
          // Combines both unknown-field sets; the result stays null only when both sides are null.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Runs InternalMergeFrom over the stream, so repeated fields on the wire follow the
          // last-one-wins rule from the setters below.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // ReadTag returns 0 at the end of the current input or length-limited message, which
          // ends the loop.
          while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            // Cases match the full raw tag, so a known field number arriving with an unexpected
            // wire type falls to default and is kept as an unknown field rather than misread.
            switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                Sri = input.ReadString();
                break;
              }
              case 16: {
                // The cast keeps numbers ProxyVfsLayout does not name, so they survive a round
                // trip and write back unchanged.
                Layout = (global::Entity.Agent.V1.ProxyVfsLayout) input.ReadEnum();
                break;
              }
              case 26: {
                // Going through the property marks the field present even when the wire carries an
                // empty string.
                CustomSubdir = input.ReadString();
                break;
              }
              case 34: {
                DestinationSri = input.ReadString();
                break;
              }
              case 40: {
                ChosenAtUnix = input.ReadInt64();
                break;
              }
            }
          }
        }
    }

    /// <summary>
    /// Empty result: it declares no fields, so any content on the wire ends up in _unknownFields,
    /// and two instances compare equal when their unknown fields match.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class RemoveQuarantinedProxyJobVfsResult : global::Google.Protobuf.IMessage<global::Entity.Agent.V1.RemoveQuarantinedProxyJobVfsResult>, global::Google.Protobuf.IBufferMessage {
        private static readonly pb::MessageParser<RemoveQuarantinedProxyJobVfsResult> _parser = new pb::MessageParser<RemoveQuarantinedProxyJobVfsResult>(() => new RemoveQuarantinedProxyJobVfsResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.MessageParser<global::Entity.Agent.V1.RemoveQuarantinedProxyJobVfsResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
          // The index must stay at 173, just after ProxyLayoutVfsSetting, to match the
          // descriptor's message order.
          get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[173]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RemoveQuarantinedProxyJobVfsResult() {
        }

        /// <summary>
        /// Only the unknown fields need copying, since there are no declared fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RemoveQuarantinedProxyJobVfsResult(RemoveQuarantinedProxyJobVfsResult other) : this() {
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RemoveQuarantinedProxyJobVfsResult Clone() {
          return new RemoveQuarantinedProxyJobVfsResult(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as RemoveQuarantinedProxyJobVfsResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(RemoveQuarantinedProxyJobVfsResult other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // With no declared fields, equality rests entirely on the unknown-field sets: a fresh
          // instance equals any other instance that also read no unknown fields.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // A default instance writes zero bytes, which matches CalculateSize returning 0.
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          // The whole size comes from unknown fields; a parsed empty message reports 0.
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(global::Entity.Agent.V1.RemoveQuarantinedProxyJobVfsResult other) {
          if (other == null) {
            return;
          }
          // MergeFrom(other) only accumulates unknown fields here; there is nothing else to take
          // over.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            // Only the default branch exists, so every field read is kept as unknown data, apart
            // from the end-group tag that stops the loop.
            switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
            }
          }
        }
    }

    /// <summary>
    /// Result that carries a single unsigned count, Retried, which is omitted from the wire when
    /// zero.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyRetryVfsResult : global::Google.Protobuf.IMessage<global::Entity.Agent.V1.ProxyRetryVfsResult>, global::Google.Protobuf.IBufferMessage {
        private static readonly pb::MessageParser<ProxyRetryVfsResult> _parser = new pb::MessageParser<ProxyRetryVfsResult>(() => new ProxyRetryVfsResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.MessageParser<global::Entity.Agent.V1.ProxyRetryVfsResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
          get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[174]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyRetryVfsResult() {
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyRetryVfsResult(ProxyRetryVfsResult other) : this() {
          // A uint is a value type, so the copy is independent of the source.
          retried_ = other.retried_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyRetryVfsResult Clone() {
          return new ProxyRetryVfsResult(this);
        }

        /// <summary>Field number for the "retried" field.</summary>
        public const int RetriedFieldNumber = 1;
        /// <summary>
        /// Unsigned, so the count cannot go negative; zero is both the default and the "nothing
        /// retried" encoding.
        /// </summary>
        private uint retried_;
        /// <summary>Number of operations that were retried.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint Retried {
          get { return retried_; }
          set {
            retried_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ProxyRetryVfsResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProxyRetryVfsResult other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Retried != other.Retried) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // A zero count adds nothing, so a fresh instance and one with Retried = 0 hash alike, as
          // Equals also treats them.
          if (Retried != 0u) hash ^= Retried.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (Retried != 0u) {
            // (1 << 3) | 0 = 8: field 1 as a varint.
            output.WriteRawTag(8);
            output.WriteUInt32(Retried);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Retried != 0u) {
            // A count below 128 takes one varint byte, giving 2 bytes in all; for example, Retried
            // = 200 gives 1 + 2 = 3.
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Retried);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(global::Entity.Agent.V1.ProxyRetryVfsResult other) {
          if (other == null) {
            return;
          }
          // A zero count in other does not reset a non-zero count here; to reset, assign 0 to
          // Retried directly.
          if (other.Retried != 0u) {
            Retried = other.Retried;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // A repeated tag 8 overwrites rather than adds, so the last value on the wire
                // wins.
                Retried = input.ReadUInt32();
                break;
              }
            }
          }
        }
    }

    /// <summary>
    /// Result that carries a single flag, Cancelled, written only when true.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyCancelEncodeVfsResult : global::Google.Protobuf.IMessage<global::Entity.Agent.V1.ProxyCancelEncodeVfsResult>, global::Google.Protobuf.IBufferMessage {
        private static readonly pb::MessageParser<ProxyCancelEncodeVfsResult> _parser = new pb::MessageParser<ProxyCancelEncodeVfsResult>(() => new ProxyCancelEncodeVfsResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.MessageParser<global::Entity.Agent.V1.ProxyCancelEncodeVfsResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
          get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[175]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        global::Google.Protobuf.Reflection.MessageDescriptor global::Google.Protobuf.IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyCancelEncodeVfsResult() {
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyCancelEncodeVfsResult(ProxyCancelEncodeVfsResult other) : this() {
          cancelled_ = other.cancelled_;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyCancelEncodeVfsResult Clone() {
          return new ProxyCancelEncodeVfsResult(this);
        }

        /// <summary>Field number for the "cancelled" field.</summary>
        public const int CancelledFieldNumber = 1;
        /// <summary>
        /// False is the default and is never serialized, so the wire cannot tell "not cancelled"
        /// apart from "field absent".
        /// </summary>
        private bool cancelled_;
        /// <summary>True when a cancel was issued.</summary>
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Cancelled {
          get { return cancelled_; }
          set {
            cancelled_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as ProxyCancelEncodeVfsResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProxyCancelEncodeVfsResult other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Cancelled != other.Cancelled) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // False adds nothing, so false and absent hash the same, matching Equals.
          if (Cancelled != false) hash ^= Cancelled.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return global::Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // (1 << 3) | 0 = 8 again: field 1 as a varint, with true encoded as the single byte 1.
          if (Cancelled != false) {
            output.WriteRawTag(8);
            output.WriteBool(Cancelled);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Cancelled != false) {
            // Fixed 2 bytes: one tag byte plus one byte for true, so no size helper is needed.
            size += 1 + 1;
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(global::Entity.Agent.V1.ProxyCancelEncodeVfsResult other) {
          if (other == null) {
            return;
          }
          // Merging only sets the flag to true; a false in other never clears a true here.
          if (other.Cancelled != false) {
            Cancelled = other.Cancelled;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCode, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // Assigned directly, so the last tag 8 in the stream decides the value.
                Cancelled = input.ReadBool();
                break;
              }
            }
          }
        }
    }
}

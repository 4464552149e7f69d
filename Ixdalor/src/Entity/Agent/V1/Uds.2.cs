/*
 * Defines three protobuf messages: a pair of on/off toggles whose presence is tracked explicitly,
 * a container holding optional download and upload limits, and the limit itself with two flags and
 * two double values. Each class serializes through the Google.Protobuf buffer path. WriteTo and
 * MergeFrom(CodedInputStream) hand off to InternalWriteTo and InternalMergeFrom, which walk the
 * fields by wire tag, and CalculateSize must agree byte for byte with what InternalWriteTo emits.
 * TransferBandwidthLimits owns its two BandwidthLimit children, cloning them when copied and
 * merging into them when read. Tags that match no field are kept in an unknown-field set and
 * written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Entity.Agent.V1 {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class AutoSelectToggles : pb::IMessage<AutoSelectToggles>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty AutoSelectToggles; parsing creates one this way
    /// and then merges the input bytes into it.
    /// </summary>
    private static readonly pb::MessageParser<AutoSelectToggles> _parser = new pb::MessageParser<AutoSelectToggles>(() => new AutoSelectToggles());
    /// <summary>
    /// Holds fields read from the wire that match no case in InternalMergeFrom; null until the
    /// first such field arrives, and every use below checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the two optional fields: bit 1 marks External as set and bit 2 marks
    /// Local. While a bit is clear, that field reads as its default and is neither written nor
    /// hashed.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<AutoSelectToggles> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 34 into the message list of the UdsReflection file descriptor; it must stay in step
      // with that list's order, or reflection and JSON formatting would describe the wrong
      // message.
      get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[34]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AutoSelectToggles() {
      // Partial hook with no body in this class; if no other part of the class defines it, the C#
      // compiler drops the call.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AutoSelectToggles(AutoSelectToggles other) : this() {
      // The presence bits are copied along with the values, so the copy reports the same
      // HasExternal and HasLocal and serializes to the same bytes as the source.
      _hasBits0 = other._hasBits0;
      external_ = other.external_;
      local_ = other.local_;
      // Unknown fields are cloned rather than shared, so later merges into the copy leave the
      // source unchanged.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public AutoSelectToggles Clone() {
      // Both fields are plain bools, so the copy constructor already makes this a full deep copy.
      return new AutoSelectToggles(this);
    }

    /// <summary>Field number for the "external" field.</summary>
    public const int ExternalFieldNumber = 1;
    private readonly static bool ExternalDefaultValue = false;

    private bool external_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool External {
      // While bit 1 is clear the getter returns false whatever external_ holds, which is why
      // ClearExternal can leave the stored value in place.
      get { if ((_hasBits0 & 1) != 0) { return external_; } else { return ExternalDefaultValue; } }
      set {
        // Setting the field marks it present even when the value is false, so an explicit false
        // will then be written to the wire.
        _hasBits0 |= 1;
        external_ = value;
      }
    }
    /// <summary>Gets whether the "external" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasExternal {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "external" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearExternal() {
      // Only the presence bit is cleared; external_ keeps its old value, hidden by the getter
      // until the next set overwrites it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "local" field.</summary>
    public const int LocalFieldNumber = 2;
    private readonly static bool LocalDefaultValue = false;

    private bool local_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Local {
      // Same scheme as External but using bit 2; the two bits are independent, so either field can
      // be set or cleared alone.
      get { if ((_hasBits0 & 2) != 0) { return local_; } else { return LocalDefaultValue; } }
      set {
        _hasBits0 |= 2;
        local_ = value;
      }
    }
    /// <summary>Gets whether the "local" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLocal {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "local" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLocal() {
      _hasBits0 &= ~2;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as AutoSelectToggles);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(AutoSelectToggles other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparison goes through the getters, so an unset field and one set to false compare equal
      // even though only the second is serialized.
      if (External != other.External) return false;
      if (Local != other.Local) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field. Bool hashes are 1 for true and 0 for false, so
      // with only External set to true the result is 1 ^ 1 = 0, and a field set to false leaves
      // the hash unchanged, in line with Equals treating it like an unset field.
      int hash = 1;
      if (HasExternal) hash ^= External.GetHashCode();
      if (HasLocal) hash ^= Local.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasExternal) {
        // Tag 8 is field 1 with the varint wire type (1 << 3 | 0), and tag 16 below is field 2 in
        // the same way. Fields go out in field-number order, with unknown fields last.
        output.WriteRawTag(8);
        output.WriteBool(External);
      }
      if (HasLocal) {
        output.WriteRawTag(16);
        output.WriteBool(Local);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasExternal) {
        // One tag byte plus one varint byte for the bool. This must match what InternalWriteTo
        // writes, because callers use the size to allocate buffers and to write the length prefix
        // when this message is nested.
        size += 1 + 1;
      }
      if (HasLocal) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(AutoSelectToggles other) {
      if (other == null) {
        return;
      }
      // Only fields that are present in other are copied. Merging a message with nothing set
      // leaves this one unchanged, while a present false from other overwrites a true here and
      // sets the bit.
      if (other.HasExternal) {
        External = other.External;
      }
      if (other.HasLocal) {
        Local = other.Local;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // message when this one is nested, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; returning here lets a caller that is parsing this
        // message as a group finish it.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not matched below, including a known field number arriving with an
            // unexpected wire type, is kept as an unknown field and re-emitted on write.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // If the tag appears more than once, each read overwrites the earlier value, so the
            // last occurrence wins.
            External = input.ReadBool();
            break;
          }
          case 16: {
            Local = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class TransferBandwidthLimits : pb::IMessage<TransferBandwidthLimits>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<TransferBandwidthLimits> _parser = new pb::MessageParser<TransferBandwidthLimits>(() => new TransferBandwidthLimits());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TransferBandwidthLimits> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 35 in the same descriptor list, directly after AutoSelectToggles at 34.
      get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[35]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TransferBandwidthLimits() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TransferBandwidthLimits(TransferBandwidthLimits other) : this() {
      // Each child is deep-copied with Clone, so changing a limit in the copy does not affect the
      // source; a missing child stays null.
      downloadLimit_ = other.downloadLimit_ != null ? other.downloadLimit_.Clone() : null;
      uploadLimit_ = other.uploadLimit_ != null ? other.uploadLimit_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TransferBandwidthLimits Clone() {
      return new TransferBandwidthLimits(this);
    }

    /// <summary>Field number for the "download_limit" field.</summary>
    public const int DownloadLimitFieldNumber = 1;
    /// <summary>
    /// Presence of a sub-message is tracked by null rather than by a bit: null means no download
    /// limit was set, and such a field is skipped when writing, hashing and merging.
    /// </summary>
    private global::Entity.Agent.V1.BandwidthLimit downloadLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.BandwidthLimit DownloadLimit {
      // The getter returns the stored reference, which may be null, and the setter keeps the
      // caller's instance without copying it, so the caller and this message then share one
      // object.
      get { return downloadLimit_; }
      set {
        downloadLimit_ = value;
      }
    }

    /// <summary>Field number for the "upload_limit" field.</summary>
    public const int UploadLimitFieldNumber = 2;
    private global::Entity.Agent.V1.BandwidthLimit uploadLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.BandwidthLimit UploadLimit {
      get { return uploadLimit_; }
      set {
        uploadLimit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TransferBandwidthLimits);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TransferBandwidthLimits other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a non-null as unequal;
      // otherwise it uses BandwidthLimit.Equals to compare the children field by field.
      if (!object.Equals(DownloadLimit, other.DownloadLimit)) return false;
      if (!object.Equals(UploadLimit, other.UploadLimit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The null checks keep an absent child from being hashed, matching Equals, which treats two
      // absent children as equal.
      if (downloadLimit_ != null) hash ^= DownloadLimit.GetHashCode();
      if (uploadLimit_ != null) hash ^= UploadLimit.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (downloadLimit_ != null) {
        // Tag 10 is field 1 with the length-delimited wire type (1 << 3 | 2), and 18 is field 2.
        // WriteMessage writes the child's byte length and then its fields.
        output.WriteRawTag(10);
        output.WriteMessage(DownloadLimit);
      }
      if (uploadLimit_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(UploadLimit);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (downloadLimit_ != null) {
        // One tag byte plus the child's size including its length prefix. An empty BandwidthLimit
        // gives 1 + 1 = 2 bytes: the tag and a zero length.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DownloadLimit);
      }
      if (uploadLimit_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadLimit);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TransferBandwidthLimits other) {
      if (other == null) {
        return;
      }
      if (other.downloadLimit_ != null) {
        // A missing child is created empty before the merge, so the result layers other's set
        // values over any existing ones instead of replacing the whole limit object.
        if (downloadLimit_ == null) {
          DownloadLimit = new global::Entity.Agent.V1.BandwidthLimit();
        }
        // The child is merged field by field, so defaults in other's limit do not overwrite values
        // already set here.
        DownloadLimit.MergeFrom(other.DownloadLimit);
      }
      if (other.uploadLimit_ != null) {
        if (uploadLimit_ == null) {
          UploadLimit = new global::Entity.Agent.V1.BandwidthLimit();
        }
        UploadLimit.MergeFrom(other.UploadLimit);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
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
          case 10: {
            // A child that appears more than once in the input is merged into the same instance
            // rather than replaced, following the protobuf rule for embedded messages.
            if (downloadLimit_ == null) {
              DownloadLimit = new global::Entity.Agent.V1.BandwidthLimit();
            }
            // ReadMessage reads the length prefix and stops parsing the child after that many
            // bytes, then returns control to this loop.
            input.ReadMessage(DownloadLimit);
            break;
          }
          case 18: {
            if (uploadLimit_ == null) {
              UploadLimit = new global::Entity.Agent.V1.BandwidthLimit();
            }
            input.ReadMessage(UploadLimit);
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class BandwidthLimit : pb::IMessage<BandwidthLimit>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<BandwidthLimit> _parser = new pb::MessageParser<BandwidthLimit>(() => new BandwidthLimit());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<BandwidthLimit> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 36 in the same descriptor list, after TransferBandwidthLimits at 35.
      get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[36]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BandwidthLimit() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BandwidthLimit(BandwidthLimit other) : this() {
      // All four fields are value types, so plain assignment gives a full copy; only the unknown
      // fields need cloning.
      enabled_ = other.enabled_;
      useFixedLimit_ = other.useFixedLimit_;
      percentageLimit_ = other.percentageLimit_;
      fixedMegabitLimit_ = other.fixedMegabitLimit_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public BandwidthLimit Clone() {
      return new BandwidthLimit(this);
    }

    /// <summary>Field number for the "enabled" field.</summary>
    public const int EnabledFieldNumber = 1;
    /// <summary>
    /// The four fields of this message have no presence bits: false and 0 count as unset. Such
    /// values are never written, so on the wire they cannot be told apart from a missing field.
    /// </summary>
    private bool enabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Enabled {
      get { return enabled_; }
      set {
        enabled_ = value;
      }
    }

    /// <summary>Field number for the "use_fixed_limit" field.</summary>
    public const int UseFixedLimitFieldNumber = 2;
    private bool useFixedLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool UseFixedLimit {
      get { return useFixedLimit_; }
      set {
        useFixedLimit_ = value;
      }
    }

    /// <summary>Field number for the "percentage_limit" field.</summary>
    public const int PercentageLimitFieldNumber = 3;
    /// <summary>
    /// Stored as a raw double with no range check in this class; any value, including negative or
    /// NaN, is accepted as it is.
    /// </summary>
    private double percentageLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double PercentageLimit {
      get { return percentageLimit_; }
      set {
        percentageLimit_ = value;
      }
    }

    /// <summary>Field number for the "fixed_megabit_limit" field.</summary>
    public const int FixedMegabitLimitFieldNumber = 4;
    private double fixedMegabitLimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double FixedMegabitLimit {
      get { return fixedMegabitLimit_; }
      set {
        fixedMegabitLimit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as BandwidthLimit);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(BandwidthLimit other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Enabled != other.Enabled) return false;
      if (UseFixedLimit != other.UseFixedLimit) return false;
      // Doubles are compared by bit pattern, so a NaN equals a NaN with the same bits, unlike ==,
      // and 0.0 and -0.0 compare unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PercentageLimit, other.PercentageLimit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FixedMegabitLimit, other.FixedMegabitLimit)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default values contribute, matching the fields InternalWriteTo writes; for
      // example, Enabled true alone gives 1 ^ 1 = 0.
      if (Enabled) hash ^= Enabled.GetHashCode();
      if (UseFixedLimit) hash ^= UseFixedLimit.GetHashCode();
      if (PercentageLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PercentageLimit);
      if (FixedMegabitLimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FixedMegabitLimit);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Default values are skipped, so an all-default limit writes nothing except its unknown
      // fields.
      if (Enabled != false) {
        output.WriteRawTag(8);
        output.WriteBool(Enabled);
      }
      if (UseFixedLimit != false) {
        output.WriteRawTag(16);
        output.WriteBool(UseFixedLimit);
      }
      if (PercentageLimit != 0D) {
        // Tag 25 is field 3 with the 64-bit wire type (3 << 3 | 1), and 33 is field 4. Each double
        // takes eight little-endian bytes.
        output.WriteRawTag(25);
        output.WriteDouble(PercentageLimit);
      }
      if (FixedMegabitLimit != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(FixedMegabitLimit);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Enabled != false) {
        size += 1 + 1;
      }
      if (UseFixedLimit != false) {
        size += 1 + 1;
      }
      if (PercentageLimit != 0D) {
        // One tag byte plus eight for the double. A limit with both flags true and both doubles
        // non-zero comes to 2 + 2 + 9 + 9 = 22 bytes.
        size += 1 + 8;
      }
      if (FixedMegabitLimit != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(BandwidthLimit other) {
      if (other == null) {
        return;
      }
      // Because default values are skipped, merging cannot turn a true into false or a non-zero
      // value into 0; to reset a field, assign the property directly.
      if (other.Enabled != false) {
        Enabled = other.Enabled;
      }
      if (other.UseFixedLimit != false) {
        UseFixedLimit = other.UseFixedLimit;
      }
      if (other.PercentageLimit != 0D) {
        PercentageLimit = other.PercentageLimit;
      }
      if (other.FixedMegabitLimit != 0D) {
        FixedMegabitLimit = other.FixedMegabitLimit;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Same loop as the other messages: it runs until ReadTag returns 0 and stops early on an
      // end-group tag.
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unmatched tags are kept so that fields this class does not know survive a read and
            // write round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Enabled = input.ReadBool();
            break;
          }
          case 16: {
            UseFixedLimit = input.ReadBool();
            break;
          }
          case 25: {
            // ReadDouble takes the eight raw bytes as they are, so any bit pattern, NaN included,
            // is stored without checks.
            PercentageLimit = input.ReadDouble();
            break;
          }
          case 33: {
            FixedMegabitLimit = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

/*
 * Holds one folder's state as a protocol buffers message: identifying strings, a preset and a
 * downscale choice, per-state file counters, progress figures, a creation time and an optional
 * nested layout result. Values enter in three ways: through the property setters, through
 * MergeFrom from another instance, or through the parser. The parser reads wire tags in
 * InternalMergeFrom and routes each one to its setter. Output runs the other way: CalculateSize
 * and InternalWriteTo walk the fields in the same order and skip the same default values, so the
 * size reported matches the bytes written. Only encoding_fps tracks presence, through one bit in
 * _hasBits0, so an explicit zero there survives a round trip, while a zero in any other scalar
 * field is never written.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Entity.Agent.V1 {

  #region Messages
  /// <summary>
  /// Sealed message type that implements the protobuf message, equality, deep clone and buffer
  /// interfaces; the debugger display shows the JSON diagnostic text from ToString.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ProxiedVfsFolder : pb::IMessage<ProxiedVfsFolder>
      , pb::IMessage
      , global::System.IEquatable<ProxiedVfsFolder>
      , pb::IDeepCloneable<ProxiedVfsFolder>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser. Its factory makes an empty instance that parsing then fills through
    /// InternalMergeFrom, so each parse yields a fresh object instead of reusing one.
    /// </summary>
    private static readonly pb::MessageParser<ProxiedVfsFolder> _parser = new pb::MessageParser<ProxiedVfsFolder>(() => new ProxiedVfsFolder());
    /// <summary>
    /// Holds fields read with tags this type does not recognise. It stays null until such a field
    /// arrives, is cloned and merged along with the known fields, and is written back after them so
    /// those bytes are not dropped on a round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for optional fields. Only the bit with value 1 is used, and it records that
    /// EncodingFps was assigned, even when it was assigned zero.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ProxiedVfsFolder> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by its position among the message types of UdsReflection's file
      // descriptor, so this index has to stay aligned with the order of messages there.
      get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[171]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxiedVfsFolder() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxiedVfsFolder(ProxiedVfsFolder other) : this() {
      // Copying the presence bits keeps HasEncodingFps true on the copy whenever it was true on
      // the source.
      _hasBits0 = other._hasBits0;
      // Strings are immutable, so sharing the references is enough for an independent copy.
      agentId_ = other.agentId_;
      sri_ = other.sri_;
      sourcePath_ = other.sourcePath_;
      preset_ = other.preset_;
      downscale_ = other.downscale_;
      totalFiles_ = other.totalFiles_;
      ready_ = other.ready_;
      encoding_ = other.encoding_;
      queued_ = other.queued_;
      failed_ = other.failed_;
      overallPercent_ = other.overallPercent_;
      encodingFps_ = other.encodingFps_;
      createdAtUnix_ = other.createdAtUnix_;
      unreached_ = other.unreached_;
      cancelled_ = other.cancelled_;
      waiting_ = other.waiting_;
      // The nested layout is the one mutable reference field, so it is cloned; sharing it would
      // let edits on the copy change the source. Null stays null.
      jobLayout_ = other.jobLayout_ != null ? other.jobLayout_.Clone() : null;
      // Unknown fields are cloned too, so a later merge into the copy cannot alter the original's
      // set.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxiedVfsFolder Clone() {
      // Returns a deep copy made through the copy constructor above.
      return new ProxiedVfsFolder(this);
    }

    /// <summary>Field number for the "agent_id" field.</summary>
    public const int AgentIdFieldNumber = 1;
    /// <summary>
    /// Defaults to the empty string rather than null, so the Length checks in hashing, sizing,
    /// writing and merging never meet null.
    /// </summary>
    private string agentId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string AgentId {
      get { return agentId_; }
      set {
        // Null is rejected with an ArgumentNullException. To clear the field, assign an empty
        // string, which counts as unset and is not written.
        agentId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sri" field.</summary>
    public const int SriFieldNumber = 2;
    private string sri_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Sri {
      get { return sri_; }
      set {
        sri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "source_path" field.</summary>
    public const int SourcePathFieldNumber = 3;
    private string sourcePath_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string SourcePath {
      get { return sourcePath_; }
      set {
        sourcePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "preset" field.</summary>
    public const int PresetFieldNumber = 5;
    /// <summary>
    /// Enum fields start at numeric zero, the default that serialization skips and that MergeFrom
    /// does not copy from another instance.
    /// </summary>
    private global::Entity.Agent.V1.ProxyVfsPreset preset_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ProxyVfsPreset Preset {
      get { return preset_; }
      set {
        preset_ = value;
      }
    }

    /// <summary>Field number for the "downscale" field.</summary>
    public const int DownscaleFieldNumber = 6;
    private global::Entity.Agent.V1.ProxyVfsDownscale downscale_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ProxyVfsDownscale Downscale {
      get { return downscale_; }
      set {
        downscale_ = value;
      }
    }

    /// <summary>Field number for the "total_files" field.</summary>
    public const int TotalFilesFieldNumber = 8;
    /// <summary>
    /// Plain scalar without presence: zero means unset, is not written, and MergeFrom never copies
    /// a zero over a nonzero value. The same holds for the other uint counters below.
    /// </summary>
    private uint totalFiles_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TotalFiles {
      get { return totalFiles_; }
      set {
        totalFiles_ = value;
      }
    }

    /// <summary>Field number for the "ready" field.</summary>
    public const int ReadyFieldNumber = 9;
    private uint ready_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Ready {
      get { return ready_; }
      set {
        ready_ = value;
      }
    }

    /// <summary>Field number for the "encoding" field.</summary>
    public const int EncodingFieldNumber = 10;
    private uint encoding_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Encoding {
      get { return encoding_; }
      set {
        encoding_ = value;
      }
    }

    /// <summary>Field number for the "queued" field.</summary>
    public const int QueuedFieldNumber = 11;
    private uint queued_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Queued {
      get { return queued_; }
      set {
        queued_ = value;
      }
    }

    /// <summary>Field number for the "failed" field.</summary>
    public const int FailedFieldNumber = 12;
    private uint failed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Failed {
      get { return failed_; }
      set {
        failed_ = value;
      }
    }

    /// <summary>Field number for the "overall_percent" field.</summary>
    public const int OverallPercentFieldNumber = 13;
    /// <summary>
    /// Not tracked for presence, so 0F cannot be told apart from unset once on the wire.
    /// </summary>
    private float overallPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float OverallPercent {
      get { return overallPercent_; }
      set {
        overallPercent_ = value;
      }
    }

    /// <summary>Field number for the "encoding_fps" field.</summary>
    public const int EncodingFpsFieldNumber = 14;
    private readonly static float EncodingFpsDefaultValue = 0F;

    private float encodingFps_;
    /// <summary>
    /// 0 = no data yet / unknown.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float EncodingFps {
      // When the presence bit is clear, the getter returns the default instead of whatever
      // encodingFps_ holds. After ClearEncodingFps a stale value can remain in the field, but it
      // stays hidden.
      get { if ((_hasBits0 & 1) != 0) { return encodingFps_; } else { return EncodingFpsDefaultValue; } }
      set {
        // Any assignment sets the bit, so assigning 0F still marks the field present, and it is
        // then written as a five-byte field.
        _hasBits0 |= 1;
        encodingFps_ = value;
      }
    }
    /// <summary>Gets whether the "encoding_fps" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEncodingFps {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "encoding_fps" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEncodingFps() {
      // Clears only the bit; the stored float is left in place and masked by the getter.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "created_at_unix" field.</summary>
    public const int CreatedAtUnixFieldNumber = 15;
    /// <summary>
    /// Written as a signed 64-bit varint: a negative value takes ten bytes on the wire, while a
    /// small positive value takes one or two.
    /// </summary>
    private long createdAtUnix_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long CreatedAtUnix {
      get { return createdAtUnix_; }
      set {
        createdAtUnix_ = value;
      }
    }

    /// <summary>Field number for the "unreached" field.</summary>
    public const int UnreachedFieldNumber = 16;
    private uint unreached_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Unreached {
      get { return unreached_; }
      set {
        unreached_ = value;
      }
    }

    /// <summary>Field number for the "cancelled" field.</summary>
    public const int CancelledFieldNumber = 17;
    private uint cancelled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Cancelled {
      get { return cancelled_; }
      set {
        cancelled_ = value;
      }
    }

    /// <summary>Field number for the "waiting" field.</summary>
    public const int WaitingFieldNumber = 18;
    private uint waiting_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Waiting {
      get { return waiting_; }
      set {
        waiting_ = value;
      }
    }

    /// <summary>Field number for the "job_layout" field.</summary>
    public const int JobLayoutFieldNumber = 19;
    /// <summary>
    /// Null means absent. Unlike the string setters, this setter accepts null, which removes the
    /// nested message from output and from hashing.
    /// </summary>
    private global::Entity.Agent.V1.ProxyLayoutVfsResult jobLayout_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ProxyLayoutVfsResult JobLayout {
      get { return jobLayout_; }
      set {
        jobLayout_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, and the typed overload then returns false.
      return Equals(other as ProxiedVfsFolder);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ProxiedVfsFolder other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their getters, so an unset EncodingFps compares as its default
      // of 0F.
      if (AgentId != other.AgentId) return false;
      if (Sri != other.Sri) return false;
      if (SourcePath != other.SourcePath) return false;
      if (Preset != other.Preset) return false;
      if (Downscale != other.Downscale) return false;
      if (TotalFiles != other.TotalFiles) return false;
      if (Ready != other.Ready) return false;
      if (Encoding != other.Encoding) return false;
      if (Queued != other.Queued) return false;
      if (Failed != other.Failed) return false;
      // Floats are compared by bit pattern. A NaN equals an identical NaN, and 0F and -0F are
      // unequal, which differs from the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(OverallPercent, other.OverallPercent)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(EncodingFps, other.EncodingFps)) return false;
      if (CreatedAtUnix != other.CreatedAtUnix) return false;
      if (Unreached != other.Unreached) return false;
      if (Cancelled != other.Cancelled) return false;
      if (Waiting != other.Waiting) return false;
      // object.Equals treats two nulls as equal and otherwise calls the nested message's Equals.
      if (!object.Equals(JobLayout, other.JobLayout)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // The hash is an XOR of only those fields that differ from their defaults, mirroring which
      // fields get written. With every field at its default and no unknown fields, the result
      // stays 1.
      int hash = 1;
      if (AgentId.Length != 0) hash ^= AgentId.GetHashCode();
      if (Sri.Length != 0) hash ^= Sri.GetHashCode();
      if (SourcePath.Length != 0) hash ^= SourcePath.GetHashCode();
      if (Preset != 0) hash ^= Preset.GetHashCode();
      if (Downscale != 0) hash ^= Downscale.GetHashCode();
      if (TotalFiles != 0) hash ^= TotalFiles.GetHashCode();
      if (Ready != 0) hash ^= Ready.GetHashCode();
      if (Encoding != 0) hash ^= Encoding.GetHashCode();
      if (Queued != 0) hash ^= Queued.GetHashCode();
      if (Failed != 0) hash ^= Failed.GetHashCode();
      if (OverallPercent != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(OverallPercent);
      // Presence decides here, not the value, so a set zero adds to the hash while an unset field
      // does not.
      if (HasEncodingFps) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(EncodingFps);
      if (CreatedAtUnix != 0L) hash ^= CreatedAtUnix.GetHashCode();
      if (Unreached != 0) hash ^= Unreached.GetHashCode();
      if (Cancelled != 0) hash ^= Cancelled.GetHashCode();
      if (Waiting != 0) hash ^= Waiting.GetHashCode();
      if (jobLayout_ != null) hash ^= JobLayout.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and the debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to the buffer write path, which ends in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each field is guarded by the same default check as in CalculateSize, and fields go out in
      // field-number order. Any change here has to be made there too, or the precomputed length
      // will not match the bytes.
      if (AgentId.Length != 0) {
        // A tag byte is the field number shifted left three bits plus the wire type: field 1 with
        // length-delimited type 2 gives 1*8+2 = 10.
        output.WriteRawTag(10);
        output.WriteString(AgentId);
      }
      if (Sri.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Sri);
      }
      if (SourcePath.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SourcePath);
      }
      if (Preset != 0) {
        // Field 5 with varint wire type 0 gives 5*8 = 40, and the enum is written as its int
        // value.
        output.WriteRawTag(40);
        output.WriteEnum((int) Preset);
      }
      if (Downscale != 0) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Downscale);
      }
      if (TotalFiles != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(TotalFiles);
      }
      if (Ready != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(Ready);
      }
      if (Encoding != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Encoding);
      }
      if (Queued != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(Queued);
      }
      if (Failed != 0) {
        output.WriteRawTag(96);
        output.WriteUInt32(Failed);
      }
      if (OverallPercent != 0F) {
        // Field 13 with fixed 32-bit wire type 5 gives 13*8+5 = 109, followed by exactly four
        // bytes. Because -0F compares equal to 0F, negative zero is not written and reads back as
        // 0F.
        output.WriteRawTag(109);
        output.WriteFloat(OverallPercent);
      }
      if (HasEncodingFps) {
        // Written whenever the field is present, even with a value of 0F; field 14 gives 14*8+5 =
        // 117.
        output.WriteRawTag(117);
        output.WriteFloat(EncodingFps);
      }
      if (CreatedAtUnix != 0L) {
        output.WriteRawTag(120);
        output.WriteInt64(CreatedAtUnix);
      }
      if (Unreached != 0) {
        // Field 16 gives tag 16*8 = 128, which no longer fits in seven bits, so the varint takes
        // two bytes, 0x80 then 0x01.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(Unreached);
      }
      if (Cancelled != 0) {
        output.WriteRawTag(136, 1);
        output.WriteUInt32(Cancelled);
      }
      if (Waiting != 0) {
        output.WriteRawTag(144, 1);
        output.WriteUInt32(Waiting);
      }
      if (jobLayout_ != null) {
        // Field 19, length-delimited, gives 19*8+2 = 154, encoded as the bytes 154 and 1.
        // WriteMessage puts the nested length before the nested contents.
        output.WriteRawTag(154, 1);
        output.WriteMessage(JobLayout);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all known fields, whatever their numbers.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The result has to equal the number of bytes InternalWriteTo produces for the same state.
      int size = 0;
      if (AgentId.Length != 0) {
        // The 1 is the single tag byte that fields 1 to 15 need; ComputeStringSize adds the length
        // prefix and the UTF-8 byte count.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AgentId);
      }
      if (Sri.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sri);
      }
      if (SourcePath.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SourcePath);
      }
      if (Preset != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Preset);
      }
      if (Downscale != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Downscale);
      }
      if (TotalFiles != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TotalFiles);
      }
      if (Ready != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Ready);
      }
      if (Encoding != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Encoding);
      }
      if (Queued != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Queued);
      }
      if (Failed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Failed);
      }
      if (OverallPercent != 0F) {
        // One tag byte plus four fixed bytes, whatever the value.
        size += 1 + 4;
      }
      if (HasEncodingFps) {
        size += 1 + 4;
      }
      if (CreatedAtUnix != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreatedAtUnix);
      }
      if (Unreached != 0) {
        // Two tag bytes, because tags of 128 and above need two varint bytes.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Unreached);
      }
      if (Cancelled != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Cancelled);
      }
      if (Waiting != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Waiting);
      }
      if (jobLayout_ != null) {
        // ComputeMessageSize includes the nested message's length prefix; the 2 is its two-byte
        // tag.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(JobLayout);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ProxiedVfsFolder other) {
      // A null source does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so an empty string or a zero in other never clears a
      // value already set here. For example, with this.Ready = 5 and other.Ready = 0, Ready stays
      // 5.
      if (other.AgentId.Length != 0) {
        AgentId = other.AgentId;
      }
      if (other.Sri.Length != 0) {
        Sri = other.Sri;
      }
      if (other.SourcePath.Length != 0) {
        SourcePath = other.SourcePath;
      }
      if (other.Preset != 0) {
        Preset = other.Preset;
      }
      if (other.Downscale != 0) {
        Downscale = other.Downscale;
      }
      if (other.TotalFiles != 0) {
        TotalFiles = other.TotalFiles;
      }
      if (other.Ready != 0) {
        Ready = other.Ready;
      }
      if (other.Encoding != 0) {
        Encoding = other.Encoding;
      }
      if (other.Queued != 0) {
        Queued = other.Queued;
      }
      if (other.Failed != 0) {
        Failed = other.Failed;
      }
      if (other.OverallPercent != 0F) {
        OverallPercent = other.OverallPercent;
      }
      // Presence decides here, not the value, so an explicit 0F in other does overwrite and marks
      // this field as present.
      if (other.HasEncodingFps) {
        EncodingFps = other.EncodingFps;
      }
      if (other.CreatedAtUnix != 0L) {
        CreatedAtUnix = other.CreatedAtUnix;
      }
      if (other.Unreached != 0) {
        Unreached = other.Unreached;
      }
      if (other.Cancelled != 0) {
        Cancelled = other.Cancelled;
      }
      if (other.Waiting != 0) {
        Waiting = other.Waiting;
      }
      if (other.jobLayout_ != null) {
        // The nested message is merged field by field into an existing one instead of being
        // replaced; a new empty instance is created only when none exists yet.
        if (jobLayout_ == null) {
          JobLayout = new global::Entity.Agent.V1.ProxyLayoutVfsResult();
        }
        JobLayout.MergeFrom(other.JobLayout);
      }
      // Unknown fields from both sides are combined, and the result can stay null when neither
      // side has any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the buffer read path, which ends in InternalMergeFrom. Existing values are
      // kept unless the input overrides them.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A zero tag marks the end of input, or the end of the current length-limited nested
      // message, and ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 ends a group, and returning here lets an enclosing group reader consume that
      // end tag.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not matched below is kept as an unknown field instead of being rejected.
            // This includes a known field number that arrives with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If a scalar field occurs more than once, each occurrence overwrites the last, so the
            // final value in the input wins.
            AgentId = input.ReadString();
            break;
          }
          case 18: {
            Sri = input.ReadString();
            break;
          }
          case 26: {
            SourcePath = input.ReadString();
            break;
          }
          case 40: {
            // The int is cast without any check, so a number outside the enum's named values is
            // kept as it is and written back unchanged.
            Preset = (global::Entity.Agent.V1.ProxyVfsPreset) input.ReadEnum();
            break;
          }
          case 48: {
            Downscale = (global::Entity.Agent.V1.ProxyVfsDownscale) input.ReadEnum();
            break;
          }
          case 64: {
            TotalFiles = input.ReadUInt32();
            break;
          }
          case 72: {
            Ready = input.ReadUInt32();
            break;
          }
          case 80: {
            Encoding = input.ReadUInt32();
            break;
          }
          case 88: {
            Queued = input.ReadUInt32();
            break;
          }
          case 96: {
            Failed = input.ReadUInt32();
            break;
          }
          case 109: {
            OverallPercent = input.ReadFloat();
            break;
          }
          case 117: {
            // Going through the setter sets the presence bit, even when the value read is 0F.
            EncodingFps = input.ReadFloat();
            break;
          }
          case 120: {
            CreatedAtUnix = input.ReadInt64();
            break;
          }
          // The case value is the decoded tag, 128 for field 16, not the first byte of its
          // two-byte encoding.
          case 128: {
            Unreached = input.ReadUInt32();
            break;
          }
          case 136: {
            Cancelled = input.ReadUInt32();
            break;
          }
          case 144: {
            Waiting = input.ReadUInt32();
            break;
          }
          case 154: {
            // A repeated field 19 merges into the existing nested message rather than replacing
            // it, as protobuf does for embedded messages.
            if (jobLayout_ == null) {
              JobLayout = new global::Entity.Agent.V1.ProxyLayoutVfsResult();
            }
            input.ReadMessage(JobLayout);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

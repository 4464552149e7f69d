/*
 * Holds a status result as a protocol buffer message and converts it to and from the wire format.
 * Its contents are counters, flags, a preset enum, a text field, a list of ProxyVfsFile entries
 * and two nested messages. Bytes come in through Parser or MergeFrom(CodedInputStream), which
 * reach InternalMergeFrom and dispatch on each tag. Output goes through WriteTo to
 * InternalWriteTo, and CalculateSize predicts the byte count. Six optional scalars record presence
 * in bits of _hasBits0, the text field uses null for unset, and the other scalars count as absent
 * when zero or false.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Entity.Agent.V1 {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ProxyStatusVfsResult : pb::IMessage<ProxyStatusVfsResult>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory gives each parse a fresh, empty instance, so parsed values never mix with an
    /// earlier message.
    /// </summary>
    private static readonly pb::MessageParser<ProxyStatusVfsResult> _parser = new pb::MessageParser<ProxyStatusVfsResult>(() => new ProxyStatusVfsResult());
    /// <summary>
    /// Collects fields whose tags InternalMergeFrom does not recognise, so they survive a read and
    /// write round trip. It stays null until the first such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Each bit marks one optional field as set: 1 preset, 2 encoding_fps, 4 supported, 8
    /// proxies_available, 16 case_sensitive, 32 file_actions. A getter whose bit is clear returns
    /// the declared default whatever the backing field holds.
    /// </summary>
    private int _hasBits0;
    /// <summary>
    /// Never null. It is readonly, so only the copy constructor replaces it, with a clone of the
    /// other message's list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Entity.Agent.V1.ProxyVfsFile> files_ = new pbc::RepeatedField<global::Entity.Agent.V1.ProxyVfsFile>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ProxyStatusVfsResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 170 is this message's position in the file descriptor. Reordering the messages in
      // the schema changes it.
      get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[170]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxyStatusVfsResult() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxyStatusVfsResult(ProxyStatusVfsResult other) : this() {
      // Copying the presence bits together with the backing fields makes the copy report exactly
      // the same set and unset fields as the source.
      _hasBits0 = other._hasBits0;
      enabled_ = other.enabled_;
      preset_ = other.preset_;
      totalFiles_ = other.totalFiles_;
      ready_ = other.ready_;
      encoding_ = other.encoding_;
      queued_ = other.queued_;
      failed_ = other.failed_;
      overallPercent_ = other.overallPercent_;
      // The list is cloned rather than shared, so adding or removing entries in the copy leaves
      // the source's list unchanged.
      files_ = other.files_.Clone();
      jobRootSri_ = other.jobRootSri_;
      encodingFps_ = other.encodingFps_;
      supported_ = other.supported_;
      proxiesAvailable_ = other.proxiesAvailable_;
      unreached_ = other.unreached_;
      caseSensitive_ = other.caseSensitive_;
      fileActions_ = other.fileActions_;
      // A missing nested message stays null in the copy, and a present one is cloned, so later
      // edits to either message do not reach the other.
      jobLayout_ = other.jobLayout_ != null ? other.jobLayout_.Clone() : null;
      presentedHere_ = other.presentedHere_ != null ? other.presentedHere_.Clone() : null;
      // Unknown fields are carried into the copy as well, so re-serializing the copy emits them as
      // the source would.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ProxyStatusVfsResult Clone() {
      // Returns a new instance built by the copy constructor, so the same cloning rules apply to
      // every field.
      return new ProxyStatusVfsResult(this);
    }

    /// <summary>Field number for the "enabled" field.</summary>
    public const int EnabledFieldNumber = 1;
    /// <summary>
    /// Has no presence bit, so false is indistinguishable from never set. InternalWriteTo and
    /// MergeFrom therefore skip it when false.
    /// </summary>
    private bool enabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Enabled {
      get { return enabled_; }
      set {
        enabled_ = value;
      }
    }

    /// <summary>Field number for the "preset" field.</summary>
    public const int PresetFieldNumber = 3;
    /// <summary>
    /// Returned by Preset while bit 1 of _hasBits0 is clear, whether the field was never set or was
    /// cleared.
    /// </summary>
    private readonly static global::Entity.Agent.V1.ProxyVfsPreset PresetDefaultValue = global::Entity.Agent.V1.ProxyVfsPreset.Unspecified;

    private global::Entity.Agent.V1.ProxyVfsPreset preset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ProxyVfsPreset Preset {
      // Setting Preset to any value, even Unspecified, sets bit 1. After that HasPreset is true
      // and the field is written to the wire.
      get { if ((_hasBits0 & 1) != 0) { return preset_; } else { return PresetDefaultValue; } }
      set {
        _hasBits0 |= 1;
        preset_ = value;
      }
    }
    /// <summary>Gets whether the "preset" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPreset {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "preset" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPreset() {
      // Only the presence bit is cleared and preset_ keeps its old value. The getter hides that
      // value until the next set overwrites it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "total_files" field.</summary>
    public const int TotalFilesFieldNumber = 4;
    /// <summary>
    /// This counter and the other uint counters up to failed_ have no presence flag. A value of 0
    /// is treated as absent and never serialized.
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
    public const int ReadyFieldNumber = 5;
    private uint ready_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Ready {
      get { return ready_; }
      set {
        ready_ = value;
      }
    }

    /// <summary>Field number for the "encoding" field.</summary>
    public const int EncodingFieldNumber = 6;
    private uint encoding_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Encoding {
      get { return encoding_; }
      set {
        encoding_ = value;
      }
    }

    /// <summary>Field number for the "queued" field.</summary>
    public const int QueuedFieldNumber = 7;
    private uint queued_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Queued {
      get { return queued_; }
      set {
        queued_ = value;
      }
    }

    /// <summary>Field number for the "failed" field.</summary>
    public const int FailedFieldNumber = 8;
    private uint failed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Failed {
      get { return failed_; }
      set {
        failed_ = value;
      }
    }

    /// <summary>Field number for the "overall_percent" field.</summary>
    public const int OverallPercentFieldNumber = 9;
    /// <summary>
    /// Stored as a 4-byte float and written only when it compares unequal to 0F. A negative zero
    /// compares equal to 0F, so it is not written either.
    /// </summary>
    private float overallPercent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float OverallPercent {
      get { return overallPercent_; }
      set {
        overallPercent_ = value;
      }
    }

    /// <summary>Field number for the "files" field.</summary>
    public const int FilesFieldNumber = 11;
    /// <summary>
    /// Tag 90 is (11 &lt;&lt; 3) | 2: field number 11 with the length-delimited wire type, which
    /// each element of files is written with.
    /// </summary>
    private static readonly pb::FieldCodec<global::Entity.Agent.V1.ProxyVfsFile> _repeated_files_codec
        = pb::FieldCodec.ForMessage(90, global::Entity.Agent.V1.ProxyVfsFile.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Entity.Agent.V1.ProxyVfsFile> Files {
      // There is no setter. Callers add, remove or replace entries on the returned list, which the
      // message itself keeps.
      get { return files_; }
    }

    /// <summary>Field number for the "job_root_sri" field.</summary>
    public const int JobRootSriFieldNumber = 12;
    /// <summary>
    /// Returned by JobRootSri while jobRootSri_ is null. A string with presence uses null, not a
    /// bit in _hasBits0, to mean unset.
    /// </summary>
    private readonly static string JobRootSriDefaultValue = "";

    private string jobRootSri_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string JobRootSri {
      // Reading never yields null, so callers can tell unset from an explicitly set empty string
      // only through HasJobRootSri.
      get { return jobRootSri_ ?? JobRootSriDefaultValue; }
      set {
        // Passing null throws ArgumentNullException instead of clearing the field. To unset it,
        // call ClearJobRootSri.
        jobRootSri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "job_root_sri" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasJobRootSri {
      get { return jobRootSri_ != null; }
    }
    /// <summary>Clears the value of the "job_root_sri" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearJobRootSri() {
      jobRootSri_ = null;
    }

    /// <summary>Field number for the "encoding_fps" field.</summary>
    public const int EncodingFpsFieldNumber = 13;
    private readonly static float EncodingFpsDefaultValue = 0F;

    private float encodingFps_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public float EncodingFps {
      // Same scheme as Preset, using bit 2. EncodingFps reads 0 until it is set, and
      // HasEncodingFps separates an explicit 0 from unset.
      get { if ((_hasBits0 & 2) != 0) { return encodingFps_; } else { return EncodingFpsDefaultValue; } }
      set {
        _hasBits0 |= 2;
        encodingFps_ = value;
      }
    }
    /// <summary>Gets whether the "encoding_fps" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEncodingFps {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "encoding_fps" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEncodingFps() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "supported" field.</summary>
    public const int SupportedFieldNumber = 14;
    private readonly static bool SupportedDefaultValue = false;

    private bool supported_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Supported {
      // Bit 4 tracks presence. Setting Supported to false still marks it present, so
      // InternalWriteTo emits it with tag 112.
      get { if ((_hasBits0 & 4) != 0) { return supported_; } else { return SupportedDefaultValue; } }
      set {
        _hasBits0 |= 4;
        supported_ = value;
      }
    }
    /// <summary>Gets whether the "supported" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSupported {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "supported" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSupported() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "proxies_available" field.</summary>
    public const int ProxiesAvailableFieldNumber = 15;
    private readonly static bool ProxiesAvailableDefaultValue = false;

    private bool proxiesAvailable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool ProxiesAvailable {
      // Bit 8 tracks presence, so an explicit false is serialized and merged, unlike Enabled.
      get { if ((_hasBits0 & 8) != 0) { return proxiesAvailable_; } else { return ProxiesAvailableDefaultValue; } }
      set {
        _hasBits0 |= 8;
        proxiesAvailable_ = value;
      }
    }
    /// <summary>Gets whether the "proxies_available" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasProxiesAvailable {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "proxies_available" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearProxiesAvailable() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "unreached" field.</summary>
    public const int UnreachedFieldNumber = 16;
    /// <summary>
    /// Field 16 has no presence flag. Because its number exceeds 15, its tag needs two varint bytes
    /// when written.
    /// </summary>
    private uint unreached_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Unreached {
      get { return unreached_; }
      set {
        unreached_ = value;
      }
    }

    /// <summary>Field number for the "case_sensitive" field.</summary>
    public const int CaseSensitiveFieldNumber = 17;
    private readonly static bool CaseSensitiveDefaultValue = false;

    private bool caseSensitive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool CaseSensitive {
      // Bit 16 of _hasBits0 tracks presence. The mask value 16 and the field number 17 are
      // unrelated.
      get { if ((_hasBits0 & 16) != 0) { return caseSensitive_; } else { return CaseSensitiveDefaultValue; } }
      set {
        _hasBits0 |= 16;
        caseSensitive_ = value;
      }
    }
    /// <summary>Gets whether the "case_sensitive" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCaseSensitive {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "case_sensitive" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCaseSensitive() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "file_actions" field.</summary>
    public const int FileActionsFieldNumber = 18;
    private readonly static bool FileActionsDefaultValue = false;

    private bool fileActions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FileActions {
      // Bit 32 tracks presence, the highest bit of _hasBits0 used here.
      get { if ((_hasBits0 & 32) != 0) { return fileActions_; } else { return FileActionsDefaultValue; } }
      set {
        _hasBits0 |= 32;
        fileActions_ = value;
      }
    }
    /// <summary>Gets whether the "file_actions" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFileActions {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "file_actions" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFileActions() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "job_layout" field.</summary>
    public const int JobLayoutFieldNumber = 19;
    /// <summary>
    /// Null means the nested message is absent. The setter accepts null, which removes it from
    /// output, hashing and merging.
    /// </summary>
    private global::Entity.Agent.V1.ProxyLayoutVfsResult jobLayout_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ProxyLayoutVfsResult JobLayout {
      get { return jobLayout_; }
      set {
        jobLayout_ = value;
      }
    }

    /// <summary>Field number for the "presented_here" field.</summary>
    public const int PresentedHereFieldNumber = 20;
    /// <summary>
    /// Follows the same null-means-absent rule as jobLayout_. MergeFrom and InternalMergeFrom
    /// create an instance on demand.
    /// </summary>
    private global::Entity.Agent.V1.ProxyJobsPresentedHereVfs presentedHere_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ProxyJobsPresentedHereVfs PresentedHere {
      get { return presentedHere_; }
      set {
        presentedHere_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-ProxyStatusVfsResult argument becomes null through the as cast, so the typed
      // overload returns false for it.
      return Equals(other as ProxyStatusVfsResult);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ProxyStatusVfsResult other) {
      // A null argument is never equal, and the same reference is always equal without comparing
      // fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared through their properties, so an optional field that is unset compares
      // as its default value.
      if (Enabled != other.Enabled) return false;
      if (Preset != other.Preset) return false;
      if (TotalFiles != other.TotalFiles) return false;
      if (Ready != other.Ready) return false;
      if (Encoding != other.Encoding) return false;
      if (Queued != other.Queued) return false;
      if (Failed != other.Failed) return false;
      // Compares raw bit patterns, so NaN equals NaN while 0.0 and -0.0 are different.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(OverallPercent, other.OverallPercent)) return false;
      // Lists compare element by element in order. The same files in a different order make the
      // messages unequal.
      if(!files_.Equals(other.files_)) return false;
      if (JobRootSri != other.JobRootSri) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(EncodingFps, other.EncodingFps)) return false;
      if (Supported != other.Supported) return false;
      if (ProxiesAvailable != other.ProxiesAvailable) return false;
      if (Unreached != other.Unreached) return false;
      if (CaseSensitive != other.CaseSensitive) return false;
      if (FileActions != other.FileActions) return false;
      // object.Equals treats two null nested messages as equal and a null against a non-null one
      // as unequal before calling the message's Equals.
      if (!object.Equals(JobLayout, other.JobLayout)) return false;
      if (!object.Equals(PresentedHere, other.PresentedHere)) return false;
      // Unknown fields count toward equality. Two messages with the same known fields but
      // different unknown data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field that is present or non-zero, so a default-valued field
      // leaves the hash unchanged.
      int hash = 1;
      if (Enabled != false) hash ^= Enabled.GetHashCode();
      if (HasPreset) hash ^= Preset.GetHashCode();
      if (TotalFiles != 0) hash ^= TotalFiles.GetHashCode();
      if (Ready != 0) hash ^= Ready.GetHashCode();
      if (Encoding != 0) hash ^= Encoding.GetHashCode();
      if (Queued != 0) hash ^= Queued.GetHashCode();
      if (Failed != 0) hash ^= Failed.GetHashCode();
      // Hashes the float's bits to match the bitwise comparison used in Equals.
      if (OverallPercent != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(OverallPercent);
      // The list is always mixed in, even when empty, because the list object always exists.
      hash ^= files_.GetHashCode();
      if (HasJobRootSri) hash ^= JobRootSri.GetHashCode();
      if (HasEncodingFps) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(EncodingFps);
      if (HasSupported) hash ^= Supported.GetHashCode();
      if (HasProxiesAvailable) hash ^= ProxiesAvailable.GetHashCode();
      if (Unreached != 0) hash ^= Unreached.GetHashCode();
      if (HasCaseSensitive) hash ^= CaseSensitive.GetHashCode();
      if (HasFileActions) hash ^= FileActions.GetHashCode();
      if (jobLayout_ != null) hash ^= JobLayout.GetHashCode();
      if (presentedHere_ != null) hash ^= PresentedHere.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON-style diagnostic text of the message for logging and the debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the buffer-based writer, which ends up in InternalWriteTo.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type. For Enabled that is (1 << 3) | 0 = 8, a
      // varint.
      if (Enabled != false) {
        output.WriteRawTag(8);
        output.WriteBool(Enabled);
      }
      if (HasPreset) {
        // Field 3 as a varint: (3 << 3) | 0 = 24. The enum is written as its int value.
        output.WriteRawTag(24);
        output.WriteEnum((int) Preset);
      }
      if (TotalFiles != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(TotalFiles);
      }
      if (Ready != 0) {
        output.WriteRawTag(40);
        output.WriteUInt32(Ready);
      }
      if (Encoding != 0) {
        output.WriteRawTag(48);
        output.WriteUInt32(Encoding);
      }
      if (Queued != 0) {
        output.WriteRawTag(56);
        output.WriteUInt32(Queued);
      }
      if (Failed != 0) {
        output.WriteRawTag(64);
        output.WriteUInt32(Failed);
      }
      if (OverallPercent != 0F) {
        // Tag 77 is (9 << 3) | 5, the fixed 32-bit wire type, so exactly four bytes follow.
        output.WriteRawTag(77);
        output.WriteFloat(OverallPercent);
      }
      // Writes one tag-90, length-prefixed record per element. An empty list writes nothing.
      files_.WriteTo(ref output, _repeated_files_codec);
      if (HasJobRootSri) {
        // Tag 98 is (12 << 3) | 2. The string is written as a length followed by UTF-8 bytes, so
        // an explicitly set empty string still emits tag and length 0.
        output.WriteRawTag(98);
        output.WriteString(JobRootSri);
      }
      if (HasEncodingFps) {
        output.WriteRawTag(109);
        output.WriteFloat(EncodingFps);
      }
      if (HasSupported) {
        output.WriteRawTag(112);
        output.WriteBool(Supported);
      }
      if (HasProxiesAvailable) {
        output.WriteRawTag(120);
        output.WriteBool(ProxiesAvailable);
      }
      if (Unreached != 0) {
        // Field 16 varint gives tag value 128, which needs two varint bytes: 128 and 1.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(Unreached);
      }
      if (HasCaseSensitive) {
        // Field 17 varint is 136, encoded as bytes 136 and 1.
        output.WriteRawTag(136, 1);
        output.WriteBool(CaseSensitive);
      }
      if (HasFileActions) {
        output.WriteRawTag(144, 1);
        output.WriteBool(FileActions);
      }
      if (jobLayout_ != null) {
        // Field 19 length-delimited is (19 << 3) | 2 = 154, encoded as bytes 154 and 1, followed
        // by the nested message's length and body.
        output.WriteRawTag(154, 1);
        output.WriteMessage(JobLayout);
      }
      if (presentedHere_ != null) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(PresentedHere);
      }
      if (_unknownFields != null) {
        // Unknown fields are written last, after all known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must count the same fields under the same conditions as InternalWriteTo, since the result
      // sizes the output before writing.
      int size = 0;
      if (Enabled != false) {
        // One byte for tag 8 and one byte for the bool varint.
        size += 1 + 1;
      }
      if (HasPreset) {
        // One tag byte plus the enum's varint length. For example, an enum value of 2 takes one
        // byte, for a total of 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Preset);
      }
      if (TotalFiles != 0) {
        // Example: TotalFiles = 300 needs two varint bytes (300 exceeds 127), giving 1 + 2 = 3.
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
        // One tag byte plus a fixed four-byte float.
        size += 1 + 4;
      }
      // Covers every element's tag, length prefix and body. It adds 0 for an empty list.
      size += files_.CalculateSize(_repeated_files_codec);
      if (HasJobRootSri) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(JobRootSri);
      }
      if (HasEncodingFps) {
        size += 1 + 4;
      }
      if (HasSupported) {
        size += 1 + 1;
      }
      if (HasProxiesAvailable) {
        size += 1 + 1;
      }
      if (Unreached != 0) {
        // Two tag bytes from here on, because field numbers 16 and above produce tag values of 128
        // or more. Unreached = 300 gives 2 + 2 = 4.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Unreached);
      }
      if (HasCaseSensitive) {
        size += 2 + 1;
      }
      if (HasFileActions) {
        size += 2 + 1;
      }
      if (jobLayout_ != null) {
        // ComputeMessageSize includes the nested message's length prefix, so only the two tag
        // bytes are added here.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(JobLayout);
      }
      if (presentedHere_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(PresentedHere);
      }
      if (_unknownFields != null) {
        // Unknown fields add their own tags and payloads.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ProxyStatusVfsResult other) {
      // Merging null is a no-op, so callers need not check first.
      if (other == null) {
        return;
      }
      // A false or zero field in other is treated as absent, so merging can never reset this
      // message's value of that kind back to false or zero.
      if (other.Enabled != false) {
        Enabled = other.Enabled;
      }
      // An optional field is copied whenever it is present in other, even if its value is the
      // default.
      if (other.HasPreset) {
        Preset = other.Preset;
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
      // Appends other's entries after the existing ones without removing duplicates. Merging A
      // into B twice duplicates A's files.
      files_.Add(other.files_);
      // Only copied when set in other, so an unset string in other leaves this message's value
      // alone.
      if (other.HasJobRootSri) {
        JobRootSri = other.JobRootSri;
      }
      if (other.HasEncodingFps) {
        EncodingFps = other.EncodingFps;
      }
      if (other.HasSupported) {
        Supported = other.Supported;
      }
      if (other.HasProxiesAvailable) {
        ProxiesAvailable = other.ProxiesAvailable;
      }
      if (other.Unreached != 0) {
        Unreached = other.Unreached;
      }
      if (other.HasCaseSensitive) {
        CaseSensitive = other.CaseSensitive;
      }
      if (other.HasFileActions) {
        FileActions = other.FileActions;
      }
      // A nested message is merged field by field into any existing instance instead of being
      // replaced. One is created first if this message has none.
      if (other.jobLayout_ != null) {
        if (jobLayout_ == null) {
          JobLayout = new global::Entity.Agent.V1.ProxyLayoutVfsResult();
        }
        JobLayout.MergeFrom(other.JobLayout);
      }
      if (other.presentedHere_ != null) {
        if (presentedHere_ == null) {
          PresentedHere = new global::Entity.Agent.V1.ProxyJobsPresentedHereVfs();
        }
        PresentedHere.MergeFrom(other.PresentedHere);
      }
      // Combines both unknown-field sets, keeping this message's entries and adding other's.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands the stream to the buffer-based reader, which ends up in InternalMergeFrom.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields already in this
      // message are overwritten or appended, not reset.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group, so this message stops there and leaves the rest of
        // the data to the enclosing reader.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default: {
            // Tags not listed below, including numbers 2 and 10, and known numbers read with an
            // unexpected wire type, are stored as unknown fields instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          }
          case 8: {
            Enabled = input.ReadBool();
            break;
          }
          case 24: {
            // Any integer read is cast to the enum without a range check, so a value with no named
            // member still sets Preset and HasPreset.
            Preset = (global::Entity.Agent.V1.ProxyVfsPreset) input.ReadEnum();
            break;
          }
          case 32: {
            TotalFiles = input.ReadUInt32();
            break;
          }
          case 40: {
            Ready = input.ReadUInt32();
            break;
          }
          case 48: {
            Encoding = input.ReadUInt32();
            break;
          }
          case 56: {
            Queued = input.ReadUInt32();
            break;
          }
          case 64: {
            Failed = input.ReadUInt32();
            break;
          }
          case 77: {
            // Case 77 matches only the fixed-32 wire type, so field 9 sent with another wire type
            // falls to the default branch.
            OverallPercent = input.ReadFloat();
            break;
          }
          case 90: {
            // Appends one ProxyVfsFile per occurrence of tag 90. Repeated occurrences accumulate,
            // and none replace the list.
            files_.AddEntriesFrom(ref input, _repeated_files_codec);
            break;
          }
          case 98: {
            // Setting through the property runs the non-null check. ReadString never returns null,
            // so this always marks the field present.
            JobRootSri = input.ReadString();
            break;
          }
          case 109: {
            EncodingFps = input.ReadFloat();
            break;
          }
          case 112: {
            Supported = input.ReadBool();
            break;
          }
          case 120: {
            ProxiesAvailable = input.ReadBool();
            break;
          }
          // Tag values are read as whole varints, so the two-byte tag 128, 1 arrives here as 128.
          case 128: {
            Unreached = input.ReadUInt32();
            break;
          }
          case 136: {
            CaseSensitive = input.ReadBool();
            break;
          }
          case 144: {
            FileActions = input.ReadBool();
            break;
          }
          case 154: {
            // If the field occurs more than once, the later occurrences merge into the same
            // instance instead of replacing it.
            if (jobLayout_ == null) {
              JobLayout = new global::Entity.Agent.V1.ProxyLayoutVfsResult();
            }
            input.ReadMessage(JobLayout);
            break;
          }
          case 162: {
            // Same create-then-merge pattern as jobLayout_, so repeated occurrences of field 20
            // merge together.
            if (presentedHere_ == null) {
              PresentedHere = new global::Entity.Agent.V1.ProxyJobsPresentedHereVfs();
            }
            input.ReadMessage(PresentedHere);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

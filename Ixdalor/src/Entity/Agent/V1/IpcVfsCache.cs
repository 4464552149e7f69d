/*
 * Defines two wire messages for relocating a cache, along with the enums they carry.
 * VfsCacheLocation is the outer status message: it holds a phase, a choice reason, a failure code
 * and a reset time, and it can embed one VfsCacheMove (source, target, stage and byte progress)
 * and one VfsCacheActions. Both classes serialize through InternalWriteTo and parse through
 * InternalMergeFrom, which dispatches on the full wire tag. It keeps unrecognized fields so they
 * are written back out. CalculateSize must match the bytes InternalWriteTo emits, because nested
 * messages are length-prefixed with it. Fields at their defaults are neither written nor hashed,
 * and only non-default values overwrite in MergeFrom.
 */
using System;
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Entity.Agent.V1;

/// <summary>
/// Carried in VfsCacheLocation.Phase. Idle is zero, so an idle location omits the field on the
/// wire, and an unknown integer read from the wire is kept through the cast rather than rejected.
/// </summary>
public enum VfsCacheLocationPhase {
  Idle = 0,

  Preflight = 1,

  Moving = 2,

  ConnectableFunctionsMaybeReady = 3,

  LiveCoreMayBeSlow = 4,

  NeedsChoice = 5,

  RolledBack = 6,

  Failed = 7,
}

/// <summary>
/// Carried in VfsCacheLocation.NeedsChoice. None is zero, so it is the value both when no choice is
/// needed and when the field never arrived.
/// </summary>
public enum VfsCacheChoiceReason {
  None = 0,

  NoCandidate = 1,

  SystemDrive = 2,

  SameVolume = 3,

  BadCandidateDirectory = 4,

  AllCandidatesUnusable = 5,

  UserMustSelectDirectory = 6,
}

/// <summary>
/// 一次迁移的当前描述：来自 daemon 真实受控迁移对象。
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class VfsCacheMove : pb::IMessage<VfsCacheMove>, pb::IMessage, global::System.IEquatable<VfsCacheMove>, pb::IDeepCloneable<VfsCacheMove>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory makes an empty message, so each parse fills a fresh VfsCacheMove.
  /// </summary>
  private static readonly pb::MessageParser<VfsCacheMove> _parser = new pb::MessageParser<VfsCacheMove>(() => new VfsCacheMove());
  /// <summary>
  /// Holds fields whose tags InternalMergeFrom does not recognize. It stays null until one arrives
  /// and is carried through copying, equality, hashing, sizing and writing, so those bytes survive
  /// a parse-and-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<VfsCacheMove> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 180 is this message's position in the reflection descriptor's message list. Reordering
    // or inserting messages in the schema shifts it, and the descriptor would then name another
    // type.
    get { return UdsReflection.Descriptor.MessageTypes[180]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheMove() {
  }

  /// <summary>
  /// Copy constructor behind Clone. The strings are immutable and the other fields are values, so
  /// plain assignment gives an independent copy; only the unknown field set goes through
  /// UnknownFieldSet.Clone.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheMove(VfsCacheMove other) : this() {
    from_ = other.from_;
    to_ = other.to_;
    stage_ = other.stage_;
    bytesCopied_ = other.bytesCopied_;
    bytesTotal_ = other.bytesTotal_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheMove Clone() {
    return new VfsCacheMove(this);
  }

  /// <summary>
  /// Field 1. Its wire tag 10 is (1 &lt;&lt; 3) | 2, where 2 is the length-delimited wire type used
  /// for strings.
  /// </summary>
  public const int FromFieldNumber = 1;
  private string from_ = "";
  /// <summary>
  /// 为 <see cref="P:Entity.Agent.V1.VfsCacheMove.From" /> 字段赋值。
  /// </summary>
  /// <value>
  /// 用于赋值的值。
  /// </value>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string From {
    get { return from_; }
    // CheckNotNull throws on null, so From is never null and the From.Length checks below cannot
    // throw. Use an empty string to clear it.
    set { from_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
  }

  /// <summary>
  /// Field 2, tag 18 = (2 &lt;&lt; 3) | 2.
  /// </summary>
  public const int ToFieldNumber = 2;
  private string to_ = "";
  /// <summary>
  /// 为 <see cref="P:Entity.Agent.V1.VfsCacheMove.To" /> 字段赋值。
  /// </summary>
  /// <value>
  /// 用于赋值的值。
  /// </value>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string To {
    get { return to_; }
    // Same null rule as From, so To.Length is always safe to read.
    set { to_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
  }

  /// <summary>
  /// Field 3. Tag 24 is (3 &lt;&lt; 3) | 0, the varint wire type that enums use.
  /// </summary>
  public const int StageFieldNumber = 3;
  private VfsCacheMoveStage stage_ = VfsCacheMoveStage.Idle;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheMoveStage Stage {
    get { return stage_; }
    set { stage_ = value; }
  }

  /// <summary>
  /// Fields 4 and 5 are unsigned varints with tags 32 and 40. No code in this class relates
  /// BytesCopied to BytesTotal, so a progress ratio built from them needs its own guard against a
  /// zero total.
  /// </summary>
  public const int BytesCopiedFieldNumber = 4;
  private ulong bytesCopied_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong BytesCopied {
    get { return bytesCopied_; }
    set { bytesCopied_ = value; }
  }

  public const int BytesTotalFieldNumber = 5;
  private ulong bytesTotal_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong BytesTotal {
    get { return bytesTotal_; }
    set { bytesTotal_ = value; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as VfsCacheMove);
  }

  /// <summary>
  /// Compares field by field, and compares the unknown field sets with the static object.Equals,
  /// which treats two null sets as equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(VfsCacheMove other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String != is an ordinal, case-sensitive comparison, so paths that differ only in letter case
    // make the messages unequal.
    if (From != other.From) return false;
    if (To != other.To) return false;
    if (Stage != other.Stage) return false;
    if (BytesCopied != other.BytesCopied) return false;
    if (BytesTotal != other.BytesTotal) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-default fields, so equal messages hash alike. A message
    // with every field at its default and no unknown fields hashes to 1.
    int hash = 1;
    if (From.Length != 0) hash ^= From.GetHashCode();
    if (To.Length != 0) hash ^= To.GetHashCode();
    if (Stage != VfsCacheMoveStage.Idle) hash ^= Stage.GetHashCode();
    if (BytesCopied != 0UL) hash ^= BytesCopied.GetHashCode();
    if (BytesTotal != 0UL) hash ^= BytesTotal.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Renders diagnostic JSON, which is also what the DebuggerDisplay attribute on the class shows.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes each non-default field in field-number order as a one-byte tag followed by its value.
  /// For example, From = "ab" with everything else at default emits 10, then length 2, then the two
  /// UTF-8 bytes: four bytes in all, the same count CalculateSize returns.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (From.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(From);
    }
    if (To.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(To);
    }
    if (Stage != VfsCacheMoveStage.Idle) {
      output.WriteRawTag(24);
      output.WriteEnum((int) Stage);
    }
    if (BytesCopied != 0UL) {
      output.WriteRawTag(32);
      output.WriteUInt64(BytesCopied);
    }
    if (BytesTotal != 0UL) {
      output.WriteRawTag(40);
      output.WriteUInt64(BytesTotal);
    }
    // Unknown fields go after the known ones, so they are re-emitted even though this class cannot
    // interpret them.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Every field number here is below 16, so each tag fits in one byte, which is the 1 added per
  /// field. A BytesTotal of 300 needs a two-byte varint, so it costs 1 + 2 = 3 bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (From.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(From);
    }
    if (To.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(To);
    }
    if (Stage != VfsCacheMoveStage.Idle) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Stage);
    }
    if (BytesCopied != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(BytesCopied);
    }
    if (BytesTotal != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(BytesTotal);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overlays another message. A null argument is ignored, and only non-default values overwrite,
  /// so a merge cannot reset From to an empty string or Stage back to Idle. Unknown fields from
  /// both sides are combined.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(VfsCacheMove other) {
    if (other == null) {
      return;
    }
    if (other.From.Length != 0) {
      From = other.From;
    }
    if (other.To.Length != 0) {
      To = other.To;
    }
    if (other.Stage != VfsCacheMoveStage.Idle) {
      Stage = other.Stage;
    }
    if (other.BytesCopied != 0UL) {
      BytesCopied = other.BytesCopied;
    }
    if (other.BytesTotal != 0UL) {
      BytesTotal = other.BytesTotal;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Parses into this instance without clearing it first, so values already set stay unless the
  /// input overrides them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of input. A tag whose low three bits are 4 is
    // an end-group marker, and it ends this message when the message sits inside a group.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        return;
      }
      // Each case matches a whole tag, field number and wire type together. A known field number
      // that arrives with another wire type falls to default and is kept as an unknown field
      // rather than misread.
      switch (tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          From = input.ReadString();
          break;
        }
        case 18: {
          To = input.ReadString();
          break;
        }
        case 24: {
          // The cast keeps whatever integer the sender wrote, so a Stage outside the declared
          // members, say 9, is stored as-is for consumers to handle.
          Stage = (VfsCacheMoveStage) input.ReadEnum();
          break;
        }
        case 32: {
          BytesCopied = input.ReadUInt64();
          break;
        }
        case 40: {
          BytesTotal = input.ReadUInt64();
          break;
        }
      }
    }
  }
}

/// <summary>
/// 缓存完整度/迁移状态推送。
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class VfsCacheLocation : pb::IMessage<VfsCacheLocation>, pb::IMessage, global::System.IEquatable<VfsCacheLocation>, pb::IDeepCloneable<VfsCacheLocation>, pb::IBufferMessage {
  /// <summary>
  /// Same role as the VfsCacheMove parser: each parse starts from a new, empty VfsCacheLocation.
  /// </summary>
  private static readonly pb::MessageParser<VfsCacheLocation> _parser = new pb::MessageParser<VfsCacheLocation>(() => new VfsCacheLocation());
  /// <summary>
  /// Keeps unrecognized tags, including any for field number 7, which this class does not define,
  /// so they survive a round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<VfsCacheLocation> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Depends on schema order, as index 180 does for VfsCacheMove.
    get { return UdsReflection.Descriptor.MessageTypes[181]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheLocation() {
  }

  /// <summary>
  /// The nested Moving and Actions messages are cloned when present, so changing the copy's Moving
  /// leaves the source untouched; a null one stays null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheLocation(VfsCacheLocation other) : this() {
    choice_ = other.choice_;
    home_ = other.home_;
    phase_ = other.phase_;
    moving_ = other.moving_ != null ? other.moving_.Clone() : null;
    needsChoice_ = other.needsChoice_;
    moveFailure_ = other.moveFailure_;
    actions_ = other.actions_ != null ? other.actions_.Clone() : null;
    resetAtUnix_ = other.resetAtUnix_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheLocation Clone() {
    return new VfsCacheLocation(this);
  }

  public const int ChoiceFieldNumber = 1;
  private string choice_ = "";
  /// <summary>
  /// 为 <see cref="P:Entity.Agent.V1.VfsCacheLocation.Choice" /> 字段赋值。
  /// </summary>
  /// <value>
  /// 用于赋值的值。
  /// </value>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Choice {
    get { return choice_; }
    set { choice_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
  }

  public const int HomeFieldNumber = 2;
  private string home_ = "";
  /// <summary>
  /// 为 <see cref="P:Entity.Agent.V1.VfsCacheLocation.Home" /> 字段赋值。
  /// </summary>
  /// <value>
  /// 用于赋值的值。
  /// </value>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Home {
    get { return home_; }
    set { home_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
  }

  public const int PhaseFieldNumber = 3;
  private VfsCacheLocationPhase phase_ = VfsCacheLocationPhase.Idle;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheLocationPhase Phase {
    get { return phase_; }
    set { phase_ = value; }
  }

  public const int MovingFieldNumber = 4;
  /// <summary>
  /// Optional nested message: null means absent on the wire. The getter does not create an
  /// instance, so callers must check for null before reading Moving.Stage.
  /// </summary>
  private VfsCacheMove moving_;
  /// <summary>
  /// 为 <see cref="P:Entity.Agent.V1.VfsCacheLocation.Moving" /> 字段赋值。
  /// </summary>
  /// <value>
  /// 用于赋值的值。
  /// </value>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheMove Moving {
    get { return moving_; }
    set { moving_ = value; }
  }

  public const int NeedsChoiceFieldNumber = 5;
  private VfsCacheChoiceReason needsChoice_ = VfsCacheChoiceReason.None;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheChoiceReason NeedsChoice {
    get { return needsChoice_; }
    set { needsChoice_ = value; }
  }

  public const int MoveFailureFieldNumber = 6;
  /// <summary>
  /// The class treats Unspecified as the default here, so that value is neither written nor hashed,
  /// and it remains when the field is absent.
  /// </summary>
  private VfsCacheRelocationFailure moveFailure_ = VfsCacheRelocationFailure.Unspecified;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheRelocationFailure MoveFailure {
    get { return moveFailure_; }
    set { moveFailure_ = value; }
  }

  /// <summary>
  /// Field 8, a length-delimited message with tag 66 = (8 &lt;&lt; 3) | 2. Like Moving, it stays
  /// null until it is set or read.
  /// </summary>
  public const int ActionsFieldNumber = 8;
  private VfsCacheActions actions_;
  /// <summary>
  /// 为 <see cref="P:Entity.Agent.V1.VfsCacheLocation.Actions" /> 字段赋值。
  /// </summary>
  /// <value>
  /// 用于赋值的值。
  /// </value>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public VfsCacheActions Actions {
    get { return actions_; }
    set { actions_ = value; }
  }

  /// <summary>
  /// Field 9, written as a signed varint with tag 72. Zero is omitted, and a negative value takes
  /// ten bytes on the wire.
  /// </summary>
  public const int ResetAtUnixFieldNumber = 9;
  private long resetAtUnix_;
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public long ResetAtUnix {
    get { return resetAtUnix_; }
    set { resetAtUnix_ = value; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as VfsCacheLocation);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(VfsCacheLocation other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Choice != other.Choice) return false;
    if (Home != other.Home) return false;
    if (Phase != other.Phase) return false;
    // object.Equals makes two null nested messages equal and a null one unequal to a set one. A
    // Moving that is set but empty therefore differs from an absent one, and the two differ on the
    // wire as well.
    if (!object.Equals(Moving, other.Moving)) return false;
    if (NeedsChoice != other.NeedsChoice) return false;
    if (MoveFailure != other.MoveFailure) return false;
    if (!object.Equals(Actions, other.Actions)) return false;
    if (ResetAtUnix != other.ResetAtUnix) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Choice.Length != 0) hash ^= Choice.GetHashCode();
    if (Home.Length != 0) hash ^= Home.GetHashCode();
    if (Phase != VfsCacheLocationPhase.Idle) hash ^= Phase.GetHashCode();
    // Nested messages add their own hash only when present. The test is on the backing field, so
    // GetHashCode is never called on null.
    if (moving_ != null) hash ^= Moving.GetHashCode();
    if (NeedsChoice != VfsCacheChoiceReason.None) hash ^= NeedsChoice.GetHashCode();
    if (MoveFailure != VfsCacheRelocationFailure.Unspecified) hash ^= MoveFailure.GetHashCode();
    if (actions_ != null) hash ^= Actions.GetHashCode();
    if (ResetAtUnix != 0L) hash ^= ResetAtUnix.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Choice.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Choice);
    }
    if (Home.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Home);
    }
    if (Phase != VfsCacheLocationPhase.Idle) {
      output.WriteRawTag(24);
      output.WriteEnum((int) Phase);
    }
    // A present Moving is written even when all its fields are at default: tag 34, then a length
    // taken from Moving.CalculateSize. An empty one takes two bytes.
    if (moving_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Moving);
    }
    if (NeedsChoice != VfsCacheChoiceReason.None) {
      output.WriteRawTag(40);
      output.WriteEnum((int) NeedsChoice);
    }
    if (MoveFailure != VfsCacheRelocationFailure.Unspecified) {
      output.WriteRawTag(48);
      output.WriteEnum((int) MoveFailure);
    }
    if (actions_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(Actions);
    }
    if (ResetAtUnix != 0L) {
      output.WriteRawTag(72);
      output.WriteInt64(ResetAtUnix);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo branch for branch, one tag byte per field. ComputeMessageSize adds
    // the nested length prefix to the nested message's own size.
    int size = 0;
    if (Choice.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Choice);
    }
    if (Home.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Home);
    }
    if (Phase != VfsCacheLocationPhase.Idle) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Phase);
    }
    if (moving_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Moving);
    }
    if (NeedsChoice != VfsCacheChoiceReason.None) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NeedsChoice);
    }
    if (MoveFailure != VfsCacheRelocationFailure.Unspecified) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MoveFailure);
    }
    if (actions_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Actions);
    }
    if (ResetAtUnix != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ResetAtUnix);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Same overlay rule as VfsCacheMove.MergeFrom: non-default scalars from other win, and default
  /// ones leave this message's values as they are.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(VfsCacheLocation other) {
    if (other == null) {
      return;
    }
    if (other.Choice.Length != 0) {
      Choice = other.Choice;
    }
    if (other.Home.Length != 0) {
      Home = other.Home;
    }
    if (other.Phase != VfsCacheLocationPhase.Idle) {
      Phase = other.Phase;
    }
    // When other has Moving and this does not, an empty VfsCacheMove is created and then filled,
    // so this never takes other's instance. An existing Moving is merged into field by field
    // instead of being replaced.
    if (other.moving_ != null) {
      if (moving_ == null) {
        Moving = new VfsCacheMove();
      }
      Moving.MergeFrom(other.Moving);
    }
    if (other.NeedsChoice != VfsCacheChoiceReason.None) {
      NeedsChoice = other.NeedsChoice;
    }
    if (other.MoveFailure != VfsCacheRelocationFailure.Unspecified) {
      MoveFailure = other.MoveFailure;
    }
    if (other.actions_ != null) {
      if (actions_ == null) {
        Actions = new VfsCacheActions();
      }
      Actions.MergeFrom(other.Actions);
    }
    if (other.ResetAtUnix != 0L) {
      ResetAtUnix = other.ResetAtUnix;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Same tag loop as in VfsCacheMove: 0 marks the end of input, and an end-group tag stops
    // parsing.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        return;
      }
      switch (tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Choice = input.ReadString();
          break;
        }
        case 18: {
          Home = input.ReadString();
          break;
        }
        case 24: {
          // As with Stage, any integer is kept through the cast, including values outside the
          // declared phases.
          Phase = (VfsCacheLocationPhase) input.ReadEnum();
          break;
        }
        // If Moving already exists, from an earlier tag 34 or from values set before parsing, the
        // new bytes merge into it instead of replacing it. Protobuf encoding requires this for
        // repeated occurrences of a message field.
        case 34: {
          if (moving_ == null) {
            Moving = new VfsCacheMove();
          }
          input.ReadMessage(Moving);
          break;
        }
        case 40: {
          NeedsChoice = (VfsCacheChoiceReason) input.ReadEnum();
          break;
        }
        case 48: {
          MoveFailure = (VfsCacheRelocationFailure) input.ReadEnum();
          break;
        }
        // Actions follows the same create-then-merge rule as Moving.
        case 66: {
          if (actions_ == null) {
            Actions = new VfsCacheActions();
          }
          input.ReadMessage(Actions);
          break;
        }
        // Tag 72 reads field 9. A tag for field 7 would have gone to the default branch above.
        case 72: {
          ResetAtUnix = input.ReadInt64();
          break;
        }
      }
    }
  }
}

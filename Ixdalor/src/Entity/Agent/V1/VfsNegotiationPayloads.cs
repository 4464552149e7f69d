/*
 * Defines four Protocol Buffers message types that use Google.Protobuf to turn their fields into
 * wire bytes and back. Each type keeps one static parser that creates an empty instance and fills
 * it through InternalMergeFrom, and its Descriptor points at a fixed position in UdsReflection's
 * message list. Writing goes WriteTo to WriteRawMessage to InternalWriteTo and emits only fields
 * that differ from their defaults. CalculateSize must count exactly the bytes InternalWriteTo
 * emits. Tags that a type does not recognise go into a per-instance unknown-field set, so they
 * survive cloning, merging, equality checks and re-serialising.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace Entity.Agent.V1;

/// <summary>
/// Request message: a list of requirement enum values, three identifying strings and a millisecond
/// timestamp.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class SetupRequestVfs : IMessage<SetupRequestVfs>, IEquatable<SetupRequestVfs>, IDeepCloneable<SetupRequestVfs>, IBufferMessage
{
    /// <summary>
    /// Parser builds an empty instance with the default constructor, then merges wire data into it,
    /// so every field starts at its default before any tag is read.
    /// </summary>
    private static readonly MessageParser<SetupRequestVfs> _parser = new MessageParser<SetupRequestVfs>(() => new SetupRequestVfs());

    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so the list is written packed: one tag, one length
    /// prefix, then one varint per value. The lambdas convert between the enum and its int wire
    /// value.
    /// </summary>
    private static readonly FieldCodec<CodecRequirementVfs> _repeated_requirements_codec =
        FieldCodec.ForEnum(10u, x => (int)x, x => (CodecRequirementVfs)x);

    /// <summary>
    /// Field numbers must match the numbers inside the raw tags used below; changing one here
    /// without changing its tag breaks compatibility with existing encoded data.
    /// </summary>
    public const int RequirementsFieldNumber = 1;
    public const int RequesterAgentIdFieldNumber = 2;
    public const int RequesterNameFieldNumber = 3;
    public const int RequesterComputerNameFieldNumber = 4;
    public const int SentAtUnixMsFieldNumber = 5;

    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, which is why every use below
    /// checks for null first.
    /// </summary>
    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Readonly, and the property has no setter, so callers change the list in place; MergeFrom and
    /// parsing append to this same instance.
    /// </summary>
    private readonly RepeatedField<CodecRequirementVfs> requirements_ = new RepeatedField<CodecRequirementVfs>();
    private string requesterAgentId_ = "";
    private string requesterName_ = "";
    private string requesterComputerName_ = "";
    /// <summary>
    /// Zero counts as unset: it is neither written nor hashed, and MergeFrom does not copy it.
    /// </summary>
    private long sentAtUnixMs_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<SetupRequestVfs> Parser => _parser;
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[176];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public SetupRequestVfs()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public SetupRequestVfs(SetupRequestVfs other) : this()
    {
        // The list is cloned so the copy and the source can be changed independently; its enum
        // values are copied by value. Strings are immutable, so sharing them is enough.
        requirements_ = other.requirements_.Clone();
        requesterAgentId_ = other.requesterAgentId_;
        requesterName_ = other.requesterName_;
        requesterComputerName_ = other.requesterComputerName_;
        sentAtUnixMs_ = other.sentAtUnixMs_;
        // Unknown fields are cloned as well, so the copy re-serialises to the same bytes as the
        // source.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public SetupRequestVfs Clone() => new SetupRequestVfs(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public RepeatedField<CodecRequirementVfs> Requirements => requirements_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string RequesterAgentId
    {
        get => requesterAgentId_;
        // CheckNotNull throws on null, so the string fields are never null; that is why later code
        // reads .Length without a null check. An empty string is stored and treated as unset.
        set => requesterAgentId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string RequesterName
    {
        get => requesterName_;
        set => requesterName_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string RequesterComputerName
    {
        get => requesterComputerName_;
        set => requesterComputerName_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public long SentAtUnixMs
    {
        get => sentAtUnixMs_;
        set => sentAtUnixMs_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as SetupRequestVfs);

    /// <summary>
    /// Compares fields in declaration order and returns on the first mismatch; unknown fields take
    /// part, so two messages with equal known fields but different unrecognised tags are unequal.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(SetupRequestVfs other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // RepeatedField equality compares count and each element in order, so [A, B] and [B, A]
        // differ.
        if (!requirements_.Equals(other.requirements_)) return false;
        if (RequesterAgentId != other.RequesterAgentId) return false;
        if (RequesterName != other.RequesterName) return false;
        if (RequesterComputerName != other.RequesterComputerName) return false;
        if (SentAtUnixMs != other.SentAtUnixMs) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // XORs in only non-default fields, so an instance with everything at default hashes to 1,
        // the same as a fresh one, which keeps GetHashCode consistent with Equals.
        int hash = 1;
        hash ^= requirements_.GetHashCode();
        if (RequesterAgentId.Length != 0) hash ^= RequesterAgentId.GetHashCode();
        if (RequesterName.Length != 0) hash ^= RequesterName.GetHashCode();
        if (RequesterComputerName.Length != 0) hash ^= RequesterComputerName.GetHashCode();
        if (SentAtUnixMs != 0L) hash ^= SentAtUnixMs.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // An empty list writes nothing; for two values that each fit in one byte, the output is
        // tag 10, length 2, then those two bytes.
        requirements_.WriteTo(ref output, _repeated_requirements_codec);
        if (RequesterAgentId.Length != 0)
        {
            // 18 is field 2 shifted left by three bits, OR wire type 2 (length-delimited): 2<<3|2
            // = 18. The tags for fields 3 and 4 below, 26 and 34, follow the same rule.
            output.WriteRawTag(18);
            output.WriteString(RequesterAgentId);
        }
        if (RequesterName.Length != 0)
        {
            output.WriteRawTag(26);
            output.WriteString(RequesterName);
        }
        if (RequesterComputerName.Length != 0)
        {
            output.WriteRawTag(34);
            output.WriteString(RequesterComputerName);
        }
        if (SentAtUnixMs != 0L)
        {
            // 40 is 5<<3|0: field 5 encoded as a varint.
            output.WriteRawTag(40);
            output.WriteInt64(SentAtUnixMs);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        // Must agree byte for byte with InternalWriteTo, because callers use it to size buffers
        // and length prefixes.
        int size = 0;
        size += requirements_.CalculateSize(_repeated_requirements_codec);
        // One byte for the tag plus the length prefix and UTF-8 bytes; for "abc" that is 1 + 1 + 3
        // = 5.
        if (RequesterAgentId.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(RequesterAgentId);
        if (RequesterName.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(RequesterName);
        if (RequesterComputerName.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(RequesterComputerName);
        // ComputeInt64Size returns the varint length: a value of 1 adds 1 + 1 = 2 bytes, and any
        // negative value takes 10 varint bytes plus the tag.
        if (SentAtUnixMs != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(SentAtUnixMs);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(SetupRequestVfs other)
    {
        if (other == null) return;
        // Appends rather than replaces, so duplicate requirement values from both messages are
        // kept and the list grows.
        requirements_.Add(other.requirements_);
        // Only non-empty strings and non-zero numbers overwrite, so merging a message with default
        // values never clears existing data.
        if (other.RequesterAgentId.Length != 0) RequesterAgentId = other.RequesterAgentId;
        if (other.RequesterName.Length != 0) RequesterName = other.RequesterName;
        if (other.RequesterComputerName.Length != 0) RequesterComputerName = other.RequesterComputerName;
        if (other.SentAtUnixMs != 0L) SentAtUnixMs = other.SentAtUnixMs;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at end of input, which ends the loop.
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 marks the end of a group; returning here stops parsing when this message
            // is read as a group inside another message.
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                default:
                    // Unrecognised tags are kept rather than dropped, so data from a newer schema
                    // passes through when this message is written again.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                // Accepts field 1 both unpacked (tag 8, one varint per entry) and packed (tag 10);
                // AddEntriesFrom detects which form was used.
                case 8:
                case 10:
                    requirements_.AddEntriesFrom(ref input, _repeated_requirements_codec);
                    break;
                case 18:
                    // A repeated occurrence of a scalar field overwrites the earlier one, so the
                    // last value on the wire wins.
                    RequesterAgentId = input.ReadString();
                    break;
                case 26:
                    RequesterName = input.ReadString();
                    break;
                case 34:
                    RequesterComputerName = input.ReadString();
                    break;
                case 40:
                    SentAtUnixMs = input.ReadInt64();
                    break;
            }
        }
    }
}

/// <summary>
/// Pairs one requirement enum value with a state enum value; both use zero as the unset default.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class CodecRequirementVfsStep : IMessage<CodecRequirementVfsStep>, IEquatable<CodecRequirementVfsStep>, IDeepCloneable<CodecRequirementVfsStep>, IBufferMessage
{
    private static readonly MessageParser<CodecRequirementVfsStep> _parser = new MessageParser<CodecRequirementVfsStep>(() => new CodecRequirementVfsStep());

    public const int RequirementFieldNumber = 1;
    public const int StateFieldNumber = 2;

    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Enum fields start at their zero value, which is never written.
    /// </summary>
    private CodecRequirementVfs requirement_;
    private CodecRequirementStateVfs state_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<CodecRequirementVfsStep> Parser => _parser;
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[177];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public CodecRequirementVfsStep()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public CodecRequirementVfsStep(CodecRequirementVfsStep other) : this()
    {
        // Both fields are enums and copy by value, so only the unknown fields need a real clone.
        requirement_ = other.requirement_;
        state_ = other.state_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public CodecRequirementVfsStep Clone() => new CodecRequirementVfsStep(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public CodecRequirementVfs Requirement
    {
        get => requirement_;
        set => requirement_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public CodecRequirementStateVfs State
    {
        get => state_;
        set => state_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as CodecRequirementVfsStep);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(CodecRequirementVfsStep other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Requirement != other.Requirement) return false;
        if (State != other.State) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        // Enum value zero is skipped, so an instance with both enums at zero and no unknown fields
        // hashes to 1.
        if (Requirement != 0) hash ^= Requirement.GetHashCode();
        if (State != 0) hash ^= State.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Requirement != 0)
        {
            // 8 is 1<<3|0 and 16 below is 2<<3|0: both enums go out as varints of their int value.
            output.WriteRawTag(8);
            output.WriteEnum((int)Requirement);
        }
        if (State != 0)
        {
            output.WriteRawTag(16);
            output.WriteEnum((int)State);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        // ComputeEnumSize sizes the int as a varint: values 1 to 127 take one byte and negative
        // values take ten.
        if (Requirement != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Requirement);
        if (State != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)State);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodecRequirementVfsStep other)
    {
        if (other == null) return;
        // A zero enum in other is treated as unset and leaves this instance's value unchanged.
        if (other.Requirement != 0) Requirement = other.Requirement;
        if (other.State != 0) State = other.State;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 8:
                    // The cast does not validate, so a numeric value with no named member is
                    // stored as is and written back unchanged.
                    Requirement = (CodecRequirementVfs)input.ReadEnum();
                    break;
                case 16:
                    State = (CodecRequirementStateVfs)input.ReadEnum();
                    break;
            }
        }
    }
}

/// <summary>
/// Message with no declared fields; its contents are whatever unknown fields arrive with it.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProxyVfsFileQueued : IMessage<ProxyVfsFileQueued>, IEquatable<ProxyVfsFileQueued>, IDeepCloneable<ProxyVfsFileQueued>, IBufferMessage
{
    private static readonly MessageParser<ProxyVfsFileQueued> _parser = new MessageParser<ProxyVfsFileQueued>(() => new ProxyVfsFileQueued());

    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProxyVfsFileQueued> Parser => _parser;
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[178];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProxyVfsFileQueued()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProxyVfsFileQueued(ProxyVfsFileQueued other) : this()
    {
        // Unknown fields are the only state, so cloning them copies the whole message.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProxyVfsFileQueued Clone() => new ProxyVfsFileQueued(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProxyVfsFileQueued);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProxyVfsFileQueued other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // With no declared fields, two instances are equal exactly when their unknown-field sets
        // are equal; two fresh instances are equal.
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // An instance with no unknown fields serialises to zero bytes.
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProxyVfsFileQueued other)
    {
        if (other == null) return;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4) return;
            // No tag is recognised, so every field read goes into the unknown set until an
            // end-group tag or the end of input.
            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        }
    }
}

/// <summary>
/// Message carrying a single float field named Percent; the code puts no range on its value.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProxyVfsFileEncoding : IMessage<ProxyVfsFileEncoding>, IEquatable<ProxyVfsFileEncoding>, IDeepCloneable<ProxyVfsFileEncoding>, IBufferMessage
{
    private static readonly MessageParser<ProxyVfsFileEncoding> _parser = new MessageParser<ProxyVfsFileEncoding>(() => new ProxyVfsFileEncoding());

    public const int PercentFieldNumber = 1;

    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Defaults to 0, which is treated as unset: it is neither written nor copied by MergeFrom.
    /// </summary>
    private float percent_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProxyVfsFileEncoding> Parser => _parser;
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[179];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProxyVfsFileEncoding()
    {
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProxyVfsFileEncoding(ProxyVfsFileEncoding other) : this()
    {
        percent_ = other.percent_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProxyVfsFileEncoding Clone() => new ProxyVfsFileEncoding(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public float Percent
    {
        get => percent_;
        set => percent_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProxyVfsFileEncoding);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProxyVfsFileEncoding other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Compares the raw bits, so NaN equals a NaN with the same bits, while 0.0 and -0.0 count
        // as different.
        if (!ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Percent, other.Percent)) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        // -0.0f compares equal to 0F, so it adds nothing to the hash, just like positive zero.
        if (Percent != 0F) hash ^= ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Percent);
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Because -0.0f == 0F is true, negative zero is not written and reads back as positive
        // zero.
        if (Percent != 0F)
        {
            // 13 is 1<<3|5: wire type 5 is fixed 32-bit, so the float always takes four bytes.
            output.WriteRawTag(13);
            output.WriteFloat(Percent);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        // One tag byte plus four fixed bytes, whatever the value; 0.5 and 100 both add 5.
        if (Percent != 0F) size += 1 + 4;
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProxyVfsFileEncoding other)
    {
        if (other == null) return;
        // Only a non-zero percent overwrites, so merging in a zero keeps the existing value.
        if (other.Percent != 0F) Percent = other.Percent;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 13:
                    // Only tag 13 (fixed32) is read as Percent; field 1 arriving with any other
                    // wire type falls to default and is stored as an unknown field.
                    Percent = input.ReadFloat();
                    break;
            }
        }
    }
}

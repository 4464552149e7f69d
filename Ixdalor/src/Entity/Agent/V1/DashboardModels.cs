namespace Entity.Agent.V1;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class VfsCacheActions : IMessage<VfsCacheActions>, IEquatable<VfsCacheActions>, IDeepCloneable<VfsCacheActions>, IBufferMessage
{
    private static readonly MessageParser<VfsCacheActions> _parser = new MessageParser<VfsCacheActions>(() => new VfsCacheActions());
    private UnknownFieldSet _unknownFields;

    public const int ChooseFieldNumber = 1;
    private bool choose_;
    public const int UseDefaultFieldNumber = 2;
    private bool useDefault_;
    public const int CheckAgainFieldNumber = 3;
    private bool checkAgain_;
    public const int CancelMoveFieldNumber = 4;
    private bool cancelMove_;
    public const int FreeUpFieldNumber = 5;
    private bool freeUp_;
    public const int ResetPinnedFilesFieldNumber = 6;
    private bool resetPinnedFiles_;
    public const int ResetOptimizedMediaFieldNumber = 7;
    private bool resetOptimizedMedia_;
    public const int ToggleCachingFieldNumber = 8;
    private bool toggleCaching_;
    public const int SetLimitFieldNumber = 9;
    private bool setLimit_;
    public const int StartPinWorkFieldNumber = 10;
    private bool startPinWork_;
    public const int UnpinFieldNumber = 11;
    private bool unpin_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageParser<VfsCacheActions> Parser => _parser;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[182];

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public VfsCacheActions()
    {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public VfsCacheActions(VfsCacheActions other) : this()
    {
        choose_ = other.choose_;
        useDefault_ = other.useDefault_;
        checkAgain_ = other.checkAgain_;
        cancelMove_ = other.cancelMove_;
        freeUp_ = other.freeUp_;
        resetPinnedFiles_ = other.resetPinnedFiles_;
        resetOptimizedMedia_ = other.resetOptimizedMedia_;
        toggleCaching_ = other.toggleCaching_;
        setLimit_ = other.setLimit_;
        startPinWork_ = other.startPinWork_;
        unpin_ = other.unpin_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public VfsCacheActions Clone() => new VfsCacheActions(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Choose
    {
        get => choose_;
        set => choose_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool UseDefault
    {
        get => useDefault_;
        set => useDefault_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool CheckAgain
    {
        get => checkAgain_;
        set => checkAgain_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool CancelMove
    {
        get => cancelMove_;
        set => cancelMove_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool FreeUp
    {
        get => freeUp_;
        set => freeUp_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool ResetPinnedFiles
    {
        get => resetPinnedFiles_;
        set => resetPinnedFiles_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool ResetOptimizedMedia
    {
        get => resetOptimizedMedia_;
        set => resetOptimizedMedia_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool ToggleCaching
    {
        get => toggleCaching_;
        set => toggleCaching_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool SetLimit
    {
        get => setLimit_;
        set => setLimit_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool StartPinWork
    {
        get => startPinWork_;
        set => startPinWork_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Unpin
    {
        get => unpin_;
        set => unpin_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as VfsCacheActions);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(VfsCacheActions other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Choose != other.Choose) return false;
        if (UseDefault != other.UseDefault) return false;
        if (CheckAgain != other.CheckAgain) return false;
        if (CancelMove != other.CancelMove) return false;
        if (FreeUp != other.FreeUp) return false;
        if (ResetPinnedFiles != other.ResetPinnedFiles) return false;
        if (ResetOptimizedMedia != other.ResetOptimizedMedia) return false;
        if (ToggleCaching != other.ToggleCaching) return false;
        if (SetLimit != other.SetLimit) return false;
        if (StartPinWork != other.StartPinWork) return false;
        if (Unpin != other.Unpin) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (Choose) hash ^= Choose.GetHashCode();
        if (UseDefault) hash ^= UseDefault.GetHashCode();
        if (CheckAgain) hash ^= CheckAgain.GetHashCode();
        if (CancelMove) hash ^= CancelMove.GetHashCode();
        if (FreeUp) hash ^= FreeUp.GetHashCode();
        if (ResetPinnedFiles) hash ^= ResetPinnedFiles.GetHashCode();
        if (ResetOptimizedMedia) hash ^= ResetOptimizedMedia.GetHashCode();
        if (ToggleCaching) hash ^= ToggleCaching.GetHashCode();
        if (SetLimit) hash ^= SetLimit.GetHashCode();
        if (StartPinWork) hash ^= StartPinWork.GetHashCode();
        if (Unpin) hash ^= Unpin.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Choose)
        {
            output.WriteRawTag(8);
            output.WriteBool(Choose);
        }
        if (UseDefault)
        {
            output.WriteRawTag(16);
            output.WriteBool(UseDefault);
        }
        if (CheckAgain)
        {
            output.WriteRawTag(24);
            output.WriteBool(CheckAgain);
        }
        if (CancelMove)
        {
            output.WriteRawTag(32);
            output.WriteBool(CancelMove);
        }
        if (FreeUp)
        {
            output.WriteRawTag(40);
            output.WriteBool(FreeUp);
        }
        if (ResetPinnedFiles)
        {
            output.WriteRawTag(48);
            output.WriteBool(ResetPinnedFiles);
        }
        if (ResetOptimizedMedia)
        {
            output.WriteRawTag(56);
            output.WriteBool(ResetOptimizedMedia);
        }
        if (ToggleCaching)
        {
            output.WriteRawTag(64);
            output.WriteBool(ToggleCaching);
        }
        if (SetLimit)
        {
            output.WriteRawTag(72);
            output.WriteBool(SetLimit);
        }
        if (StartPinWork)
        {
            output.WriteRawTag(80);
            output.WriteBool(StartPinWork);
        }
        if (Unpin)
        {
            output.WriteRawTag(88);
            output.WriteBool(Unpin);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (Choose) size += 1 + 1;
        if (UseDefault) size += 1 + 1;
        if (CheckAgain) size += 1 + 1;
        if (CancelMove) size += 1 + 1;
        if (FreeUp) size += 1 + 1;
        if (ResetPinnedFiles) size += 1 + 1;
        if (ResetOptimizedMedia) size += 1 + 1;
        if (ToggleCaching) size += 1 + 1;
        if (SetLimit) size += 1 + 1;
        if (StartPinWork) size += 1 + 1;
        if (Unpin) size += 1 + 1;
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(VfsCacheActions other)
    {
        if (other == null) return;
        if (other.Choose) Choose = other.Choose;
        if (other.UseDefault) UseDefault = other.UseDefault;
        if (other.CheckAgain) CheckAgain = other.CheckAgain;
        if (other.CancelMove) CancelMove = other.CancelMove;
        if (other.FreeUp) FreeUp = other.FreeUp;
        if (other.ResetPinnedFiles) ResetPinnedFiles = other.ResetPinnedFiles;
        if (other.ResetOptimizedMedia) ResetOptimizedMedia = other.ResetOptimizedMedia;
        if (other.ToggleCaching) ToggleCaching = other.ToggleCaching;
        if (other.SetLimit) SetLimit = other.SetLimit;
        if (other.StartPinWork) StartPinWork = other.StartPinWork;
        if (other.Unpin) Unpin = other.Unpin;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4)
            {
                return;
            }
            switch (tag)
            {
                case 8:
                    Choose = input.ReadBool();
                    break;
                case 16:
                    UseDefault = input.ReadBool();
                    break;
                case 24:
                    CheckAgain = input.ReadBool();
                    break;
                case 32:
                    CancelMove = input.ReadBool();
                    break;
                case 40:
                    FreeUp = input.ReadBool();
                    break;
                case 48:
                    ResetPinnedFiles = input.ReadBool();
                    break;
                case 56:
                    ResetOptimizedMedia = input.ReadBool();
                    break;
                case 64:
                    ToggleCaching = input.ReadBool();
                    break;
                case 72:
                    SetLimit = input.ReadBool();
                    break;
                case 80:
                    StartPinWork = input.ReadBool();
                    break;
                case 88:
                    Unpin = input.ReadBool();
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

[DebuggerDisplay("{ToString(),nq}")]
public sealed class VfsVolumeSpace : IMessage<VfsVolumeSpace>, IEquatable<VfsVolumeSpace>, IDeepCloneable<VfsVolumeSpace>, IBufferMessage
{
    private static readonly MessageParser<VfsVolumeSpace> _parser = new MessageParser<VfsVolumeSpace>(() => new VfsVolumeSpace());
    private static readonly ulong FreeBytesDefaultValue = 0UL;
    private static readonly ulong TotalBytesDefaultValue = 0UL;

    private UnknownFieldSet _unknownFields;
    private int _hasBits0;

    public const int FreeBytesFieldNumber = 1;
    private ulong freeBytes_;
    public const int TotalBytesFieldNumber = 2;
    private ulong totalBytes_;
    public const int NameFieldNumber = 3;
    private string name_ = "";

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageParser<VfsVolumeSpace> Parser => _parser;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => UdsReflection.Descriptor.MessageTypes[183];

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public VfsVolumeSpace()
    {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public VfsVolumeSpace(VfsVolumeSpace other) : this()
    {
        _hasBits0 = other._hasBits0;
        freeBytes_ = other.freeBytes_;
        totalBytes_ = other.totalBytes_;
        name_ = other.name_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public VfsVolumeSpace Clone() => new VfsVolumeSpace(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ulong FreeBytes
    {
        get => (_hasBits0 & 1) != 0 ? freeBytes_ : FreeBytesDefaultValue;
        set
        {
            _hasBits0 |= 1;
            freeBytes_ = value;
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool HasFreeBytes => (_hasBits0 & 1) != 0;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void ClearFreeBytes()
    {
        _hasBits0 &= ~1;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ulong TotalBytes
    {
        get => (_hasBits0 & 2) != 0 ? totalBytes_ : TotalBytesDefaultValue;
        set
        {
            _hasBits0 |= 2;
            totalBytes_ = value;
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool HasTotalBytes => (_hasBits0 & 2) != 0;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void ClearTotalBytes()
    {
        _hasBits0 &= ~2;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Name
    {
        get => name_;
        set => name_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as VfsVolumeSpace);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(VfsVolumeSpace other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (FreeBytes != other.FreeBytes) return false;
        if (TotalBytes != other.TotalBytes) return false;
        if (Name != other.Name) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (HasFreeBytes) hash ^= FreeBytes.GetHashCode();
        if (HasTotalBytes) hash ^= TotalBytes.GetHashCode();
        if (Name.Length != 0) hash ^= Name.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (HasFreeBytes)
        {
            output.WriteRawTag(8);
            output.WriteUInt64(FreeBytes);
        }
        if (HasTotalBytes)
        {
            output.WriteRawTag(16);
            output.WriteUInt64(TotalBytes);
        }
        if (Name.Length != 0)
        {
            output.WriteRawTag(26);
            output.WriteString(Name);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (HasFreeBytes) size += 1 + CodedOutputStream.ComputeUInt64Size(FreeBytes);
        if (HasTotalBytes) size += 1 + CodedOutputStream.ComputeUInt64Size(TotalBytes);
        if (Name.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Name);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(VfsVolumeSpace other)
    {
        if (other == null) return;
        if (other.HasFreeBytes) FreeBytes = other.FreeBytes;
        if (other.HasTotalBytes) TotalBytes = other.TotalBytes;
        if (other.Name.Length != 0) Name = other.Name;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4)
            {
                return;
            }
            switch (tag)
            {
                case 8:
                    FreeBytes = input.ReadUInt64();
                    break;
                case 16:
                    TotalBytes = input.ReadUInt64();
                    break;
                case 26:
                    Name = input.ReadString();
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

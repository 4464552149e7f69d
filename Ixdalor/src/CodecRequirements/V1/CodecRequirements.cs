using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Entity.Agent.V1;

namespace CodecRequirements.V1;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class StepRow : IMessage<StepRow>, IBufferMessage
{
    private static readonly MessageParser<StepRow> _parser = new(() => new StepRow());
    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageParser<StepRow> Parser => _parser;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => CodecRequirementsReflection.Descriptor.MessageTypes[4];

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepRow()
    {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepRow(StepRow other) : this()
    {
        requirement_ = other.requirement_;
        appearance_ = other.appearance_;
        title_ = other.title_;
        detail_ = other.detail_;
        tag_ = other.tag_;
        action_ = other.action_ != null ? other.action_.Clone() : null;
        showsNabletSettings_ = other.showsNabletSettings_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepRow Clone() => new StepRow(this);

    public const int RequirementFieldNumber = 1;
    private CodecRequirementVfs requirement_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public CodecRequirementVfs Requirement
    {
        get => requirement_;
        set => requirement_ = value;
    }

    public const int AppearanceFieldNumber = 2;
    private StepAppearance appearance_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepAppearance Appearance
    {
        get => appearance_;
        set => appearance_ = value;
    }

    public const int TitleFieldNumber = 3;
    private string title_ = "";

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Title
    {
        get => title_;
        set => title_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public const int DetailFieldNumber = 4;
    private string detail_ = "";

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Detail
    {
        get => detail_;
        set => detail_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public const int TagFieldNumber = 5;
    private string tag_ = "";

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Tag
    {
        get => tag_;
        set => tag_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public const int ActionFieldNumber = 6;
    private StepAction action_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepAction Action
    {
        get => action_;
        set => action_ = value;
    }

    public const int ShowsNabletSettingsFieldNumber = 7;
    private bool showsNabletSettings_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool ShowsNabletSettings
    {
        get => showsNabletSettings_;
        set => showsNabletSettings_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as StepRow);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(StepRow other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Requirement != other.Requirement) return false;
        if (Appearance != other.Appearance) return false;
        if (Title != other.Title) return false;
        if (Detail != other.Detail) return false;
        if (Tag != other.Tag) return false;
        if (!Equals(Action, other.Action)) return false;
        if (ShowsNabletSettings != other.ShowsNabletSettings) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (Requirement != default) hash ^= Requirement.GetHashCode();
        if (Appearance != default) hash ^= Appearance.GetHashCode();
        if (Title.Length != 0) hash ^= Title.GetHashCode();
        if (Detail.Length != 0) hash ^= Detail.GetHashCode();
        if (Tag.Length != 0) hash ^= Tag.GetHashCode();
        if (action_ != null) hash ^= Action.GetHashCode();
        if (ShowsNabletSettings) hash ^= ShowsNabletSettings.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Requirement != default)
        {
            output.WriteRawTag(8);
            output.WriteEnum((int)Requirement);
        }
        if (Appearance != default)
        {
            output.WriteRawTag(16);
            output.WriteEnum((int)Appearance);
        }
        if (Title.Length != 0)
        {
            output.WriteRawTag(26);
            output.WriteString(Title);
        }
        if (Detail.Length != 0)
        {
            output.WriteRawTag(34);
            output.WriteString(Detail);
        }
        if (Tag.Length != 0)
        {
            output.WriteRawTag(42);
            output.WriteString(Tag);
        }
        if (action_ != null)
        {
            output.WriteRawTag(50);
            output.WriteMessage(Action);
        }
        if (ShowsNabletSettings)
        {
            output.WriteRawTag(56);
            output.WriteBool(ShowsNabletSettings);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (Requirement != default) size += 1 + CodedOutputStream.ComputeEnumSize((int)Requirement);
        if (Appearance != default) size += 1 + CodedOutputStream.ComputeEnumSize((int)Appearance);
        if (Title.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Title);
        if (Detail.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Detail);
        if (Tag.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Tag);
        if (action_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Action);
        if (ShowsNabletSettings) size += 1 + 1;
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(StepRow other)
    {
        if (other == null) return;
        if (other.Requirement != default) Requirement = other.Requirement;
        if (other.Appearance != default) Appearance = other.Appearance;
        if (other.Title.Length != 0) Title = other.Title;
        if (other.Detail.Length != 0) Detail = other.Detail;
        if (other.Tag.Length != 0) Tag = other.Tag;
        if (other.action_ != null)
        {
            if (action_ == null) Action = new StepAction();
            Action.MergeFrom(other.Action);
        }
        if (other.ShowsNabletSettings) ShowsNabletSettings = other.ShowsNabletSettings;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                case 8:
                    Requirement = (CodecRequirementVfs)input.ReadEnum();
                    break;
                case 16:
                    Appearance = (StepAppearance)input.ReadEnum();
                    break;
                case 26:
                    Title = input.ReadString();
                    break;
                case 34:
                    Detail = input.ReadString();
                    break;
                case 42:
                    Tag = input.ReadString();
                    break;
                case 50:
                    if (action_ == null) Action = new StepAction();
                    input.ReadMessage(Action);
                    break;
                case 56:
                    ShowsNabletSettings = input.ReadBool();
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

[DebuggerDisplay("{ToString(),nq}")]
public sealed class StepAction : IMessage<StepAction>, IBufferMessage
{
    private static readonly MessageParser<StepAction> _parser = new(() => new StepAction());
    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageParser<StepAction> Parser => _parser;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => CodecRequirementsReflection.Descriptor.MessageTypes[5];

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepAction()
    {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepAction(StepAction other) : this()
    {
        kind_ = other.kind_;
        label_ = other.label_;
        url_ = other.url_;
        text_ = other.text_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepAction Clone() => new StepAction(this);

    public const int KindFieldNumber = 1;
    private StepActionKind kind_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public StepActionKind Kind
    {
        get => kind_;
        set => kind_ = value;
    }

    public const int LabelFieldNumber = 2;
    private string label_ = "";

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Label
    {
        get => label_;
        set => label_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public const int UrlFieldNumber = 3;
    private string url_ = "";

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Url
    {
        get => url_;
        set => url_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    public const int TextFieldNumber = 4;
    private string text_ = "";

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Text
    {
        get => text_;
        set => text_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as StepAction);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(StepAction other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Kind != other.Kind) return false;
        if (Label != other.Label) return false;
        if (Url != other.Url) return false;
        if (Text != other.Text) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (Kind != default) hash ^= Kind.GetHashCode();
        if (Label.Length != 0) hash ^= Label.GetHashCode();
        if (Url.Length != 0) hash ^= Url.GetHashCode();
        if (Text.Length != 0) hash ^= Text.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Kind != default)
        {
            output.WriteRawTag(8);
            output.WriteEnum((int)Kind);
        }
        if (Label.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(Label);
        }
        if (Url.Length != 0)
        {
            output.WriteRawTag(26);
            output.WriteString(Url);
        }
        if (Text.Length != 0)
        {
            output.WriteRawTag(34);
            output.WriteString(Text);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (Kind != default) size += 1 + CodedOutputStream.ComputeEnumSize((int)Kind);
        if (Label.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Label);
        if (Url.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Url);
        if (Text.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Text);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(StepAction other)
    {
        if (other == null) return;
        if (other.Kind != default) Kind = other.Kind;
        if (other.Label.Length != 0) Label = other.Label;
        if (other.Url.Length != 0) Url = other.Url;
        if (other.Text.Length != 0) Text = other.Text;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                case 8:
                    Kind = (StepActionKind)input.ReadEnum();
                    break;
                case 18:
                    Label = input.ReadString();
                    break;
                case 26:
                    Url = input.ReadString();
                    break;
                case 34:
                    Text = input.ReadString();
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

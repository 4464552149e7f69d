using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace LinkReview.V1
{
	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class PresentRequest : IMessage<PresentRequest>, IMessage, IEquatable<PresentRequest>, IDeepCloneable<PresentRequest>, IBufferMessage
	{
		private static readonly MessageParser<PresentRequest> _parser = new MessageParser<PresentRequest>(() => new PresentRequest());
		private UnknownFieldSet _unknownFields;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static MessageParser<PresentRequest> Parser => _parser;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static MessageDescriptor Descriptor => LinkReviewReflection.Descriptor.MessageTypes[1];

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		MessageDescriptor IMessage.Descriptor => Descriptor;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public PresentRequest()
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public PresentRequest(PresentRequest other) : this()
		{
			linkName_ = other.linkName_;
			senderName_ = other.senderName_;
			canComment_ = other.canComment_;
			canDownload_ = other.canDownload_;
			signedIn_ = other.signedIn_;
			path_ = other.path_.Clone();
			entries_ = other.entries_.Clone();
			search_ = other.search_;
			chosenView_ = other.chosenView_;
			selected_ = other.selected_;
			moreToRead_ = other.moreToRead_;
			moreFailed_ = other.moreFailed_;
			oneFile_ = other.oneFile_;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public PresentRequest Clone() => new PresentRequest(this);

		public const int LinkNameFieldNumber = 1;
		private string linkName_ = "";
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public string LinkName
		{
			get => linkName_;
			set => linkName_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public const int SenderNameFieldNumber = 2;
		private string senderName_ = "";
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public string SenderName
		{
			get => senderName_;
			set => senderName_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public const int CanCommentFieldNumber = 3;
		private bool canComment_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool CanComment
		{
			get => canComment_;
			set => canComment_ = value;
		}

		public const int CanDownloadFieldNumber = 4;
		private bool canDownload_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool CanDownload
		{
			get => canDownload_;
			set => canDownload_ = value;
		}

		public const int SignedInFieldNumber = 5;
		private bool signedIn_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool SignedIn
		{
			get => signedIn_;
			set => signedIn_ = value;
		}

		public const int PathFieldNumber = 6;
		private static readonly FieldCodec<string> _repeated_path_codec = FieldCodec.ForString(50);
		private readonly RepeatedField<string> path_ = new RepeatedField<string>();
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RepeatedField<string> Path => path_;

		public const int EntriesFieldNumber = 7;
		private static readonly FieldCodec<Entry> _repeated_entries_codec = FieldCodec.ForMessage(58, Entry.Parser);
		private readonly RepeatedField<Entry> entries_ = new RepeatedField<Entry>();
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public RepeatedField<Entry> Entries => entries_;

		public const int SearchFieldNumber = 8;
		private string search_ = "";
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public string Search
		{
			get => search_;
			set => search_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public const int ChosenViewFieldNumber = 9;
		private ViewMode chosenView_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public ViewMode ChosenView
		{
			get => chosenView_;
			set => chosenView_ = value;
		}

		public const int SelectedFieldNumber = 10;
		private string selected_ = "";
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public string Selected
		{
			get => selected_;
			set => selected_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public const int MoreToReadFieldNumber = 11;
		private bool moreToRead_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool MoreToRead
		{
			get => moreToRead_;
			set => moreToRead_ = value;
		}

		public const int MoreFailedFieldNumber = 12;
		private bool moreFailed_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool MoreFailed
		{
			get => moreFailed_;
			set => moreFailed_ = value;
		}

		public const int OneFileFieldNumber = 13;
		private bool oneFile_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool OneFile
		{
			get => oneFile_;
			set => oneFile_ = value;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override bool Equals(object other) => Equals(other as PresentRequest);

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool Equals(PresentRequest other)
		{
			if (ReferenceEquals(other, null))
				return false;
			if (ReferenceEquals(other, this))
				return true;
			if (LinkName != other.LinkName) return false;
			if (SenderName != other.SenderName) return false;
			if (CanComment != other.CanComment) return false;
			if (CanDownload != other.CanDownload) return false;
			if (SignedIn != other.SignedIn) return false;
			if (!path_.Equals(other.path_)) return false;
			if (!entries_.Equals(other.entries_)) return false;
			if (Search != other.Search) return false;
			if (ChosenView != other.ChosenView) return false;
			if (Selected != other.Selected) return false;
			if (MoreToRead != other.MoreToRead) return false;
			if (MoreFailed != other.MoreFailed) return false;
			if (OneFile != other.OneFile) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (LinkName.Length != 0) hash ^= LinkName.GetHashCode();
			if (SenderName.Length != 0) hash ^= SenderName.GetHashCode();
			if (CanComment) hash ^= CanComment.GetHashCode();
			if (CanDownload) hash ^= CanDownload.GetHashCode();
			if (SignedIn) hash ^= SignedIn.GetHashCode();
			hash ^= path_.GetHashCode();
			hash ^= entries_.GetHashCode();
			if (Search.Length != 0) hash ^= Search.GetHashCode();
			if (ChosenView != default(ViewMode)) hash ^= ChosenView.GetHashCode();
			if (Selected.Length != 0) hash ^= Selected.GetHashCode();
			if (MoreToRead) hash ^= MoreToRead.GetHashCode();
			if (MoreFailed) hash ^= MoreFailed.GetHashCode();
			if (OneFile) hash ^= OneFile.GetHashCode();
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
			if (LinkName.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(LinkName);
			}
			if (SenderName.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(SenderName);
			}
			if (CanComment)
			{
				output.WriteRawTag(24);
				output.WriteBool(CanComment);
			}
			if (CanDownload)
			{
				output.WriteRawTag(32);
				output.WriteBool(CanDownload);
			}
			if (SignedIn)
			{
				output.WriteRawTag(40);
				output.WriteBool(SignedIn);
			}
			path_.WriteTo(ref output, _repeated_path_codec);
			entries_.WriteTo(ref output, _repeated_entries_codec);
			if (Search.Length != 0)
			{
				output.WriteRawTag(66);
				output.WriteString(Search);
			}
			if (ChosenView != default(ViewMode))
			{
				output.WriteRawTag(72);
				output.WriteEnum((int)ChosenView);
			}
			if (Selected.Length != 0)
			{
				output.WriteRawTag(82);
				output.WriteString(Selected);
			}
			if (MoreToRead)
			{
				output.WriteRawTag(88);
				output.WriteBool(MoreToRead);
			}
			if (MoreFailed)
			{
				output.WriteRawTag(96);
				output.WriteBool(MoreFailed);
			}
			if (OneFile)
			{
				output.WriteRawTag(104);
				output.WriteBool(OneFile);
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
			if (LinkName.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(LinkName);
			if (SenderName.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(SenderName);
			if (CanComment) size += 1 + 1;
			if (CanDownload) size += 1 + 1;
			if (SignedIn) size += 1 + 1;
			size += path_.CalculateSize(_repeated_path_codec);
			size += entries_.CalculateSize(_repeated_entries_codec);
			if (Search.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Search);
			if (ChosenView != default(ViewMode)) size += 1 + CodedOutputStream.ComputeEnumSize((int)ChosenView);
			if (Selected.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Selected);
			if (MoreToRead) size += 1 + 1;
			if (MoreFailed) size += 1 + 1;
			if (OneFile) size += 1 + 1;
			if (_unknownFields != null) size += _unknownFields.CalculateSize();
			return size;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(PresentRequest other)
		{
			if (other == null)
				return;
			if (other.LinkName.Length != 0) LinkName = other.LinkName;
			if (other.SenderName.Length != 0) SenderName = other.SenderName;
			if (other.CanComment) CanComment = other.CanComment;
			if (other.CanDownload) CanDownload = other.CanDownload;
			if (other.SignedIn) SignedIn = other.SignedIn;
			path_.Add((IEnumerable<string>)other.path_);
			entries_.Add((IEnumerable<Entry>)other.entries_);
			if (other.Search.Length != 0) Search = other.Search;
			if (other.ChosenView != default(ViewMode)) ChosenView = other.ChosenView;
			if (other.Selected.Length != 0) Selected = other.Selected;
			if (other.MoreToRead) MoreToRead = other.MoreToRead;
			if (other.MoreFailed) MoreFailed = other.MoreFailed;
			if (other.OneFile) OneFile = other.OneFile;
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
				if ((tag & 7) == 4)
					return;
				switch (tag)
				{
					case 10:
						LinkName = input.ReadString();
						break;
					case 18:
						SenderName = input.ReadString();
						break;
					case 24:
						CanComment = input.ReadBool();
						break;
					case 32:
						CanDownload = input.ReadBool();
						break;
					case 40:
						SignedIn = input.ReadBool();
						break;
					case 50:
						path_.AddEntriesFrom(ref input, _repeated_path_codec);
						break;
					case 58:
						entries_.AddEntriesFrom(ref input, _repeated_entries_codec);
						break;
					case 66:
						Search = input.ReadString();
						break;
					case 72:
						ChosenView = (ViewMode)input.ReadEnum();
						break;
					case 82:
						Selected = input.ReadString();
						break;
					case 88:
						MoreToRead = input.ReadBool();
						break;
					case 96:
						MoreFailed = input.ReadBool();
						break;
					case 104:
						OneFile = input.ReadBool();
						break;
					default:
						_unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
				}
			}
		}
	}

	[DebuggerDisplay("{ToString(),nq}")]
	public sealed class Crumb : IMessage<Crumb>, IMessage, IEquatable<Crumb>, IDeepCloneable<Crumb>, IBufferMessage
	{
		private static readonly MessageParser<Crumb> _parser = new MessageParser<Crumb>(() => new Crumb());
		private UnknownFieldSet _unknownFields;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static MessageParser<Crumb> Parser => _parser;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public static MessageDescriptor Descriptor => LinkReviewReflection.Descriptor.MessageTypes[2];

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		MessageDescriptor IMessage.Descriptor => Descriptor;

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public Crumb()
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public Crumb(Crumb other) : this()
		{
			name_ = other.name_;
			depth_ = other.depth_;
			_unknownFields = UnknownFieldSet.Clone(other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public Crumb Clone() => new Crumb(this);

		public const int NameFieldNumber = 1;
		private string name_ = "";
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public string Name
		{
			get => name_;
			set => name_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public const int DepthFieldNumber = 2;
		private uint depth_;
		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public uint Depth
		{
			get => depth_;
			set => depth_ = value;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override bool Equals(object other) => Equals(other as Crumb);

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public bool Equals(Crumb other)
		{
			if (ReferenceEquals(other, null))
				return false;
			if (ReferenceEquals(other, this))
				return true;
			if (Name != other.Name) return false;
			if (Depth != other.Depth) return false;
			return Equals(_unknownFields, other._unknownFields);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public override int GetHashCode()
		{
			int hash = 1;
			if (Name.Length != 0) hash ^= Name.GetHashCode();
			if (Depth != 0) hash ^= Depth.GetHashCode();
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
			if (Name.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Name);
			}
			if (Depth != 0)
			{
				output.WriteRawTag(16);
				output.WriteUInt32(Depth);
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
			if (Name.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Name);
			if (Depth != 0) size += 1 + CodedOutputStream.ComputeUInt32Size(Depth);
			if (_unknownFields != null) size += _unknownFields.CalculateSize();
			return size;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("protoc", null)]
		public void MergeFrom(Crumb other)
		{
			if (other == null)
				return;
			if (other.Name.Length != 0) Name = other.Name;
			if (other.Depth != 0) Depth = other.Depth;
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
				if ((tag & 7) == 4)
					return;
				switch (tag)
				{
					case 10:
						Name = input.ReadString();
						break;
					case 16:
						Depth = input.ReadUInt32();
						break;
					default:
						_unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
						break;
				}
			}
		}
	}
}

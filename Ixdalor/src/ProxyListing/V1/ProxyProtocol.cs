/*
 * Defines three protocol buffer message types for a transfer: a request that carries dragged
 * entries, listing jobs and a flag; the fields of one dragged entry; and a result that carries an
 * answered flag and transfer sources. Each type reads and writes the protobuf wire format through
 * its explicit IBufferMessage methods, and the public WriteTo, MergeFrom and static Parser all
 * route into those methods. Scalar fields are written only when they differ from their default,
 * except ShownPath, whose presence is tracked by a null backing field. CalculateSize must count
 * exactly the bytes InternalWriteTo emits, so the two must change together.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace ProxyListing.V1
{
    /// <summary>Dragged entries and listing jobs that make up one transfer request.</summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyTransferSourcesRequest :
        IMessage<ProxyTransferSourcesRequest>,
        IEquatable<ProxyTransferSourcesRequest>,
        IDeepCloneable<ProxyTransferSourcesRequest>,
        IBufferMessage
    {
        /// <summary>
        /// Field numbers from the schema, combined with a wire type, give the tags used below:
        /// field 3 as a varint is (3 &lt;&lt; 3) | 0 = 24.
        /// </summary>
        public const int DraggedFieldNumber = 1;
        public const int JobsFieldNumber = 2;
        public const int WithinOneComputerFieldNumber = 3;

        /// <summary>
        /// Shared parser whose factory gives each parse a fresh empty instance, which
        /// InternalMergeFrom then fills.
        /// </summary>
        private static readonly MessageParser<ProxyTransferSourcesRequest> _parser =
            new MessageParser<ProxyTransferSourcesRequest>(() => new ProxyTransferSourcesRequest());

        /// <summary>
        /// Tag 10 is field 1 with wire type 2 (length-delimited), so each dragged entry is written
        /// as its own length-prefixed submessage.
        /// </summary>
        private static readonly FieldCodec<ProxyDraggedEntry> _repeatedDraggedCodec =
            FieldCodec.ForMessage(10u, ProxyDraggedEntry.Parser);

        /// <summary>
        /// Tag 18 is field 2, length-delimited, and is used once for each listing job.
        /// </summary>
        private static readonly FieldCodec<ProxyListingJob> _repeatedJobsCodec =
            FieldCodec.ForMessage(18u, ProxyListingJob.Parser);

        /// <summary>
        /// Holds fields whose tags this type does not recognise, so they survive a parse and
        /// rewrite; it stays null until one is met.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// The field is readonly, yet the copy constructor replaces it with a clone, which
        /// constructors are allowed to do.
        /// </summary>
        private readonly RepeatedField<ProxyDraggedEntry> dragged_ = new RepeatedField<ProxyDraggedEntry>();
        private readonly RepeatedField<ProxyListingJob> jobs_ = new RepeatedField<ProxyListingJob>();
        private bool withinOneComputer_;

        public static MessageParser<ProxyTransferSourcesRequest> Parser => _parser;

        /// <summary>
        /// Picks entry 7 of the reflection descriptor's message list; the index must follow the
        /// order in which the schema declares its messages.
        /// </summary>
        public static MessageDescriptor Descriptor => ProxyListingReflection.Descriptor.MessageTypes[7];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public ProxyTransferSourcesRequest()
        {
        }

        /// <summary>
        /// Deep copy: RepeatedField.Clone clones each message element, so edits to the copy's
        /// entries or jobs do not reach the source.
        /// </summary>
        public ProxyTransferSourcesRequest(ProxyTransferSourcesRequest other) : this()
        {
            dragged_ = other.dragged_.Clone();
            jobs_ = other.jobs_.Clone();
            withinOneComputer_ = other.withinOneComputer_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public ProxyTransferSourcesRequest Clone() => new ProxyTransferSourcesRequest(this);

        /// <summary>
        /// Exposed without a setter; callers add, remove or clear items through the returned
        /// collection.
        /// </summary>
        public RepeatedField<ProxyDraggedEntry> Dragged => dragged_;

        public RepeatedField<ProxyListingJob> Jobs => jobs_;

        public bool WithinOneComputer
        {
            get => withinOneComputer_;
            set => withinOneComputer_ = value;
        }

        public override bool Equals(object other) => Equals(other as ProxyTransferSourcesRequest);

        /// <summary>
        /// Compares the lists element by element in order, then the flag, then the unknown fields,
        /// so two requests holding the same entries in a different order are unequal.
        /// </summary>
        public bool Equals(ProxyTransferSourcesRequest other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            if (!dragged_.Equals(other.dragged_))
                return false;
            if (!jobs_.Equals(other.jobs_))
                return false;
            if (WithinOneComputer != other.WithinOneComputer)
                return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// XOR of the field hashes, seeded with 1; a false flag is skipped and adds nothing,
        /// matching how it is left off the wire.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= dragged_.GetHashCode();
            hash ^= jobs_.GetHashCode();
            if (WithinOneComputer)
                hash ^= WithinOneComputer.GetHashCode();
            if (_unknownFields != null)
                hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString() => JsonFormatter.ToDiagnosticString(this);

        public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

        /// <summary>
        /// Writes fields in ascending field-number order, then any unknown fields kept from an
        /// earlier parse.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            dragged_.WriteTo(ref output, _repeatedDraggedCodec);
            jobs_.WriteTo(ref output, _repeatedJobsCodec);
            // False is the default and is not written, so a reader treats an absent field as
            // false.
            if (WithinOneComputer)
            {
                output.WriteRawTag(24);
                output.WriteBool(WithinOneComputer);
            }
            _unknownFields?.WriteTo(ref output);
        }

        public int CalculateSize()
        {
            int size = 0;
            size += dragged_.CalculateSize(_repeatedDraggedCodec);
            size += jobs_.CalculateSize(_repeatedJobsCodec);
            // Two bytes: one for tag 24 and one for the varint value 1.
            if (WithinOneComputer)
                size += 2;
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        /// <summary>
        /// Lists are appended, not replaced: merging a request with two entries into one with one
        /// entry gives three.
        /// </summary>
        public void MergeFrom(ProxyTransferSourcesRequest other)
        {
            if (other == null)
                return;
            dragged_.Add(other.dragged_);
            jobs_.Add(other.jobs_);
            // Only a true value is copied, so a merge can set the flag but never clear it.
            if (other.WithinOneComputer)
                WithinOneComputer = other.WithinOneComputer;
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of the input.
        /// </summary>
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                // Low three bits equal to 4 mark the end-group wire type; returning here ends the
                // message when it is parsed as a group.
                if ((tag & 7u) == 4u)
                    return;
                switch (tag)
                {
                    case 10:
                        // Each occurrence of tag 10 appends one entry, so entries spread across
                        // the stream collect in stream order.
                        dragged_.AddEntriesFrom(ref input, _repeatedDraggedCodec);
                        break;
                    case 18:
                        jobs_.AddEntriesFrom(ref input, _repeatedJobsCodec);
                        break;
                    case 24:
                        // A repeated tag overwrites the earlier value, so the last value read
                        // wins.
                        WithinOneComputer = input.ReadBool();
                        break;
                    default:
                        // Unrecognised tags are stored rather than rejected, including a known
                        // field number with another wire type, such as field 3 arriving as tag 26.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>One item the user dragged.</summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyDraggedEntry :
        IMessage<ProxyDraggedEntry>,
        IEquatable<ProxyDraggedEntry>,
        IDeepCloneable<ProxyDraggedEntry>,
        IBufferMessage
    {
        public const int SriFieldNumber = 1;
        public const int ShownPathFieldNumber = 2;
        public const int IsDirectoryFieldNumber = 3;
        public const int IsInventedFieldNumber = 4;

        private static readonly MessageParser<ProxyDraggedEntry> _parser =
            new MessageParser<ProxyDraggedEntry>(() => new ProxyDraggedEntry());

        /// <summary>
        /// Value returned by ShownPath when no path has been set.
        /// </summary>
        private static readonly string ShownPathDefaultValue = "";

        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// Never null: it starts as "" and the setter rejects null.
        /// </summary>
        private string sri_ = "";
        /// <summary>
        /// Null means not set, which differs from being set to the empty string; HasShownPath, the
        /// writer and MergeFrom all rely on that difference.
        /// </summary>
        private string shownPath_;
        private bool isDirectory_;
        private bool isInvented_;

        public static MessageParser<ProxyDraggedEntry> Parser => _parser;

        /// <summary>
        /// Entry 8 of the descriptor's message list.
        /// </summary>
        public static MessageDescriptor Descriptor => ProxyListingReflection.Descriptor.MessageTypes[8];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public ProxyDraggedEntry()
        {
        }

        public ProxyDraggedEntry(ProxyDraggedEntry other) : this()
        {
            sri_ = other.sri_;
            shownPath_ = other.shownPath_;
            isDirectory_ = other.isDirectory_;
            isInvented_ = other.isInvented_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public ProxyDraggedEntry Clone() => new ProxyDraggedEntry(this);

        public string Sri
        {
            get => sri_;
            // CheckNotNull throws ArgumentNullException on null, so assigning "" is the way to
            // empty the value.
            set => sri_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        public string ShownPath
        {
            // Returns "" when unset, so this getter alone cannot tell an unset path from an empty
            // one; use HasShownPath for that.
            get => shownPath_ ?? ShownPathDefaultValue;
            set => shownPath_ = ProtoPreconditions.CheckNotNull(value, "value");
        }

        public bool HasShownPath => shownPath_ != null;

        /// <summary>
        /// Returns the path to the unset state, so it is neither written nor copied by MergeFrom.
        /// </summary>
        public void ClearShownPath()
        {
            shownPath_ = null;
        }

        public bool IsDirectory
        {
            get => isDirectory_;
            set => isDirectory_ = value;
        }

        public bool IsInvented
        {
            get => isInvented_;
            set => isInvented_ = value;
        }

        public override bool Equals(object other) => Equals(other as ProxyDraggedEntry);

        public bool Equals(ProxyDraggedEntry other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            if (Sri != other.Sri)
                return false;
            // Compares through the getter, so an unset path and a path set to "" count as equal
            // here.
            if (ShownPath != other.ShownPath)
                return false;
            if (IsDirectory != other.IsDirectory)
                return false;
            if (IsInvented != other.IsInvented)
                return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // An empty Sri counts as unset and is left out of the hash, just as it is left out of
            // the output.
            if (Sri.Length != 0)
                hash ^= Sri.GetHashCode();
            if (HasShownPath)
                hash ^= ShownPath.GetHashCode();
            if (IsDirectory)
                hash ^= IsDirectory.GetHashCode();
            if (IsInvented)
                hash ^= IsInvented.GetHashCode();
            if (_unknownFields != null)
                hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString() => JsonFormatter.ToDiagnosticString(this);

        public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Tag 10 followed by the length-prefixed UTF-8 bytes; an empty Sri writes nothing at
            // all.
            if (Sri.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(Sri);
            }
            // Written whenever present, even when empty: ShownPath "" yields tag 18 followed by a
            // zero length byte.
            if (HasShownPath)
            {
                output.WriteRawTag(18);
                output.WriteString(ShownPath);
            }
            if (IsDirectory)
            {
                output.WriteRawTag(24);
                output.WriteBool(IsDirectory);
            }
            if (IsInvented)
            {
                output.WriteRawTag(32);
                output.WriteBool(IsInvented);
            }
            _unknownFields?.WriteTo(ref output);
        }

        public int CalculateSize()
        {
            int size = 0;
            // Example: Sri "abc" adds 1 tag byte plus ComputeStringSize, which is 1 length byte
            // and 3 data bytes, for a total of 5.
            if (Sri.Length != 0)
                size += 1 + CodedOutputStream.ComputeStringSize(Sri);
            if (HasShownPath)
                size += 1 + CodedOutputStream.ComputeStringSize(ShownPath);
            if (IsDirectory)
                size += 2;
            if (IsInvented)
                size += 2;
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        public void MergeFrom(ProxyDraggedEntry other)
        {
            if (other == null)
                return;
            // Empty strings and false flags in other never overwrite, but a ShownPath that is
            // present is copied even when it is empty.
            if (other.Sri.Length != 0)
                Sri = other.Sri;
            if (other.HasShownPath)
                ShownPath = other.ShownPath;
            if (other.IsDirectory)
                IsDirectory = other.IsDirectory;
            if (other.IsInvented)
                IsInvented = other.IsInvented;
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                if ((tag & 7u) == 4u)
                    return;
                switch (tag)
                {
                    case 10:
                        Sri = input.ReadString();
                        break;
                    case 18:
                        // Goes through the setter, so any parsed tag 18 leaves HasShownPath true,
                        // even for an empty string.
                        ShownPath = input.ReadString();
                        break;
                    case 24:
                        IsDirectory = input.ReadBool();
                        break;
                    case 32:
                        IsInvented = input.ReadBool();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }

    /// <summary>Answer to a transfer request with the resolved sources.</summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyTransferSourcesResult :
        IMessage<ProxyTransferSourcesResult>,
        IEquatable<ProxyTransferSourcesResult>,
        IDeepCloneable<ProxyTransferSourcesResult>,
        IBufferMessage
    {
        public const int AnsweredFieldNumber = 1;
        public const int SourcesFieldNumber = 2;

        private static readonly MessageParser<ProxyTransferSourcesResult> _parser =
            new MessageParser<ProxyTransferSourcesResult>(() => new ProxyTransferSourcesResult());

        /// <summary>
        /// Tag 18 is field 2, length-delimited; field 1 is the varint Answered under tag 8.
        /// </summary>
        private static readonly FieldCodec<ProxyTransferSource> _repeatedSourcesCodec =
            FieldCodec.ForMessage(18u, ProxyTransferSource.Parser);

        private UnknownFieldSet _unknownFields;
        /// <summary>
        /// False by default, so when the field is absent on the wire the result reads as not
        /// answered.
        /// </summary>
        private bool answered_;
        private readonly RepeatedField<ProxyTransferSource> sources_ = new RepeatedField<ProxyTransferSource>();

        public static MessageParser<ProxyTransferSourcesResult> Parser => _parser;

        /// <summary>
        /// Entry 9 of the descriptor's message list.
        /// </summary>
        public static MessageDescriptor Descriptor => ProxyListingReflection.Descriptor.MessageTypes[9];

        MessageDescriptor IMessage.Descriptor => Descriptor;

        public ProxyTransferSourcesResult()
        {
        }

        /// <summary>
        /// Same deep-copy pattern as the request: sources are cloned element by element.
        /// </summary>
        public ProxyTransferSourcesResult(ProxyTransferSourcesResult other) : this()
        {
            answered_ = other.answered_;
            sources_ = other.sources_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public ProxyTransferSourcesResult Clone() => new ProxyTransferSourcesResult(this);

        public bool Answered
        {
            get => answered_;
            set => answered_ = value;
        }

        public RepeatedField<ProxyTransferSource> Sources => sources_;

        public override bool Equals(object other) => Equals(other as ProxyTransferSourcesResult);

        public bool Equals(ProxyTransferSourcesResult other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(other, this))
                return true;
            if (Answered != other.Answered)
                return false;
            if (!sources_.Equals(other.sources_))
                return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (Answered)
                hash ^= Answered.GetHashCode();
            hash ^= sources_.GetHashCode();
            if (_unknownFields != null)
                hash ^= _unknownFields.GetHashCode();
            return hash;
        }

        public override string ToString() => JsonFormatter.ToDiagnosticString(this);

        public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

        /// <summary>
        /// Answered goes first under tag 8, then each source under tag 18, then any unknown fields.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (Answered)
            {
                output.WriteRawTag(8);
                output.WriteBool(Answered);
            }
            sources_.WriteTo(ref output, _repeatedSourcesCodec);
            _unknownFields?.WriteTo(ref output);
        }

        public int CalculateSize()
        {
            int size = 0;
            // Tag 8 plus one value byte, written only for true.
            if (Answered)
                size += 2;
            size += sources_.CalculateSize(_repeatedSourcesCodec);
            if (_unknownFields != null)
                size += _unknownFields.CalculateSize();
            return size;
        }

        public void MergeFrom(ProxyTransferSourcesResult other)
        {
            if (other == null)
                return;
            // As with the request flag, a merge can set Answered but never reset it.
            if (other.Answered)
                Answered = other.Answered;
            // Appends the other result's sources after the existing ones.
            sources_.Add(other.sources_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0u)
            {
                if ((tag & 7u) == 4u)
                    return;
                switch (tag)
                {
                    case 8:
                        Answered = input.ReadBool();
                        break;
                    case 18:
                        // Each tag 18 adds one source, keeping stream order.
                        sources_.AddEntriesFrom(ref input, _repeatedSourcesCodec);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
    }
}

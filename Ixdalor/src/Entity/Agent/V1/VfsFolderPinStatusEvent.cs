/*
 * Defines a protocol buffers message made of a folder id, two strings, file and byte counters, an
 * optional sub-message, an optional timestamp field, and two independent oneof groups, and
 * converts it to and from the wire format through the Google.Protobuf runtime. Each oneof group
 * keeps its members in one shared object slot plus a case enum, so it holds at most one status
 * member and at most one state member at a time. Writing runs WriteTo into InternalWriteTo, and
 * CalculateSize predicts the same byte count. Parsing runs Parser or MergeFrom(CodedInputStream)
 * into InternalMergeFrom, which routes each tag through the property setters. Tags it does not
 * recognize are kept in _unknownFields and written back out.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Entity.Agent.V1
{
    /// <summary>
    /// Implements the Google.Protobuf interfaces for parsing, merging, deep cloning, value equality
    /// and buffer-based writing; the debugger display shows the JSON text that ToString produces.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class VfsFolderPinStatusEvent : pb::IMessage<VfsFolderPinStatusEvent>, pb::IMessage, global::System.IEquatable<VfsFolderPinStatusEvent>, pb::IDeepCloneable<VfsFolderPinStatusEvent>, pb::IBufferMessage
    {
        /// <summary>
        /// Shared parser instance whose factory creates a fresh empty message for each parse, which
        /// InternalMergeFrom then fills tag by tag.
        /// </summary>
        private static readonly pb::MessageParser<VfsFolderPinStatusEvent> _parser = new pb::MessageParser<VfsFolderPinStatusEvent>(() => new VfsFolderPinStatusEvent());
        /// <summary>
        /// Fields read from the wire whose tags this class does not handle. It stays null until the
        /// first such field arrives, and InternalWriteTo and CalculateSize both include it, so
        /// those bytes survive a parse-and-write round trip.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Presence bits for fields with explicit presence. Only bit 0 is used, and it records
        /// whether CreatedAtUnix was set, so an explicit zero can be told apart from an absent
        /// value.
        /// </summary>
        private int _hasBits0;

        /// <summary>
        /// Entry point for parsing, e.g. Parser.ParseFrom(bytes), backed by the static _parser
        /// above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<VfsFolderPinStatusEvent> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // Looks the message up by index 141 in the MessageTypes list of the UdsReflection file
            // descriptor. The index has to match this message's position in that descriptor, or
            // reflection would describe a different type.
            get { return UdsReflection.Descriptor.MessageTypes[141]; }
        }

        /// <summary>
        /// Explicit IMessage implementation, so code that only knows the interface reaches the same
        /// static descriptor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        /// <summary>
        /// Leaves every field at its default: numbers zero, strings empty, FolderVerifyProgress
        /// null, both oneof cases None, no presence bit set and no unknown fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinStatusEvent()
        {
        }

        /// <summary>
        /// Copy constructor behind Clone. Scalars are copied by value and strings by reference,
        /// which is safe to share because C# strings are immutable. Every sub-message goes through
        /// its own Clone, so the new message holds no sub-message object that other also holds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinStatusEvent(VfsFolderPinStatusEvent other) : this()
        {
            // Copying the presence bits keeps HasCreatedAtUnix in step with the createdAtUnix_
            // value copied below. Copying only the value would make a set CreatedAtUnix read back
            // as its default 0.
            _hasBits0 = other._hasBits0;
            folderId_ = other.folderId_;
            sri_ = other.sri_;
            nfsPath_ = other.nfsPath_;
            fileCount_ = other.fileCount_;
            bytesTotal_ = other.bytesTotal_;
            filesReady_ = other.filesReady_;
            filesFailed_ = other.filesFailed_;
            bytesPresent_ = other.bytesPresent_;
            // A null FolderVerifyProgress stays null, so the copy also reports it as absent and
            // skips it when writing.
            folderVerifyProgress_ = other.folderVerifyProgress_ != null ? other.folderVerifyProgress_.Clone() : null;
            createdAtUnix_ = other.createdAtUnix_;
            // Only the populated status member is copied. Assigning through the property sets
            // status_ and statusCase_ together, and a source whose case is None leaves the copy at
            // None.
            switch (other.StatusCase)
            {
                case StatusOneofCase.Queued:
                    Queued = other.Queued.Clone();
                    break;
                case StatusOneofCase.Scanning:
                    Scanning = other.Scanning.Clone();
                    break;
                case StatusOneofCase.Pinning:
                    Pinning = other.Pinning.Clone();
                    break;
                case StatusOneofCase.Verifying:
                    Verifying = other.Verifying.Clone();
                    break;
                case StatusOneofCase.Ready:
                    Ready = other.Ready.Clone();
                    break;
                case StatusOneofCase.Partial:
                    Partial = other.Partial.Clone();
                    break;
                case StatusOneofCase.Error:
                    Error = other.Error.Clone();
                    break;
                case StatusOneofCase.Paused:
                    Paused = other.Paused.Clone();
                    break;
                case StatusOneofCase.Parked:
                    Parked = other.Parked.Clone();
                    break;
            }

            // The state oneof is independent of the status oneof, so one message can carry one
            // member of each. It is copied the same way.
            switch (other.StateCase)
            {
                case StateOneofCase.FolderQueued:
                    FolderQueued = other.FolderQueued.Clone();
                    break;
                case StateOneofCase.FolderScanning:
                    FolderScanning = other.FolderScanning.Clone();
                    break;
                case StateOneofCase.FolderBackfilling:
                    FolderBackfilling = other.FolderBackfilling.Clone();
                    break;
                case StateOneofCase.FolderVerifying:
                    FolderVerifying = other.FolderVerifying.Clone();
                    break;
                case StateOneofCase.FolderDeepVerifying:
                    FolderDeepVerifying = other.FolderDeepVerifying.Clone();
                    break;
                case StateOneofCase.FolderAwaitingRetry:
                    FolderAwaitingRetry = other.FolderAwaitingRetry.Clone();
                    break;
                case StateOneofCase.FolderReady:
                    FolderReady = other.FolderReady.Clone();
                    break;
                case StateOneofCase.FolderPartial:
                    FolderPartial = other.FolderPartial.Clone();
                    break;
                case StateOneofCase.FolderFailed:
                    FolderFailed = other.FolderFailed.Clone();
                    break;
                case StateOneofCase.FolderDetached:
                    FolderDetached = other.FolderDetached.Clone();
                    break;
                case StateOneofCase.FolderSuspended:
                    FolderSuspended = other.FolderSuspended.Clone();
                    break;
                case StateOneofCase.FolderSourceOffline:
                    FolderSourceOffline = other.FolderSourceOffline.Clone();
                    break;
            }

            // Unknown fields are cloned as well, so the copy writes them back out just as the
            // source would.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Deep clone for IDeepCloneable; it delegates to the copy constructor above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinStatusEvent Clone()
        {
            return new VfsFolderPinStatusEvent(this);
        }

        /// <summary>
        /// Field numbers are part of the wire format. Each one is shifted left by three and
        /// combined with a wire type to form the tag used in InternalWriteTo and InternalMergeFrom.
        /// For example, field 1 with varint wire type 0 gives tag 8.
        /// </summary>
        public const int FolderIdFieldNumber = 1;
        /// <summary>
        /// Scalar without presence: 0 means unset, so a zero FolderId is neither written by
        /// InternalWriteTo nor copied by MergeFrom.
        /// </summary>
        private ulong folderId_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong FolderId
        {
            get { return folderId_; }
            set { folderId_ = value; }
        }

        public const int SriFieldNumber = 2;
        /// <summary>
        /// Starts as the empty string, not null, so the Length checks in writing, sizing, hashing
        /// and merging need no null test. An empty Sri counts as absent and is not written.
        /// </summary>
        private string sri_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Sri
        {
            get { return sri_; }
            // Rejects null with an ArgumentNullException from ProtoPreconditions. This keeps the
            // non-null invariant that the Length checks elsewhere rely on.
            set { sri_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int NfsPathFieldNumber = 3;
        /// <summary>
        /// Same empty-string default and null check as Sri. Field 3 is written under tag 26, i.e.
        /// (3 &lt;&lt; 3) | 2 for a length-delimited string.
        /// </summary>
        private string nfsPath_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string NfsPath
        {
            get { return nfsPath_; }
            set { nfsPath_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int FileCountFieldNumber = 4;
        /// <summary>
        /// 32-bit unsigned counter, written as a varint under tag 32, i.e. (4 &lt;&lt; 3) | 0, and
        /// skipped when zero.
        /// </summary>
        private uint fileCount_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint FileCount
        {
            get { return fileCount_; }
            set { fileCount_ = value; }
        }

        public const int BytesTotalFieldNumber = 5;
        /// <summary>
        /// 64-bit unsigned counter under tag 40. Like the other plain scalars, it is left off the
        /// wire when it is 0.
        /// </summary>
        private ulong bytesTotal_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong BytesTotal
        {
            get { return bytesTotal_; }
            set { bytesTotal_ = value; }
        }

        /// <summary>
        /// First status oneof member: field 6, written under tag 50, i.e. (6 &lt;&lt; 3) | 2 for a
        /// length-delimited message.
        /// </summary>
        public const int QueuedFieldNumber = 6;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinQueued Queued
        {
            // Returns the stored object only when the active case is Queued. For any other case
            // the getter yields null instead of throwing, and Equals and MergeFrom depend on that.
            get { return statusCase_ == StatusOneofCase.Queued ? (VfsPinQueued)status_ : null; }
            set
            {
                // Every status member writes to the one shared status_ slot, so setting Queued
                // drops whichever other status member was present.
                status_ = value;
                // Assigning null clears the whole status oneof to None. A Queued case with no
                // object is never left behind, so the write and size code never meet a non-None
                // case with a null object.
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Queued;
            }
        }

        /// <summary>
        /// The remaining status members repeat the Queued pattern with their own case and field
        /// number. Fields 7 to 14 all fit a one-byte tag, because 14 gives (14 &lt;&lt; 3) | 2 =
        /// 114, below 128.
        /// </summary>
        public const int ScanningFieldNumber = 7;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinScanning Scanning
        {
            get { return statusCase_ == StatusOneofCase.Scanning ? (VfsFolderPinScanning)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Scanning;
            }
        }

        public const int PinningFieldNumber = 8;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinPinning Pinning
        {
            get { return statusCase_ == StatusOneofCase.Pinning ? (VfsFolderPinPinning)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Pinning;
            }
        }

        public const int VerifyingFieldNumber = 9;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinVerifying Verifying
        {
            get { return statusCase_ == StatusOneofCase.Verifying ? (VfsFolderPinVerifying)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Verifying;
            }
        }

        public const int ReadyFieldNumber = 10;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinReady Ready
        {
            get { return statusCase_ == StatusOneofCase.Ready ? (VfsPinReady)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Ready;
            }
        }

        public const int PartialFieldNumber = 11;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinPartial Partial
        {
            get { return statusCase_ == StatusOneofCase.Partial ? (VfsFolderPinPartial)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Partial;
            }
        }

        public const int ErrorFieldNumber = 12;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinError Error
        {
            get { return statusCase_ == StatusOneofCase.Error ? (VfsPinError)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Error;
            }
        }

        public const int PausedFieldNumber = 13;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinPaused Paused
        {
            get { return statusCase_ == StatusOneofCase.Paused ? (VfsFolderPinPaused)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Paused;
            }
        }

        /// <summary>
        /// Parked, field 14, is the last status member; its tag, 114, is the largest one-byte tag
        /// this message uses.
        /// </summary>
        public const int ParkedFieldNumber = 14;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinParked Parked
        {
            get { return statusCase_ == StatusOneofCase.Parked ? (VfsPinParked)status_ : null; }
            set
            {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Parked;
            }
        }

        /// <summary>
        /// State oneof members start at field 20, so each needs a two-byte tag. For example, (20
        /// &lt;&lt; 3) | 2 = 162 is encoded as the varint bytes 162, 1.
        /// </summary>
        public const int FolderQueuedFieldNumber = 20;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinQueuedState FolderQueued
        {
            get { return stateCase_ == StateOneofCase.FolderQueued ? (VfsFolderPinQueuedState)state_ : null; }
            set
            {
                // Shares state_ with every other state member, so setting FolderQueued replaces
                // any state member that was set before; the status group is not affected.
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderQueued;
            }
        }

        public const int FolderScanningFieldNumber = 21;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinScanningState FolderScanning
        {
            get { return stateCase_ == StateOneofCase.FolderScanning ? (VfsFolderPinScanningState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderScanning;
            }
        }

        public const int FolderBackfillingFieldNumber = 22;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinBackfillingState FolderBackfilling
        {
            get { return stateCase_ == StateOneofCase.FolderBackfilling ? (VfsFolderPinBackfillingState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderBackfilling;
            }
        }

        public const int FolderVerifyingFieldNumber = 23;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinVerifyingState FolderVerifying
        {
            get { return stateCase_ == StateOneofCase.FolderVerifying ? (VfsFolderPinVerifyingState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderVerifying;
            }
        }

        /// <summary>
        /// Field 33 is declared among fields 20 to 23, but InternalWriteTo emits fields in number
        /// order. FolderDeepVerifying is therefore written after FolderVerifyProgress (32), with
        /// tag 266, encoded as bytes 138, 2.
        /// </summary>
        public const int FolderDeepVerifyingFieldNumber = 33;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinDeepVerifyingState FolderDeepVerifying
        {
            get { return stateCase_ == StateOneofCase.FolderDeepVerifying ? (VfsFolderPinDeepVerifyingState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderDeepVerifying;
            }
        }

        /// <summary>
        /// Field 34, tag 274 on the wire (bytes 146, 2). Like field 33, it comes after fields 24 to
        /// 28 in numbering but not in declaration order.
        /// </summary>
        public const int FolderAwaitingRetryFieldNumber = 34;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinAwaitingRetryState FolderAwaitingRetry
        {
            get { return stateCase_ == StateOneofCase.FolderAwaitingRetry ? (VfsFolderPinAwaitingRetryState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderAwaitingRetry;
            }
        }

        /// <summary>
        /// Field 24 starts the run 24 to 28, which the state oneof uses alongside 20 to 23 and 33
        /// to 35.
        /// </summary>
        public const int FolderReadyFieldNumber = 24;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinReadyState FolderReady
        {
            get { return stateCase_ == StateOneofCase.FolderReady ? (VfsFolderPinReadyState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderReady;
            }
        }

        public const int FolderPartialFieldNumber = 25;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinPartialState FolderPartial
        {
            get { return stateCase_ == StateOneofCase.FolderPartial ? (VfsFolderPinPartialState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderPartial;
            }
        }

        public const int FolderFailedFieldNumber = 26;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinFailedState FolderFailed
        {
            get { return stateCase_ == StateOneofCase.FolderFailed ? (VfsFolderPinFailedState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderFailed;
            }
        }

        public const int FolderDetachedFieldNumber = 27;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinDetachedState FolderDetached
        {
            get { return stateCase_ == StateOneofCase.FolderDetached ? (VfsFolderPinDetachedState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderDetached;
            }
        }

        public const int FolderSuspendedFieldNumber = 28;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinSuspendedState FolderSuspended
        {
            get { return stateCase_ == StateOneofCase.FolderSuspended ? (VfsFolderPinSuspendedState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderSuspended;
            }
        }

        /// <summary>
        /// Field 35, tag 282 (bytes 154, 2), is the highest state member number. It is written
        /// after FolderAwaitingRetry and before CreatedAtUnix.
        /// </summary>
        public const int FolderSourceOfflineFieldNumber = 35;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsFolderPinSourceOfflineState FolderSourceOffline
        {
            get { return stateCase_ == StateOneofCase.FolderSourceOffline ? (VfsFolderPinSourceOfflineState)state_ : null; }
            set
            {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.FolderSourceOffline;
            }
        }

        public const int FilesReadyFieldNumber = 29;
        /// <summary>
        /// Field 29 counter. Because its number is above 15, it costs two tag bytes (232, 1) when
        /// it is nonzero.
        /// </summary>
        private uint filesReady_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint FilesReady
        {
            get { return filesReady_; }
            set { filesReady_ = value; }
        }

        public const int FilesFailedFieldNumber = 30;
        /// <summary>
        /// Field 30, varint tag 240 (bytes 240, 1); zero is never written.
        /// </summary>
        private uint filesFailed_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint FilesFailed
        {
            get { return filesFailed_; }
            set { filesFailed_ = value; }
        }

        public const int BytesPresentFieldNumber = 31;
        /// <summary>
        /// Field 31 under tag 248 (bytes 248, 1); a 64-bit varint that is skipped when 0.
        /// </summary>
        private ulong bytesPresent_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong BytesPresent
        {
            get { return bytesPresent_; }
            set { bytesPresent_ = value; }
        }

        public const int FolderVerifyProgressFieldNumber = 32;
        /// <summary>
        /// Singular sub-message outside both oneofs; null means absent. Unlike the string setters,
        /// its setter accepts null, which clears the field.
        /// </summary>
        private VfsPinVerifyProgress folderVerifyProgress_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinVerifyProgress FolderVerifyProgress
        {
            get { return folderVerifyProgress_; }
            // Stores the reference as given, so the object is shared with the caller. MergeFrom
            // and parsing later change that same object in place.
            set { folderVerifyProgress_ = value; }
        }

        public const int CreatedAtUnixFieldNumber = 36;
        /// <summary>
        /// Default the getter returns while the presence bit is clear.
        /// </summary>
        private static readonly long CreatedAtUnixDefaultValue = 0L;
        /// <summary>
        /// Raw storage. Its value only counts while bit 0 of _hasBits0 is set, because
        /// ClearCreatedAtUnix leaves the old number here.
        /// </summary>
        private long createdAtUnix_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long CreatedAtUnix
        {
            get
            {
                // Bit 0 decides between the stored value and the default, so after
                // ClearCreatedAtUnix a stored 42 reads back as 0.
                if ((_hasBits0 & 1) != 0) { return createdAtUnix_; }
                else { return CreatedAtUnixDefaultValue; }
            }
            set
            {
                // Any assignment, 0 included, sets the presence bit. An explicit 0 is therefore
                // still written as tag 288 (bytes 160, 2) followed by a zero varint.
                _hasBits0 |= 1;
                createdAtUnix_ = value;
            }
        }

        /// <summary>
        /// Reports explicit presence. Writing, sizing, hashing and merging all test this rather
        /// than whether the value is nonzero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasCreatedAtUnix
        {
            get { return (_hasBits0 & 1) != 0; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearCreatedAtUnix()
        {
            // Clears only the presence bit. The old value stays in createdAtUnix_, hidden by the
            // getter until the next set overwrites it.
            _hasBits0 &= ~1;
        }

        /// <summary>
        /// Holds the object for whichever status member statusCase_ names, or null when the case is
        /// None.
        /// </summary>
        private object status_;

        /// <summary>
        /// Each non-None value equals its member's field number, so GetHashCode can fold the case
        /// in directly as an int.
        /// </summary>
        public enum StatusOneofCase
        {
            None = 0,
            Queued = 6,
            Scanning = 7,
            Pinning = 8,
            Verifying = 9,
            Ready = 10,
            Partial = 11,
            Error = 12,
            Paused = 13,
            Parked = 14,
        }

        /// <summary>
        /// Discriminator for status_. Every getter compares against it before casting, so a cast
        /// never meets another member's object.
        /// </summary>
        private StatusOneofCase statusCase_ = StatusOneofCase.None;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StatusOneofCase StatusCase
        {
            // Lets callers switch on which status member is set instead of probing each getter for
            // null.
            get { return statusCase_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearStatus()
        {
            // Resets the discriminator and drops the object together, so no status member reads as
            // set and none is written.
            statusCase_ = StatusOneofCase.None;
            status_ = null;
        }

        /// <summary>
        /// Single slot for the state oneof, independent of status_. It holds whichever of the
        /// twelve state members stateCase_ names.
        /// </summary>
        private object state_;

        /// <summary>
        /// Values mirror field numbers, so listing 33 and 34 before 24 here changes neither hashing
        /// nor the wire order.
        /// </summary>
        public enum StateOneofCase
        {
            None = 0,
            FolderQueued = 20,
            FolderScanning = 21,
            FolderBackfilling = 22,
            FolderVerifying = 23,
            FolderDeepVerifying = 33,
            FolderAwaitingRetry = 34,
            FolderReady = 24,
            FolderPartial = 25,
            FolderFailed = 26,
            FolderDetached = 27,
            FolderSuspended = 28,
            FolderSourceOffline = 35,
        }

        /// <summary>
        /// Discriminator for state_; it starts at None, so a new message has no state member.
        /// </summary>
        private StateOneofCase stateCase_ = StateOneofCase.None;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StateOneofCase StateCase
        {
            get { return stateCase_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearState()
        {
            // Clears the state oneof the same way ClearStatus clears the status oneof; the status
            // group is left untouched.
            stateCase_ = StateOneofCase.None;
            state_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            // Any object that is not a VfsFolderPinStatusEvent, and null too, becomes null through
            // the as cast and so compares unequal.
            return Equals(other as VfsFolderPinStatusEvent);
        }

        /// <summary>
        /// Value equality over every field, both oneof groups and the unknown fields, checked in
        /// declaration order and stopping at the first difference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(VfsFolderPinStatusEvent other)
        {
            // A null argument never equals an existing message.
            if (ReferenceEquals(other, null)) return false;
            // The same reference short-circuits to true without walking the fields.
            if (ReferenceEquals(other, this)) return true;
            if (FolderId != other.FolderId) return false;
            // In C#, != on strings compares their characters ordinally, not their references.
            if (Sri != other.Sri) return false;
            if (NfsPath != other.NfsPath) return false;
            if (FileCount != other.FileCount) return false;
            if (BytesTotal != other.BytesTotal) return false;
            // Inactive oneof getters return null, so object.Equals(null, null) is true when
            // neither message holds Queued. A holder against a non-holder compares unequal, and
            // the sub-message's own Equals decides when both hold it.
            if (!object.Equals(Queued, other.Queued)) return false;
            if (!object.Equals(Scanning, other.Scanning)) return false;
            if (!object.Equals(Pinning, other.Pinning)) return false;
            if (!object.Equals(Verifying, other.Verifying)) return false;
            if (!object.Equals(Ready, other.Ready)) return false;
            if (!object.Equals(Partial, other.Partial)) return false;
            if (!object.Equals(Error, other.Error)) return false;
            if (!object.Equals(Paused, other.Paused)) return false;
            if (!object.Equals(Parked, other.Parked)) return false;
            if (!object.Equals(FolderQueued, other.FolderQueued)) return false;
            if (!object.Equals(FolderScanning, other.FolderScanning)) return false;
            if (!object.Equals(FolderBackfilling, other.FolderBackfilling)) return false;
            if (!object.Equals(FolderVerifying, other.FolderVerifying)) return false;
            if (!object.Equals(FolderDeepVerifying, other.FolderDeepVerifying)) return false;
            if (!object.Equals(FolderAwaitingRetry, other.FolderAwaitingRetry)) return false;
            if (!object.Equals(FolderReady, other.FolderReady)) return false;
            if (!object.Equals(FolderPartial, other.FolderPartial)) return false;
            if (!object.Equals(FolderFailed, other.FolderFailed)) return false;
            if (!object.Equals(FolderDetached, other.FolderDetached)) return false;
            if (!object.Equals(FolderSuspended, other.FolderSuspended)) return false;
            if (!object.Equals(FolderSourceOffline, other.FolderSourceOffline)) return false;
            if (FilesReady != other.FilesReady) return false;
            if (FilesFailed != other.FilesFailed) return false;
            if (BytesPresent != other.BytesPresent) return false;
            if (!object.Equals(FolderVerifyProgress, other.FolderVerifyProgress)) return false;
            // Compares through the getter, so an unset CreatedAtUnix and one set to 0 compare
            // equal here, though only the set one is written. Their hashes also agree, because XOR
            // with the hash of 0 leaves the value unchanged.
            if (CreatedAtUnix != other.CreatedAtUnix) return false;
            if (StatusCase != other.StatusCase) return false;
            if (StateCase != other.StateCase) return false;
            // Unknown fields count toward equality, so two messages parsed from bytes that differ
            // only in unrecognized fields are unequal. object.Equals covers the case where either
            // side is null.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in a hash for each field that differs from its default. An
            // all-default message with no unknown fields therefore hashes to 1, and default fields
            // never shift the result.
            int hash = 1;
            if (FolderId != 0UL) hash ^= FolderId.GetHashCode();
            if (Sri.Length != 0) hash ^= Sri.GetHashCode();
            if (NfsPath.Length != 0) hash ^= NfsPath.GetHashCode();
            if (FileCount != 0) hash ^= FileCount.GetHashCode();
            if (BytesTotal != 0UL) hash ^= BytesTotal.GetHashCode();
            // Only the active status member's hash is folded in, since statusCase_ can match at
            // most one of these nine tests.
            if (statusCase_ == StatusOneofCase.Queued) hash ^= Queued.GetHashCode();
            if (statusCase_ == StatusOneofCase.Scanning) hash ^= Scanning.GetHashCode();
            if (statusCase_ == StatusOneofCase.Pinning) hash ^= Pinning.GetHashCode();
            if (statusCase_ == StatusOneofCase.Verifying) hash ^= Verifying.GetHashCode();
            if (statusCase_ == StatusOneofCase.Ready) hash ^= Ready.GetHashCode();
            if (statusCase_ == StatusOneofCase.Partial) hash ^= Partial.GetHashCode();
            if (statusCase_ == StatusOneofCase.Error) hash ^= Error.GetHashCode();
            if (statusCase_ == StatusOneofCase.Paused) hash ^= Paused.GetHashCode();
            if (statusCase_ == StatusOneofCase.Parked) hash ^= Parked.GetHashCode();
            // The state group contributes its single active member the same way, independently of
            // the status group.
            if (stateCase_ == StateOneofCase.FolderQueued) hash ^= FolderQueued.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderScanning) hash ^= FolderScanning.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderBackfilling) hash ^= FolderBackfilling.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderVerifying) hash ^= FolderVerifying.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderDeepVerifying) hash ^= FolderDeepVerifying.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderAwaitingRetry) hash ^= FolderAwaitingRetry.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderReady) hash ^= FolderReady.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderPartial) hash ^= FolderPartial.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderFailed) hash ^= FolderFailed.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderDetached) hash ^= FolderDetached.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderSuspended) hash ^= FolderSuspended.GetHashCode();
            if (stateCase_ == StateOneofCase.FolderSourceOffline) hash ^= FolderSourceOffline.GetHashCode();
            if (FilesReady != 0) hash ^= FilesReady.GetHashCode();
            if (FilesFailed != 0) hash ^= FilesFailed.GetHashCode();
            if (BytesPresent != 0UL) hash ^= BytesPresent.GetHashCode();
            if (folderVerifyProgress_ != null) hash ^= FolderVerifyProgress.GetHashCode();
            // Uses presence rather than value, matching how the field is written.
            if (HasCreatedAtUnix) hash ^= CreatedAtUnix.GetHashCode();
            // Folding in the case numbers separates, for example, an empty Queued (case 6) from an
            // empty Scanning (case 7) when their sub-message hashes are the same.
            hash ^= (int)statusCase_;
            hash ^= (int)stateCase_;
            // Unknown fields contribute only when some were parsed, matching the null-aware
            // comparison in Equals.
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            // Renders the message as JSON through JsonFormatter's diagnostic formatting; the
            // class's debugger display uses this text.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Hands off to the stream's raw-message path, which calls InternalWriteTo with a
            // WriteContext. CalculateSize has to predict exactly the bytes written here, because a
            // parent message writes that size as this message's length prefix.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Fields are emitted in ascending field-number order, and each plain scalar only when
            // it is nonzero or non-empty. For example, FolderId 300 becomes tag byte 8 followed by
            // the varint bytes 172, 2.
            if (FolderId != 0UL)
            {
                output.WriteRawTag(8);
                output.WriteUInt64(FolderId);
            }
            if (Sri.Length != 0)
            {
                // Tag 18 is (2 << 3) | 2. WriteString then writes the UTF-8 byte length followed
                // by the bytes.
                output.WriteRawTag(18);
                output.WriteString(Sri);
            }
            if (NfsPath.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(NfsPath);
            }
            if (FileCount != 0)
            {
                output.WriteRawTag(32);
                output.WriteUInt32(FileCount);
            }
            if (BytesTotal != 0UL)
            {
                output.WriteRawTag(40);
                output.WriteUInt64(BytesTotal);
            }
            // Only the active status member passes its test, so at most one of these nine blocks
            // writes. WriteMessage puts the sub-message's length in front of its bytes.
            if (statusCase_ == StatusOneofCase.Queued)
            {
                output.WriteRawTag(50);
                output.WriteMessage(Queued);
            }
            if (statusCase_ == StatusOneofCase.Scanning)
            {
                output.WriteRawTag(58);
                output.WriteMessage(Scanning);
            }
            if (statusCase_ == StatusOneofCase.Pinning)
            {
                output.WriteRawTag(66);
                output.WriteMessage(Pinning);
            }
            if (statusCase_ == StatusOneofCase.Verifying)
            {
                output.WriteRawTag(74);
                output.WriteMessage(Verifying);
            }
            if (statusCase_ == StatusOneofCase.Ready)
            {
                output.WriteRawTag(82);
                output.WriteMessage(Ready);
            }
            if (statusCase_ == StatusOneofCase.Partial)
            {
                output.WriteRawTag(90);
                output.WriteMessage(Partial);
            }
            if (statusCase_ == StatusOneofCase.Error)
            {
                output.WriteRawTag(98);
                output.WriteMessage(Error);
            }
            if (statusCase_ == StatusOneofCase.Paused)
            {
                output.WriteRawTag(106);
                output.WriteMessage(Paused);
            }
            if (statusCase_ == StatusOneofCase.Parked)
            {
                output.WriteRawTag(114);
                output.WriteMessage(Parked);
            }
            if (stateCase_ == StateOneofCase.FolderQueued)
            {
                // Two-byte tags from here on: field 20 gives (20 << 3) | 2 = 162, whose varint
                // encoding is 162 then 1.
                output.WriteRawTag(162, 1);
                output.WriteMessage(FolderQueued);
            }
            if (stateCase_ == StateOneofCase.FolderScanning)
            {
                output.WriteRawTag(170, 1);
                output.WriteMessage(FolderScanning);
            }
            if (stateCase_ == StateOneofCase.FolderBackfilling)
            {
                output.WriteRawTag(178, 1);
                output.WriteMessage(FolderBackfilling);
            }
            if (stateCase_ == StateOneofCase.FolderVerifying)
            {
                output.WriteRawTag(186, 1);
                output.WriteMessage(FolderVerifying);
            }
            if (stateCase_ == StateOneofCase.FolderReady)
            {
                output.WriteRawTag(194, 1);
                output.WriteMessage(FolderReady);
            }
            if (stateCase_ == StateOneofCase.FolderPartial)
            {
                output.WriteRawTag(202, 1);
                output.WriteMessage(FolderPartial);
            }
            if (stateCase_ == StateOneofCase.FolderFailed)
            {
                output.WriteRawTag(210, 1);
                output.WriteMessage(FolderFailed);
            }
            if (stateCase_ == StateOneofCase.FolderDetached)
            {
                output.WriteRawTag(218, 1);
                output.WriteMessage(FolderDetached);
            }
            if (stateCase_ == StateOneofCase.FolderSuspended)
            {
                output.WriteRawTag(226, 1);
                output.WriteMessage(FolderSuspended);
            }
            // Counters 29 to 31 fall between state members 28 and 33 in numbering, so they are
            // written here, in the middle of the state group.
            if (FilesReady != 0)
            {
                output.WriteRawTag(232, 1);
                output.WriteUInt32(FilesReady);
            }
            if (FilesFailed != 0)
            {
                output.WriteRawTag(240, 1);
                output.WriteUInt32(FilesFailed);
            }
            if (BytesPresent != 0UL)
            {
                output.WriteRawTag(248, 1);
                output.WriteUInt64(BytesPresent);
            }
            // Field 32, tag 258, encoded as 130, 2. It is written whenever the reference is
            // non-null, even when the sub-message is empty; an empty one costs three bytes (two
            // tag bytes and a zero length).
            if (folderVerifyProgress_ != null)
            {
                output.WriteRawTag(130, 2);
                output.WriteMessage(FolderVerifyProgress);
            }
            // State members 33 to 35 come after field 32, so the output stays in ascending field
            // order.
            if (stateCase_ == StateOneofCase.FolderDeepVerifying)
            {
                output.WriteRawTag(138, 2);
                output.WriteMessage(FolderDeepVerifying);
            }
            if (stateCase_ == StateOneofCase.FolderAwaitingRetry)
            {
                output.WriteRawTag(146, 2);
                output.WriteMessage(FolderAwaitingRetry);
            }
            if (stateCase_ == StateOneofCase.FolderSourceOffline)
            {
                output.WriteRawTag(154, 2);
                output.WriteMessage(FolderSourceOffline);
            }
            // Depends on presence, so CreatedAtUnix is written even when it is 0. WriteInt64
            // encodes a negative value as a ten-byte varint.
            if (HasCreatedAtUnix)
            {
                output.WriteRawTag(160, 2);
                output.WriteInt64(CreatedAtUnix);
            }
            // Unrecognized fields from parsing are written last, after all known fields.
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            // Repeats InternalWriteTo's tests one for one, so the total equals the bytes that
            // method emits. Each term is the tag length plus the payload size.
            int size = 0;
            // Fields 1 to 15 cost one tag byte; for example, FolderId 300 adds 1 + 2 = 3.
            if (FolderId != 0UL) size += 1 + pb::CodedOutputStream.ComputeUInt64Size(FolderId);
            // ComputeStringSize includes the length prefix, so a five-byte ASCII Sri adds 1 + (1 +
            // 5) = 7.
            if (Sri.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(Sri);
            if (NfsPath.Length != 0) size += 1 + pb::CodedOutputStream.ComputeStringSize(NfsPath);
            if (FileCount != 0) size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FileCount);
            if (BytesTotal != 0UL) size += 1 + pb::CodedOutputStream.ComputeUInt64Size(BytesTotal);
            // ComputeMessageSize includes the sub-message's length prefix and asks the sub-message
            // for its own size.
            if (statusCase_ == StatusOneofCase.Queued) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Queued);
            if (statusCase_ == StatusOneofCase.Scanning) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Scanning);
            if (statusCase_ == StatusOneofCase.Pinning) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pinning);
            if (statusCase_ == StatusOneofCase.Verifying) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Verifying);
            if (statusCase_ == StatusOneofCase.Ready) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ready);
            if (statusCase_ == StatusOneofCase.Partial) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Partial);
            if (statusCase_ == StatusOneofCase.Error) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Error);
            if (statusCase_ == StatusOneofCase.Paused) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Paused);
            if (statusCase_ == StatusOneofCase.Parked) size += 1 + pb::CodedOutputStream.ComputeMessageSize(Parked);
            // Fields 16 and above need two tag bytes, hence the constant 2; an empty FolderQueued
            // adds 2 + 1 = 3.
            if (stateCase_ == StateOneofCase.FolderQueued) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderQueued);
            if (stateCase_ == StateOneofCase.FolderScanning) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderScanning);
            if (stateCase_ == StateOneofCase.FolderBackfilling) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderBackfilling);
            if (stateCase_ == StateOneofCase.FolderVerifying) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderVerifying);
            if (stateCase_ == StateOneofCase.FolderDeepVerifying) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderDeepVerifying);
            if (stateCase_ == StateOneofCase.FolderAwaitingRetry) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderAwaitingRetry);
            if (stateCase_ == StateOneofCase.FolderReady) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderReady);
            if (stateCase_ == StateOneofCase.FolderPartial) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderPartial);
            if (stateCase_ == StateOneofCase.FolderFailed) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderFailed);
            if (stateCase_ == StateOneofCase.FolderDetached) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderDetached);
            if (stateCase_ == StateOneofCase.FolderSuspended) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderSuspended);
            if (stateCase_ == StateOneofCase.FolderSourceOffline) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderSourceOffline);
            if (FilesReady != 0) size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FilesReady);
            if (FilesFailed != 0) size += 2 + pb::CodedOutputStream.ComputeUInt32Size(FilesFailed);
            if (BytesPresent != 0UL) size += 2 + pb::CodedOutputStream.ComputeUInt64Size(BytesPresent);
            if (folderVerifyProgress_ != null) size += 2 + pb::CodedOutputStream.ComputeMessageSize(FolderVerifyProgress);
            // Tests presence, not value. An explicit 0 adds 2 + 1 = 3 bytes, and -1 adds 2 + 10 =
            // 12.
            if (HasCreatedAtUnix) size += 2 + pb::CodedOutputStream.ComputeInt64Size(CreatedAtUnix);
            // Must match the unknown-field bytes that InternalWriteTo appends at the end.
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Lays other over this message. Set scalars overwrite, sub-messages merge recursively, and
        /// anything left at its default in other leaves this message unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(VfsFolderPinStatusEvent other)
        {
            // A null source does nothing rather than throwing.
            if (other == null)
            {
                return;
            }
            // Zero or empty values in other count as unset, so a merge never resets a nonzero
            // FolderId back to 0; only the setter can do that.
            if (other.FolderId != 0UL) FolderId = other.FolderId;
            if (other.Sri.Length != 0) Sri = other.Sri;
            if (other.NfsPath.Length != 0) NfsPath = other.NfsPath;
            if (other.FileCount != 0) FileCount = other.FileCount;
            if (other.BytesTotal != 0UL) BytesTotal = other.BytesTotal;
            if (other.FilesReady != 0) FilesReady = other.FilesReady;
            if (other.FilesFailed != 0) FilesFailed = other.FilesFailed;
            if (other.BytesPresent != 0UL) BytesPresent = other.BytesPresent;
            // Merges into the existing sub-message instead of replacing it, creating one only when
            // this message has none. Fields that are unset in other's sub-message keep their
            // current values here.
            if (other.folderVerifyProgress_ != null)
            {
                if (folderVerifyProgress_ == null)
                {
                    FolderVerifyProgress = new VfsPinVerifyProgress();
                }
                FolderVerifyProgress.MergeFrom(other.FolderVerifyProgress);
            }
            // Presence decides, so an explicit 0 in other overwrites this message's CreatedAtUnix
            // and marks it present.
            if (other.HasCreatedAtUnix) CreatedAtUnix = other.CreatedAtUnix;

            // If this message already holds the same status member, other's copy merges into it.
            // If it holds a different member, the getter returns null, so a fresh instance is
            // created and assigned and the old member is dropped. For example, if this holds
            // Queued and other holds Ready, StatusCase becomes Ready and Queued is lost.
            switch (other.StatusCase)
            {
                case StatusOneofCase.Queued:
                    // Merging into a new instance, rather than assigning other.Queued, means this
                    // message never holds the same sub-message object as other.
                    if (Queued == null) Queued = new VfsPinQueued();
                    Queued.MergeFrom(other.Queued);
                    break;
                case StatusOneofCase.Scanning:
                    if (Scanning == null) Scanning = new VfsFolderPinScanning();
                    Scanning.MergeFrom(other.Scanning);
                    break;
                case StatusOneofCase.Pinning:
                    if (Pinning == null) Pinning = new VfsFolderPinPinning();
                    Pinning.MergeFrom(other.Pinning);
                    break;
                case StatusOneofCase.Verifying:
                    if (Verifying == null) Verifying = new VfsFolderPinVerifying();
                    Verifying.MergeFrom(other.Verifying);
                    break;
                case StatusOneofCase.Ready:
                    if (Ready == null) Ready = new VfsPinReady();
                    Ready.MergeFrom(other.Ready);
                    break;
                case StatusOneofCase.Partial:
                    if (Partial == null) Partial = new VfsFolderPinPartial();
                    Partial.MergeFrom(other.Partial);
                    break;
                case StatusOneofCase.Error:
                    if (Error == null) Error = new VfsPinError();
                    Error.MergeFrom(other.Error);
                    break;
                case StatusOneofCase.Paused:
                    if (Paused == null) Paused = new VfsFolderPinPaused();
                    Paused.MergeFrom(other.Paused);
                    break;
                case StatusOneofCase.Parked:
                    if (Parked == null) Parked = new VfsPinParked();
                    Parked.MergeFrom(other.Parked);
                    break;
            }

            // The state group merges by the same rule, independently of the status group.
            switch (other.StateCase)
            {
                case StateOneofCase.FolderQueued:
                    if (FolderQueued == null) FolderQueued = new VfsFolderPinQueuedState();
                    FolderQueued.MergeFrom(other.FolderQueued);
                    break;
                case StateOneofCase.FolderScanning:
                    if (FolderScanning == null) FolderScanning = new VfsFolderPinScanningState();
                    FolderScanning.MergeFrom(other.FolderScanning);
                    break;
                case StateOneofCase.FolderBackfilling:
                    if (FolderBackfilling == null) FolderBackfilling = new VfsFolderPinBackfillingState();
                    FolderBackfilling.MergeFrom(other.FolderBackfilling);
                    break;
                case StateOneofCase.FolderVerifying:
                    if (FolderVerifying == null) FolderVerifying = new VfsFolderPinVerifyingState();
                    FolderVerifying.MergeFrom(other.FolderVerifying);
                    break;
                case StateOneofCase.FolderDeepVerifying:
                    if (FolderDeepVerifying == null) FolderDeepVerifying = new VfsFolderPinDeepVerifyingState();
                    FolderDeepVerifying.MergeFrom(other.FolderDeepVerifying);
                    break;
                case StateOneofCase.FolderAwaitingRetry:
                    if (FolderAwaitingRetry == null) FolderAwaitingRetry = new VfsFolderPinAwaitingRetryState();
                    FolderAwaitingRetry.MergeFrom(other.FolderAwaitingRetry);
                    break;
                case StateOneofCase.FolderReady:
                    if (FolderReady == null) FolderReady = new VfsFolderPinReadyState();
                    FolderReady.MergeFrom(other.FolderReady);
                    break;
                case StateOneofCase.FolderPartial:
                    if (FolderPartial == null) FolderPartial = new VfsFolderPinPartialState();
                    FolderPartial.MergeFrom(other.FolderPartial);
                    break;
                case StateOneofCase.FolderFailed:
                    if (FolderFailed == null) FolderFailed = new VfsFolderPinFailedState();
                    FolderFailed.MergeFrom(other.FolderFailed);
                    break;
                case StateOneofCase.FolderDetached:
                    if (FolderDetached == null) FolderDetached = new VfsFolderPinDetachedState();
                    FolderDetached.MergeFrom(other.FolderDetached);
                    break;
                case StateOneofCase.FolderSuspended:
                    if (FolderSuspended == null) FolderSuspended = new VfsFolderPinSuspendedState();
                    FolderSuspended.MergeFrom(other.FolderSuspended);
                    break;
                case StateOneofCase.FolderSourceOffline:
                    if (FolderSourceOffline == null) FolderSourceOffline = new VfsFolderPinSourceOfflineState();
                    FolderSourceOffline.MergeFrom(other.FolderSourceOffline);
                    break;
            }

            // Combines the unknown fields of both messages. The library returns the set to keep,
            // so the result is stored back.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            // Parses from the stream into this instance, reaching InternalMergeFrom with a
            // ParseContext. Existing values are merged with rather than cleared, so parse into a
            // fresh message to get only the stream's contents.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // Reads tags until ReadTag returns 0, which marks the end of the input or of the
            // current length-limited sub-message.
            while ((tag = input.ReadTag()) != 0)
            {
                // Wire type 4 marks the end of a group. Returning here hands control back to the
                // code reading the enclosing group.
                if ((tag & 7) == 4)
                {
                    return;
                }
                // Each case is a full tag value, i.e. (field << 3) | wire type. A known field sent
                // with an unexpected wire type, such as field 1 as tag 9, matches no case and is
                // kept as an unknown field.
                switch (tag)
                {
                    // Hands the field to UnknownFieldSet, which reads its value off the stream so
                    // parsing resumes at the next tag.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                        // Plain scalars overwrite, so when a field appears twice the last value
                        // wins.
                        FolderId = input.ReadUInt64();
                        break;
                    case 18:
                        // Goes through the property setter, so the value passes the same null
                        // check as any other assignment.
                        Sri = input.ReadString();
                        break;
                    case 26:
                        NfsPath = input.ReadString();
                        break;
                    case 32:
                        FileCount = input.ReadUInt32();
                        break;
                    case 40:
                        BytesTotal = input.ReadUInt64();
                        break;
                    case 50:
                    {
                        // Oneof sub-messages are read into a fresh builder and then assigned, so
                        // the setter updates statusCase_ in the same step.
                        var subBuilder = new VfsPinQueued();
                        // When Queued is already active, its current contents are merged in first,
                        // so repeated occurrences of field 6 combine. If another status member was
                        // active, the assignment below replaces it.
                        if (statusCase_ == StatusOneofCase.Queued) subBuilder.MergeFrom(Queued);
                        // ReadMessage reads the length prefix and parses exactly that many bytes
                        // into the builder.
                        input.ReadMessage(subBuilder);
                        // Assigning through the setter sets status_ and statusCase_ together, so
                        // the oneof invariants hold after parsing too.
                        Queued = subBuilder;
                        break;
                    }
                    case 58:
                    {
                        var subBuilder = new VfsFolderPinScanning();
                        if (statusCase_ == StatusOneofCase.Scanning) subBuilder.MergeFrom(Scanning);
                        input.ReadMessage(subBuilder);
                        Scanning = subBuilder;
                        break;
                    }
                    case 66:
                    {
                        var subBuilder = new VfsFolderPinPinning();
                        if (statusCase_ == StatusOneofCase.Pinning) subBuilder.MergeFrom(Pinning);
                        input.ReadMessage(subBuilder);
                        Pinning = subBuilder;
                        break;
                    }
                    case 74:
                    {
                        var subBuilder = new VfsFolderPinVerifying();
                        if (statusCase_ == StatusOneofCase.Verifying) subBuilder.MergeFrom(Verifying);
                        input.ReadMessage(subBuilder);
                        Verifying = subBuilder;
                        break;
                    }
                    case 82:
                    {
                        var subBuilder = new VfsPinReady();
                        if (statusCase_ == StatusOneofCase.Ready) subBuilder.MergeFrom(Ready);
                        input.ReadMessage(subBuilder);
                        Ready = subBuilder;
                        break;
                    }
                    case 90:
                    {
                        var subBuilder = new VfsFolderPinPartial();
                        if (statusCase_ == StatusOneofCase.Partial) subBuilder.MergeFrom(Partial);
                        input.ReadMessage(subBuilder);
                        Partial = subBuilder;
                        break;
                    }
                    case 98:
                    {
                        var subBuilder = new VfsPinError();
                        if (statusCase_ == StatusOneofCase.Error) subBuilder.MergeFrom(Error);
                        input.ReadMessage(subBuilder);
                        Error = subBuilder;
                        break;
                    }
                    case 106:
                    {
                        var subBuilder = new VfsFolderPinPaused();
                        if (statusCase_ == StatusOneofCase.Paused) subBuilder.MergeFrom(Paused);
                        input.ReadMessage(subBuilder);
                        Paused = subBuilder;
                        break;
                    }
                    case 114:
                    {
                        var subBuilder = new VfsPinParked();
                        if (statusCase_ == StatusOneofCase.Parked) subBuilder.MergeFrom(Parked);
                        input.ReadMessage(subBuilder);
                        Parked = subBuilder;
                        break;
                    }
                    // Tag 162 is field 20 with wire type 2; ReadTag has already decoded the two
                    // varint bytes into this single value.
                    case 162:
                    {
                        var subBuilder = new VfsFolderPinQueuedState();
                        if (stateCase_ == StateOneofCase.FolderQueued) subBuilder.MergeFrom(FolderQueued);
                        input.ReadMessage(subBuilder);
                        FolderQueued = subBuilder;
                        break;
                    }
                    case 170:
                    {
                        var subBuilder = new VfsFolderPinScanningState();
                        if (stateCase_ == StateOneofCase.FolderScanning) subBuilder.MergeFrom(FolderScanning);
                        input.ReadMessage(subBuilder);
                        FolderScanning = subBuilder;
                        break;
                    }
                    case 178:
                    {
                        var subBuilder = new VfsFolderPinBackfillingState();
                        if (stateCase_ == StateOneofCase.FolderBackfilling) subBuilder.MergeFrom(FolderBackfilling);
                        input.ReadMessage(subBuilder);
                        FolderBackfilling = subBuilder;
                        break;
                    }
                    case 186:
                    {
                        var subBuilder = new VfsFolderPinVerifyingState();
                        if (stateCase_ == StateOneofCase.FolderVerifying) subBuilder.MergeFrom(FolderVerifying);
                        input.ReadMessage(subBuilder);
                        FolderVerifying = subBuilder;
                        break;
                    }
                    case 194:
                    {
                        var subBuilder = new VfsFolderPinReadyState();
                        if (stateCase_ == StateOneofCase.FolderReady) subBuilder.MergeFrom(FolderReady);
                        input.ReadMessage(subBuilder);
                        FolderReady = subBuilder;
                        break;
                    }
                    case 202:
                    {
                        var subBuilder = new VfsFolderPinPartialState();
                        if (stateCase_ == StateOneofCase.FolderPartial) subBuilder.MergeFrom(FolderPartial);
                        input.ReadMessage(subBuilder);
                        FolderPartial = subBuilder;
                        break;
                    }
                    case 210:
                    {
                        var subBuilder = new VfsFolderPinFailedState();
                        if (stateCase_ == StateOneofCase.FolderFailed) subBuilder.MergeFrom(FolderFailed);
                        input.ReadMessage(subBuilder);
                        FolderFailed = subBuilder;
                        break;
                    }
                    case 218:
                    {
                        var subBuilder = new VfsFolderPinDetachedState();
                        if (stateCase_ == StateOneofCase.FolderDetached) subBuilder.MergeFrom(FolderDetached);
                        input.ReadMessage(subBuilder);
                        FolderDetached = subBuilder;
                        break;
                    }
                    case 226:
                    {
                        var subBuilder = new VfsFolderPinSuspendedState();
                        if (stateCase_ == StateOneofCase.FolderSuspended) subBuilder.MergeFrom(FolderSuspended);
                        input.ReadMessage(subBuilder);
                        FolderSuspended = subBuilder;
                        break;
                    }
                    // Tags 232, 240 and 248 are fields 29, 30 and 31 with wire type 0 (varint).
                    case 232:
                        FilesReady = input.ReadUInt32();
                        break;
                    case 240:
                        FilesFailed = input.ReadUInt32();
                        break;
                    case 248:
                        BytesPresent = input.ReadUInt64();
                        break;
                    // FolderVerifyProgress is read straight into the existing instance, so several
                    // occurrences of field 32 merge together; a new instance is created only when
                    // none exists.
                    case 258:
                        if (folderVerifyProgress_ == null)
                        {
                            FolderVerifyProgress = new VfsPinVerifyProgress();
                        }
                        input.ReadMessage(FolderVerifyProgress);
                        break;
                    // Fields 33 to 35 use the same fresh-builder pattern as the other state
                    // members, replacing any state member of another kind.
                    case 266:
                    {
                        var subBuilder = new VfsFolderPinDeepVerifyingState();
                        if (stateCase_ == StateOneofCase.FolderDeepVerifying) subBuilder.MergeFrom(FolderDeepVerifying);
                        input.ReadMessage(subBuilder);
                        FolderDeepVerifying = subBuilder;
                        break;
                    }
                    case 274:
                    {
                        var subBuilder = new VfsFolderPinAwaitingRetryState();
                        if (stateCase_ == StateOneofCase.FolderAwaitingRetry) subBuilder.MergeFrom(FolderAwaitingRetry);
                        input.ReadMessage(subBuilder);
                        FolderAwaitingRetry = subBuilder;
                        break;
                    }
                    case 282:
                    {
                        var subBuilder = new VfsFolderPinSourceOfflineState();
                        if (stateCase_ == StateOneofCase.FolderSourceOffline) subBuilder.MergeFrom(FolderSourceOffline);
                        input.ReadMessage(subBuilder);
                        FolderSourceOffline = subBuilder;
                        break;
                    }
                    case 288:
                        // Goes through the setter, so parsing field 36 sets the presence bit even
                        // when the encoded value is 0.
                        CreatedAtUnix = input.ReadInt64();
                        break;
                }
            }
        }
    }
}

/*
 * Holds one protobuf message describing a file's pin status, and converts it to and from the wire
 * format. The message has identifiers, a size, names and a timestamp; several optional
 * sub-messages; and two independent oneof groups, status and state, each holding at most one
 * member. InternalMergeFrom reads the input tag by tag and passes each field to its property
 * setter. InternalWriteTo and CalculateSize walk the same fields in field-number order and must
 * agree on which fields are present. Most fields count as absent when they are zero, empty or
 * null, while CreatedAtUnix keeps its own presence bit. Copying, equality, hashing and merging all
 * respect both oneof cases and carry along unrecognised fields.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Entity.Agent.V1
{
    /// <summary>
    /// The debugger shows each instance through ToString. Because the class also implements
    /// IBufferMessage, the span-based writer and parser in the protobuf library reach
    /// InternalWriteTo and InternalMergeFrom directly instead of going through the stream-based
    /// methods.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class VfsPinStatusEvent : pb::IMessage<VfsPinStatusEvent>
        , pb::IBufferMessage
    {
        /// <summary>
        /// One parser is shared by all callers. Its factory makes a new empty instance for each
        /// parse, which InternalMergeFrom then fills.
        /// </summary>
        private static readonly pb::MessageParser<VfsPinStatusEvent> _parser = new pb::MessageParser<VfsPinStatusEvent>(() => new VfsPinStatusEvent());
        /// <summary>
        /// Stays null until InternalMergeFrom meets a tag it has no case for. Whatever is collected
        /// here is written back after all known fields, so unrecognised data survives a
        /// parse-and-write round trip.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Only bit 0 (mask 1) is used: it records whether CreatedAtUnix was explicitly set. The
        /// copy constructor copies the whole int, so the copy reports the same presence as its
        /// source.
        /// </summary>
        private int _hasBits0;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<VfsPinStatusEvent> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Looks the descriptor up by position in the shared reflection descriptor's message
            // list. The index must match this message's place in that list, or reflection would
            // describe a different message.
            get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[107]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            // Returns the same static descriptor, so reflection through the IMessage interface and
            // through the concrete type agree.
            get { return Descriptor; }
        }

        /// <summary>
        /// A new instance starts with empty strings, zero numbers, null sub-messages and Activity
        /// at Idle. Both oneofs start at None and CreatedAtUnix starts absent, so serializing it
        /// yields zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinStatusEvent() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinStatusEvent(VfsPinStatusEvent other) : this() {
            // Copies the presence bits first so HasCreatedAtUnix on the copy matches the source.
            // Strings are shared by reference, which is harmless because .NET strings are
            // immutable. Sub-messages are cloned, so later edits to the copy's Presence, Health or
            // verify fields do not reach the source.
            _hasBits0 = other._hasBits0;
            fileId_ = other.fileId_;
            sri_ = other.sri_;
            nfsPath_ = other.nfsPath_;
            fileSize_ = other.fileSize_;
            presence_ = other.presence_ != null ? other.presence_.Clone() : null;
            activity_ = other.activity_;
            health_ = other.health_ != null ? other.health_.Clone() : null;
            verifyProgress_ = other.verifyProgress_ != null ? other.verifyProgress_.Clone() : null;
            verifyOutcome_ = other.verifyOutcome_ != null ? other.verifyOutcome_.Clone() : null;
            reattachCandidate_ = other.reattachCandidate_ != null ? other.reattachCandidate_.Clone() : null;
            parentFolderId_ = other.parentFolderId_;
            displayName_ = other.displayName_;
            createdAtUnix_ = other.createdAtUnix_;
            // Each oneof member is rebuilt through its property setter, which stores the clone and
            // sets the case in one step. When the source case is None, no branch matches and the
            // copy keeps the None default from the field initialisers.
            switch (other.StatusCase) {
                case StatusOneofCase.Queued:
                    Queued = other.Queued.Clone();
                    break;
                case StatusOneofCase.Fetching:
                    Fetching = other.Fetching.Clone();
                    break;
                case StatusOneofCase.Verifying:
                    Verifying = other.Verifying.Clone();
                    break;
                case StatusOneofCase.Ready:
                    Ready = other.Ready.Clone();
                    break;
                case StatusOneofCase.Error:
                    Error = other.Error.Clone();
                    break;
                case StatusOneofCase.Retrying:
                    Retrying = other.Retrying.Clone();
                    break;
                case StatusOneofCase.Paused:
                    Paused = other.Paused.Clone();
                    break;
                case StatusOneofCase.Parked:
                    Parked = other.Parked.Clone();
                    break;
                case StatusOneofCase.Removed:
                    Removed = other.Removed.Clone();
                    break;
            }

            // The state oneof is independent of status, so a message can carry one member of each
            // at the same time. Both groups are copied the same way.
            switch (other.StateCase) {
                case StateOneofCase.PinQueued:
                    PinQueued = other.PinQueued.Clone();
                    break;
                case StateOneofCase.PinFetching:
                    PinFetching = other.PinFetching.Clone();
                    break;
                case StateOneofCase.PinReconciling:
                    PinReconciling = other.PinReconciling.Clone();
                    break;
                case StateOneofCase.PinVerifying:
                    PinVerifying = other.PinVerifying.Clone();
                    break;
                case StateOneofCase.PinDeepVerifying:
                    PinDeepVerifying = other.PinDeepVerifying.Clone();
                    break;
                case StateOneofCase.PinAwaitingRetry:
                    PinAwaitingRetry = other.PinAwaitingRetry.Clone();
                    break;
                case StateOneofCase.PinReady:
                    PinReady = other.PinReady.Clone();
                    break;
                case StateOneofCase.PinFailed:
                    PinFailed = other.PinFailed.Clone();
                    break;
                case StateOneofCase.PinDetached:
                    PinDetached = other.PinDetached.Clone();
                    break;
                case StateOneofCase.PinReattaching:
                    PinReattaching = other.PinReattaching.Clone();
                    break;
                case StateOneofCase.PinSuspended:
                    PinSuspended = other.PinSuspended.Clone();
                    break;
                case StateOneofCase.PinVerifyQueued:
                    PinVerifyQueued = other.PinVerifyQueued.Clone();
                    break;
                case StateOneofCase.PinSourceOffline:
                    PinSourceOffline = other.PinSourceOffline.Clone();
                    break;
                case StateOneofCase.PinAwaitingEncode:
                    PinAwaitingEncode = other.PinAwaitingEncode.Clone();
                    break;
            }

            // Gives the copy its own unknown-field set, so merging more data into one message
            // later does not change the other.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinStatusEvent Clone() {
            // Delegates to the copy constructor, so a clone compares equal to its source and
            // hashes the same until either one is changed.
            return new VfsPinStatusEvent(this);
        }

        /// <summary>Field number for the "file_id" field.</summary>
        public const int FileIdFieldNumber = 1;
        /// <summary>
        /// Zero means absent. InternalWriteTo and CalculateSize skip it, and MergeFrom never
        /// overwrites a local value with a zero from the source.
        /// </summary>
        private ulong fileId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong FileId {
            get { return fileId_; }
            set {
                fileId_ = value;
            }
        }

        /// <summary>Field number for the "sri" field.</summary>
        public const int SriFieldNumber = 7;
        /// <summary>
        /// Starts empty rather than null, so Sri.Length can be read without a null check everywhere
        /// it is tested.
        /// </summary>
        private string sri_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Sri {
            get { return sri_; }
            set {
                // CheckNotNull throws on null, so callers clear the field by assigning an empty
                // string. Empty strings are neither written nor merged.
                sri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "nfs_path" field.</summary>
        public const int NfsPathFieldNumber = 8;
        /// <summary>
        /// Same null and empty rules as Sri. The empty initial value means a new message writes
        /// nothing for field 8.
        /// </summary>
        private string nfsPath_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string NfsPath {
            get { return nfsPath_; }
            set {
                nfsPath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "file_size" field.</summary>
        public const int FileSizeFieldNumber = 9;
        /// <summary>
        /// Zero means absent, as with FileId. A file of size 0 therefore looks the same on the wire
        /// as one whose size was never set.
        /// </summary>
        private ulong fileSize_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong FileSize {
            get { return fileSize_; }
            set {
                fileSize_ = value;
            }
        }

        /// <summary>Field number for the "queued" field.</summary>
        public const int QueuedFieldNumber = 2;
        /// <summary>
        /// Members of the status oneof share status_ and statusCase_. The getter returns null
        /// unless Queued is the active case, and the setter replaces whatever member was active
        /// before. Assigning null sets the case to None and drops status_, even if a different
        /// member such as Fetching was active at the time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinQueued Queued {
            get { return statusCase_ == StatusOneofCase.Queued ? (VfsPinQueued) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Queued;
            }
        }

        /// <summary>Field number for the "fetching" field.</summary>
        public const int FetchingFieldNumber = 3;
        /// <summary>
        /// Same pattern as Queued. Setting Fetching while Queued is active discards the Queued
        /// object, and Queued then reads as null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinFetching Fetching {
            get { return statusCase_ == StatusOneofCase.Fetching ? (VfsPinFetching) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Fetching;
            }
        }

        /// <summary>Field number for the "verifying" field.</summary>
        public const int VerifyingFieldNumber = 4;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinVerifying Verifying {
            get { return statusCase_ == StatusOneofCase.Verifying ? (VfsPinVerifying) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Verifying;
            }
        }

        /// <summary>Field number for the "ready" field.</summary>
        public const int ReadyFieldNumber = 5;
        /// <summary>
        /// Ready and Error follow the same rules. The cast in each getter relies on statusCase_
        /// naming the type stored in status_, which holds as long as only these setters assign
        /// status_.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinReady Ready {
            get { return statusCase_ == StatusOneofCase.Ready ? (VfsPinReady) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Ready;
            }
        }

        /// <summary>Field number for the "error" field.</summary>
        public const int ErrorFieldNumber = 6;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinError Error {
            get { return statusCase_ == StatusOneofCase.Error ? (VfsPinError) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Error;
            }
        }

        /// <summary>Field number for the "retrying" field.</summary>
        public const int RetryingFieldNumber = 10;
        /// <summary>
        /// Field numbers in this oneof are not contiguous (2 to 6, then 10, 12, 13 and 17). The
        /// serializer interleaves them with other fields in numeric order, not in the order the
        /// properties are declared.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinRetrying Retrying {
            get { return statusCase_ == StatusOneofCase.Retrying ? (VfsPinRetrying) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Retrying;
            }
        }

        /// <summary>Field number for the "paused" field.</summary>
        public const int PausedFieldNumber = 12;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinPaused Paused {
            get { return statusCase_ == StatusOneofCase.Paused ? (VfsPinPaused) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Paused;
            }
        }

        /// <summary>Field number for the "parked" field.</summary>
        public const int ParkedFieldNumber = 13;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinParked Parked {
            get { return statusCase_ == StatusOneofCase.Parked ? (VfsPinParked) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Parked;
            }
        }

        /// <summary>Field number for the "removed" field.</summary>
        public const int RemovedFieldNumber = 17;
        /// <summary>
        /// Removed is field 17, above 15, so its tag takes two bytes. The tag is (17 &lt;&lt; 3) |
        /// 2 = 138, written as the bytes 138 and 1, and CalculateSize counts 2 for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinRemoved Removed {
            get { return statusCase_ == StatusOneofCase.Removed ? (VfsPinRemoved) status_ : null; }
            set {
                status_ = value;
                statusCase_ = value == null ? StatusOneofCase.None : StatusOneofCase.Removed;
            }
        }

        /// <summary>Field number for the "presence" field.</summary>
        public const int PresenceFieldNumber = 14;
        /// <summary>
        /// A plain sub-message field outside any oneof, where null means absent. The getter never
        /// creates an instance, so callers must check for null before reading through it.
        /// </summary>
        private VfsPinPresence presence_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinPresence Presence {
            get { return presence_; }
            set {
                presence_ = value;
            }
        }

        /// <summary>Field number for the "activity" field.</summary>
        public const int ActivityFieldNumber = 15;
        /// <summary>
        /// Starts at VfsPinActivity.Idle, which the code treats as the default. Idle is never
        /// written, and MergeFrom never copies it over another value, so a source that says Idle
        /// cannot reset a local activity.
        /// </summary>
        private global::Entity.Agent.V1.VfsPinActivity activity_ = global::Entity.Agent.V1.VfsPinActivity.Idle;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Entity.Agent.V1.VfsPinActivity Activity {
            get { return activity_; }
            set {
                activity_ = value;
            }
        }

        /// <summary>Field number for the "health" field.</summary>
        public const int HealthFieldNumber = 16;
        /// <summary>
        /// Field 16, the first non-oneof field whose tag needs two bytes (130, 1). It merges the
        /// same way as Presence.
        /// </summary>
        private VfsPinHealth health_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinHealth Health {
            get { return health_; }
            set {
                health_ = value;
            }
        }

        /// <summary>Field number for the "pin_queued" field.</summary>
        public const int PinQueuedFieldNumber = 20;
        /// <summary>
        /// Members of the state oneof share state_ and stateCase_, which are separate from the
        /// status pair, so setting PinQueued leaves any status member in place. Assigning null to
        /// any state member resets the whole state oneof to None, whichever member was active.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinQueuedState PinQueued {
            get { return stateCase_ == StateOneofCase.PinQueued ? (VfsPinQueuedState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinQueued;
            }
        }

        /// <summary>Field number for the "pin_fetching" field.</summary>
        public const int PinFetchingFieldNumber = 21;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinFetchingState PinFetching {
            get { return stateCase_ == StateOneofCase.PinFetching ? (VfsPinFetchingState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinFetching;
            }
        }

        /// <summary>Field number for the "pin_reconciling" field.</summary>
        public const int PinReconcilingFieldNumber = 22;
        /// <summary>
        /// Follows the PinQueued pattern. Only one state member can be non-null at a time, and
        /// setting PinReconciling discards any other state member.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinReconcilingState PinReconciling {
            get { return stateCase_ == StateOneofCase.PinReconciling ? (VfsPinReconcilingState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinReconciling;
            }
        }

        /// <summary>Field number for the "pin_verifying" field.</summary>
        public const int PinVerifyingFieldNumber = 23;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinVerifyingState PinVerifying {
            get { return stateCase_ == StateOneofCase.PinVerifying ? (VfsPinVerifyingState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinVerifying;
            }
        }

        /// <summary>Field number for the "pin_deep_verifying" field.</summary>
        public const int PinDeepVerifyingFieldNumber = 24;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinDeepVerifyingState PinDeepVerifying {
            get { return stateCase_ == StateOneofCase.PinDeepVerifying ? (VfsPinDeepVerifyingState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinDeepVerifying;
            }
        }

        /// <summary>Field number for the "pin_awaiting_retry" field.</summary>
        public const int PinAwaitingRetryFieldNumber = 25;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinAwaitingRetryState PinAwaitingRetry {
            get { return stateCase_ == StateOneofCase.PinAwaitingRetry ? (VfsPinAwaitingRetryState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinAwaitingRetry;
            }
        }

        /// <summary>Field number for the "pin_ready" field.</summary>
        public const int PinReadyFieldNumber = 26;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinReadyState PinReady {
            get { return stateCase_ == StateOneofCase.PinReady ? (VfsPinReadyState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinReady;
            }
        }

        /// <summary>Field number for the "pin_failed" field.</summary>
        public const int PinFailedFieldNumber = 27;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinFailedState PinFailed {
            get { return stateCase_ == StateOneofCase.PinFailed ? (VfsPinFailedState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinFailed;
            }
        }

        /// <summary>Field number for the "pin_detached" field.</summary>
        public const int PinDetachedFieldNumber = 28;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinDetachedState PinDetached {
            get { return stateCase_ == StateOneofCase.PinDetached ? (VfsPinDetachedState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinDetached;
            }
        }

        /// <summary>Field number for the "pin_reattaching" field.</summary>
        public const int PinReattachingFieldNumber = 29;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinReattachingState PinReattaching {
            get { return stateCase_ == StateOneofCase.PinReattaching ? (VfsPinReattachingState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinReattaching;
            }
        }

        /// <summary>Field number for the "pin_suspended" field.</summary>
        public const int PinSuspendedFieldNumber = 30;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinSuspendedState PinSuspended {
            get { return stateCase_ == StateOneofCase.PinSuspended ? (VfsPinSuspendedState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinSuspended;
            }
        }

        /// <summary>Field number for the "pin_verify_queued" field.</summary>
        public const int PinVerifyQueuedFieldNumber = 34;
        /// <summary>
        /// The state numbers jump from 30 to 34 because fields 31 to 33 are ordinary sub-messages.
        /// The tag for field 34 is (34 &lt;&lt; 3) | 2 = 274, written as 146 and 2.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinVerifyQueuedState PinVerifyQueued {
            get { return stateCase_ == StateOneofCase.PinVerifyQueued ? (VfsPinVerifyQueuedState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinVerifyQueued;
            }
        }

        /// <summary>Field number for the "pin_source_offline" field.</summary>
        public const int PinSourceOfflineFieldNumber = 35;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinSourceOfflineState PinSourceOffline {
            get { return stateCase_ == StateOneofCase.PinSourceOffline ? (VfsPinSourceOfflineState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinSourceOffline;
            }
        }

        /// <summary>Field number for the "pin_awaiting_encode" field.</summary>
        public const int PinAwaitingEncodeFieldNumber = 36;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinAwaitingEncodeState PinAwaitingEncode {
            get { return stateCase_ == StateOneofCase.PinAwaitingEncode ? (VfsPinAwaitingEncodeState) state_ : null; }
            set {
                state_ = value;
                stateCase_ = value == null ? StateOneofCase.None : StateOneofCase.PinAwaitingEncode;
            }
        }

        /// <summary>Field number for the "verify_progress" field.</summary>
        public const int VerifyProgressFieldNumber = 31;
        /// <summary>
        /// Field 31, tag (31 &lt;&lt; 3) | 2 = 250. That is at least 128, so it is written as 250
        /// and 1 and takes two bytes.
        /// </summary>
        private VfsPinVerifyProgress verifyProgress_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinVerifyProgress VerifyProgress {
            get { return verifyProgress_; }
            set {
                verifyProgress_ = value;
            }
        }

        /// <summary>Field number for the "verify_outcome" field.</summary>
        public const int VerifyOutcomeFieldNumber = 32;
        /// <summary>
        /// Field 32 with tag 258, which is too large for one varint byte and is written as 130 and
        /// 2. It merges like Presence.
        /// </summary>
        private VfsPinVerifyOutcome verifyOutcome_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinVerifyOutcome VerifyOutcome {
            get { return verifyOutcome_; }
            set {
                verifyOutcome_ = value;
            }
        }

        /// <summary>Field number for the "reattach_candidate" field.</summary>
        public const int ReattachCandidateFieldNumber = 33;
        /// <summary>
        /// Field 33, tag 266, written as 138 and 2. Null means absent.
        /// </summary>
        private VfsPinReattachCandidate reattachCandidate_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public VfsPinReattachCandidate ReattachCandidate {
            get { return reattachCandidate_; }
            set {
                reattachCandidate_ = value;
            }
        }

        /// <summary>Field number for the "parent_folder_id" field.</summary>
        public const int ParentFolderIdFieldNumber = 11;
        /// <summary>
        /// Field 11. Its tag (11 &lt;&lt; 3) | 0 = 88 fits in one byte, so CalculateSize counts 1.
        /// Zero means absent.
        /// </summary>
        private ulong parentFolderId_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong ParentFolderId {
            get { return parentFolderId_; }
            set {
                parentFolderId_ = value;
            }
        }

        /// <summary>Field number for the "display_name" field.</summary>
        public const int DisplayNameFieldNumber = 18;
        /// <summary>
        /// Field 18, tag 146 written as 146 and 1. It has the same null and empty rules as Sri.
        /// </summary>
        private string displayName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string DisplayName {
            get { return displayName_; }
            set {
                displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "created_at_unix" field.</summary>
        public const int CreatedAtUnixFieldNumber = 37;
        /// <summary>
        /// The only field here with explicit presence: _hasBits0 bit 0 says whether it was set,
        /// independent of its value.
        /// </summary>
        private long createdAtUnix_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public long CreatedAtUnix {
            // When bit 0 is clear, the getter returns CreatedAtUnixDefaultValue instead of the
            // stored field. This hides any value left behind after ClearCreatedAtUnix. Example:
            // set 5, then clear, and the getter returns 0 while createdAtUnix_ still holds 5.
            get { if ((_hasBits0 & 1) != 0) { return createdAtUnix_; } else { return CreatedAtUnixDefaultValue; } }
            set {
                createdAtUnix_ = value;
                // Any assignment, including 0, marks the field present. An explicit 0 is therefore
                // written to the wire and copied by MergeFrom, unlike FileId.
                _hasBits0 |= 1;
            }
        }
        /// <summary>Gets whether the <see cref="CreatedAtUnix"/> field is set.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasCreatedAtUnix {
            // Tests the presence bit rather than the value, so it reports true after CreatedAtUnix
            // = 0.
            get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the <see cref="CreatedAtUnix"/> field.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearCreatedAtUnix() {
            // Clears only the presence bit. The stored number stays in place but is hidden by the
            // getter, and it is no longer written.
            _hasBits0 &= ~1;
        }
        private static readonly long CreatedAtUnixDefaultValue = 0L;

        /// <summary>
        /// Holds the active status member as a plain object. Its real type is implied by
        /// statusCase_, and the getters cast it only after checking that case.
        /// </summary>
        private object status_;
        /// <summary>Enum of possible cases for the "status" oneof.</summary>
        public enum StatusOneofCase {
            /// <summary>
            /// Each case's value equals its field number, which lets GetHashCode mix the case in as
            /// an int. None is 0.
            /// </summary>
            None = 0,
            Queued = 2,
            Fetching = 3,
            Verifying = 4,
            Ready = 5,
            Error = 6,
            Retrying = 10,
            Paused = 12,
            Parked = 13,
            Removed = 17,
        }
        /// <summary>
        /// Changes only through the member setters and ClearStatus, which keep it consistent with
        /// status_.
        /// </summary>
        private StatusOneofCase statusCase_ = StatusOneofCase.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StatusOneofCase StatusCase {
            get { return statusCase_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearStatus() {
            // Resets both the case and the stored object. After this, every status getter returns
            // null and nothing from the group is serialized.
            statusCase_ = StatusOneofCase.None;
            status_ = null;
        }

        /// <summary>
        /// Holds the active state member. Its type is implied by stateCase_, in the same way
        /// status_ is tied to statusCase_.
        /// </summary>
        private object state_;
        /// <summary>Enum of possible cases for the "state" oneof.</summary>
        public enum StateOneofCase {
            /// <summary>
            /// As with status, each value is the member's field number, and None is 0.
            /// </summary>
            None = 0,
            PinQueued = 20,
            PinFetching = 21,
            PinReconciling = 22,
            PinVerifying = 23,
            PinDeepVerifying = 24,
            PinAwaitingRetry = 25,
            PinReady = 26,
            PinFailed = 27,
            PinDetached = 28,
            PinReattaching = 29,
            PinSuspended = 30,
            PinVerifyQueued = 34,
            PinSourceOffline = 35,
            PinAwaitingEncode = 36,
        }
        private StateOneofCase stateCase_ = StateOneofCase.None;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public StateOneofCase StateCase {
            get { return stateCase_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearState() {
            // Clears the state group alone. Any status member is left untouched.
            stateCase_ = StateOneofCase.None;
            state_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            // The "as" cast yields null for objects of any other type, and the typed overload
            // rejects null, so comparing against an unrelated object returns false.
            return Equals(other as VfsPinStatusEvent);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(VfsPinStatusEvent other) {
            // A null argument is never equal, and the same reference is equal at once without
            // comparing fields.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Scalars and strings compare by value. Oneof members are compared through their
            // getters, which return null for inactive members, so object.Equals(null, null) passes
            // for each member inactive on both sides and only active members are compared in
            // depth.
            if (FileId != other.FileId) return false;
            if (Sri != other.Sri) return false;
            if (NfsPath != other.NfsPath) return false;
            if (FileSize != other.FileSize) return false;
            if (!object.Equals(Queued, other.Queued)) return false;
            if (!object.Equals(Fetching, other.Fetching)) return false;
            if (!object.Equals(Verifying, other.Verifying)) return false;
            if (!object.Equals(Ready, other.Ready)) return false;
            if (!object.Equals(Error, other.Error)) return false;
            if (!object.Equals(Retrying, other.Retrying)) return false;
            if (!object.Equals(Paused, other.Paused)) return false;
            if (!object.Equals(Parked, other.Parked)) return false;
            if (!object.Equals(Removed, other.Removed)) return false;
            // Sub-messages use object.Equals, which treats two nulls as equal and otherwise calls
            // the sub-message's own Equals.
            if (!object.Equals(Presence, other.Presence)) return false;
            if (Activity != other.Activity) return false;
            if (!object.Equals(Health, other.Health)) return false;
            if (!object.Equals(PinQueued, other.PinQueued)) return false;
            if (!object.Equals(PinFetching, other.PinFetching)) return false;
            if (!object.Equals(PinReconciling, other.PinReconciling)) return false;
            if (!object.Equals(PinVerifying, other.PinVerifying)) return false;
            if (!object.Equals(PinDeepVerifying, other.PinDeepVerifying)) return false;
            if (!object.Equals(PinAwaitingRetry, other.PinAwaitingRetry)) return false;
            if (!object.Equals(PinReady, other.PinReady)) return false;
            if (!object.Equals(PinFailed, other.PinFailed)) return false;
            if (!object.Equals(PinDetached, other.PinDetached)) return false;
            if (!object.Equals(PinReattaching, other.PinReattaching)) return false;
            if (!object.Equals(PinSuspended, other.PinSuspended)) return false;
            if (!object.Equals(PinVerifyQueued, other.PinVerifyQueued)) return false;
            if (!object.Equals(PinSourceOffline, other.PinSourceOffline)) return false;
            if (!object.Equals(PinAwaitingEncode, other.PinAwaitingEncode)) return false;
            if (!object.Equals(VerifyProgress, other.VerifyProgress)) return false;
            if (!object.Equals(VerifyOutcome, other.VerifyOutcome)) return false;
            if (!object.Equals(ReattachCandidate, other.ReattachCandidate)) return false;
            if (ParentFolderId != other.ParentFolderId) return false;
            if (DisplayName != other.DisplayName) return false;
            // Compares getter values, not presence. An unset field and one explicitly set to 0
            // therefore compare equal, although only the second is serialized.
            if (CreatedAtUnix != other.CreatedAtUnix) return false;
            if (StatusCase != other.StatusCase) return false;
            if (StateCase != other.StateCase) return false;
            // The two-argument object.Equals treats two null unknown-field sets as equal. A
            // message with unknown data never equals one without it.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            // Starts at 1 and XORs in the hash of each field only when the field is not at its
            // default. These are the same tests used for writing, so messages that compare equal
            // hash alike. Example: a message with only FileId = 3 hashes to 1 ^ 3 ^ 0 ^ 0 = 2,
            // where the two zeros are the None cases.
            int hash = 1;
            if (FileId != 0UL) hash ^= FileId.GetHashCode();
            if (Sri.Length != 0) hash ^= Sri.GetHashCode();
            if (NfsPath.Length != 0) hash ^= NfsPath.GetHashCode();
            if (FileSize != 0UL) hash ^= FileSize.GetHashCode();
            // Only the active member's getter is called, so the GetHashCode call never runs on
            // null.
            if (statusCase_ == StatusOneofCase.Queued) hash ^= Queued.GetHashCode();
            if (statusCase_ == StatusOneofCase.Fetching) hash ^= Fetching.GetHashCode();
            if (statusCase_ == StatusOneofCase.Verifying) hash ^= Verifying.GetHashCode();
            if (statusCase_ == StatusOneofCase.Ready) hash ^= Ready.GetHashCode();
            if (statusCase_ == StatusOneofCase.Error) hash ^= Error.GetHashCode();
            if (statusCase_ == StatusOneofCase.Retrying) hash ^= Retrying.GetHashCode();
            if (statusCase_ == StatusOneofCase.Paused) hash ^= Paused.GetHashCode();
            if (statusCase_ == StatusOneofCase.Parked) hash ^= Parked.GetHashCode();
            if (statusCase_ == StatusOneofCase.Removed) hash ^= Removed.GetHashCode();
            if (presence_ != null) hash ^= Presence.GetHashCode();
            if (Activity != global::Entity.Agent.V1.VfsPinActivity.Idle) hash ^= Activity.GetHashCode();
            if (health_ != null) hash ^= Health.GetHashCode();
            if (stateCase_ == StateOneofCase.PinQueued) hash ^= PinQueued.GetHashCode();
            if (stateCase_ == StateOneofCase.PinFetching) hash ^= PinFetching.GetHashCode();
            if (stateCase_ == StateOneofCase.PinReconciling) hash ^= PinReconciling.GetHashCode();
            if (stateCase_ == StateOneofCase.PinVerifying) hash ^= PinVerifying.GetHashCode();
            if (stateCase_ == StateOneofCase.PinDeepVerifying) hash ^= PinDeepVerifying.GetHashCode();
            if (stateCase_ == StateOneofCase.PinAwaitingRetry) hash ^= PinAwaitingRetry.GetHashCode();
            if (stateCase_ == StateOneofCase.PinReady) hash ^= PinReady.GetHashCode();
            if (stateCase_ == StateOneofCase.PinFailed) hash ^= PinFailed.GetHashCode();
            if (stateCase_ == StateOneofCase.PinDetached) hash ^= PinDetached.GetHashCode();
            if (stateCase_ == StateOneofCase.PinReattaching) hash ^= PinReattaching.GetHashCode();
            if (stateCase_ == StateOneofCase.PinSuspended) hash ^= PinSuspended.GetHashCode();
            if (stateCase_ == StateOneofCase.PinVerifyQueued) hash ^= PinVerifyQueued.GetHashCode();
            if (stateCase_ == StateOneofCase.PinSourceOffline) hash ^= PinSourceOffline.GetHashCode();
            if (stateCase_ == StateOneofCase.PinAwaitingEncode) hash ^= PinAwaitingEncode.GetHashCode();
            if (verifyProgress_ != null) hash ^= VerifyProgress.GetHashCode();
            if (verifyOutcome_ != null) hash ^= VerifyOutcome.GetHashCode();
            if (reattachCandidate_ != null) hash ^= ReattachCandidate.GetHashCode();
            if (ParentFolderId != 0UL) hash ^= ParentFolderId.GetHashCode();
            if (DisplayName.Length != 0) hash ^= DisplayName.GetHashCode();
            // Uses presence here, but since 0L hashes to 0, an explicit 0 leaves the hash
            // unchanged. This stays consistent with Equals treating unset and 0 as equal.
            if (HasCreatedAtUnix) hash ^= CreatedAtUnix.GetHashCode();
            // Mixes in each case's field number as an int. Example: with Queued active, 2 is XORed
            // in on top of the member's own hash.
            hash ^= (int) statusCase_;
            hash ^= (int) stateCase_;
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            // Renders the message as JSON text through JsonFormatter. The DebuggerDisplay
            // attribute on the class shows this same text.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            // Hands the stream to WriteRawMessage, which ends in the InternalWriteTo method below.
            output.WriteRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Writes present fields in ascending field-number order, each as a tag followed by its
            // value. A tag is (field number << 3) | wire type, written as a varint. FileId is
            // field 1 with varint wire type 0, giving 8.
            if (FileId != 0UL) {
                output.WriteRawTag(8);
                output.WriteUInt64(FileId);
            }
            if (statusCase_ == StatusOneofCase.Queued) {
                // Sub-messages use wire type 2. Field 2 gives (2 << 3) | 2 = 18, and WriteMessage
                // writes the body's length before the body.
                output.WriteRawTag(18);
                output.WriteMessage(Queued);
            }
            if (statusCase_ == StatusOneofCase.Fetching) {
                output.WriteRawTag(26);
                output.WriteMessage(Fetching);
            }
            if (statusCase_ == StatusOneofCase.Verifying) {
                output.WriteRawTag(34);
                output.WriteMessage(Verifying);
            }
            if (statusCase_ == StatusOneofCase.Ready) {
                output.WriteRawTag(42);
                output.WriteMessage(Ready);
            }
            if (statusCase_ == StatusOneofCase.Error) {
                output.WriteRawTag(50);
                output.WriteMessage(Error);
            }
            // Field 7 as a string is also wire type 2: (7 << 3) | 2 = 58. WriteString writes the
            // UTF-8 byte length, then the bytes.
            if (Sri.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(Sri);
            }
            if (NfsPath.Length != 0) {
                output.WriteRawTag(66);
                output.WriteString(NfsPath);
            }
            if (FileSize != 0UL) {
                output.WriteRawTag(72);
                output.WriteUInt64(FileSize);
            }
            if (statusCase_ == StatusOneofCase.Retrying) {
                output.WriteRawTag(82);
                output.WriteMessage(Retrying);
            }
            if (ParentFolderId != 0UL) {
                output.WriteRawTag(88);
                output.WriteUInt64(ParentFolderId);
            }
            if (statusCase_ == StatusOneofCase.Paused) {
                output.WriteRawTag(98);
                output.WriteMessage(Paused);
            }
            if (statusCase_ == StatusOneofCase.Parked) {
                output.WriteRawTag(106);
                output.WriteMessage(Parked);
            }
            if (presence_ != null) {
                output.WriteRawTag(114);
                output.WriteMessage(Presence);
            }
            // Writes the enum's numeric value as a varint under tag (15 << 3) | 0 = 120. Any
            // non-Idle value is written, including numbers with no named member.
            if (Activity != global::Entity.Agent.V1.VfsPinActivity.Idle) {
                output.WriteRawTag(120);
                output.WriteEnum((int) Activity);
            }
            if (health_ != null) {
                // Health is field 16: (16 << 3) | 2 = 130. Since 130 is at least 128, it is
                // written as 130 (low seven bits 2 plus the continuation bit) followed by 1.
                output.WriteRawTag(130, 1);
                output.WriteMessage(Health);
            }
            if (statusCase_ == StatusOneofCase.Removed) {
                output.WriteRawTag(138, 1);
                output.WriteMessage(Removed);
            }
            if (DisplayName.Length != 0) {
                output.WriteRawTag(146, 1);
                output.WriteString(DisplayName);
            }
            // PinQueued, field 20: (20 << 3) | 2 = 162, written as 162 and 1. Only the active
            // state member passes its case test, so at most one of these blocks runs.
            if (stateCase_ == StateOneofCase.PinQueued) {
                output.WriteRawTag(162, 1);
                output.WriteMessage(PinQueued);
            }
            if (stateCase_ == StateOneofCase.PinFetching) {
                output.WriteRawTag(170, 1);
                output.WriteMessage(PinFetching);
            }
            if (stateCase_ == StateOneofCase.PinReconciling) {
                output.WriteRawTag(178, 1);
                output.WriteMessage(PinReconciling);
            }
            if (stateCase_ == StateOneofCase.PinVerifying) {
                output.WriteRawTag(186, 1);
                output.WriteMessage(PinVerifying);
            }
            if (stateCase_ == StateOneofCase.PinDeepVerifying) {
                output.WriteRawTag(194, 1);
                output.WriteMessage(PinDeepVerifying);
            }
            if (stateCase_ == StateOneofCase.PinAwaitingRetry) {
                output.WriteRawTag(202, 1);
                output.WriteMessage(PinAwaitingRetry);
            }
            if (stateCase_ == StateOneofCase.PinReady) {
                output.WriteRawTag(210, 1);
                output.WriteMessage(PinReady);
            }
            if (stateCase_ == StateOneofCase.PinFailed) {
                output.WriteRawTag(218, 1);
                output.WriteMessage(PinFailed);
            }
            if (stateCase_ == StateOneofCase.PinDetached) {
                output.WriteRawTag(226, 1);
                output.WriteMessage(PinDetached);
            }
            if (stateCase_ == StateOneofCase.PinReattaching) {
                output.WriteRawTag(234, 1);
                output.WriteMessage(PinReattaching);
            }
            if (stateCase_ == StateOneofCase.PinSuspended) {
                output.WriteRawTag(242, 1);
                output.WriteMessage(PinSuspended);
            }
            if (verifyProgress_ != null) {
                output.WriteRawTag(250, 1);
                output.WriteMessage(VerifyProgress);
            }
            if (verifyOutcome_ != null) {
                // VerifyOutcome, field 32: (32 << 3) | 2 = 258 = 2 + 2 × 128, split into 130 and
                // 2.
                output.WriteRawTag(130, 2);
                output.WriteMessage(VerifyOutcome);
            }
            if (reattachCandidate_ != null) {
                output.WriteRawTag(138, 2);
                output.WriteMessage(ReattachCandidate);
            }
            if (stateCase_ == StateOneofCase.PinVerifyQueued) {
                output.WriteRawTag(146, 2);
                output.WriteMessage(PinVerifyQueued);
            }
            if (stateCase_ == StateOneofCase.PinSourceOffline) {
                output.WriteRawTag(154, 2);
                output.WriteMessage(PinSourceOffline);
            }
            if (stateCase_ == StateOneofCase.PinAwaitingEncode) {
                output.WriteRawTag(162, 2);
                output.WriteMessage(PinAwaitingEncode);
            }
            if (HasCreatedAtUnix) {
                // Field 37 uses varint type 0: (37 << 3) | 0 = 296 = 40 + 2 × 128, written as 168
                // and 2. The field is written whenever its presence bit is set, even for 0, and
                // WriteInt64 spends ten bytes on a negative value.
                output.WriteRawTag(168, 2);
                output.WriteInt64(CreatedAtUnix);
            }
            if (_unknownFields != null) {
                // Unknown fields come last, after every known field, in the form they were read.
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            // Must test exactly the same presence conditions as InternalWriteTo. When this message
            // sits inside another, the result becomes its length prefix, so any mismatch would
            // misframe the surrounding data. Each added constant is the tag length: 1 byte for
            // fields 1 to 15 and 2 bytes for 16 and above.
            int size = 0;
            if (FileId != 0UL) {
                // Example: FileId = 300 needs 9 bits, which takes two 7-bit varint bytes, so this
                // adds 1 + 2 = 3.
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(FileId);
            }
            if (Sri.Length != 0) {
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes. For Sri = "abc"
                // this adds 1 + (1 + 3) = 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Sri);
            }
            if (NfsPath.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(NfsPath);
            }
            if (FileSize != 0UL) {
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(FileSize);
            }
            if (statusCase_ == StatusOneofCase.Queued) {
                // ComputeMessageSize asks the member for its own CalculateSize and adds the varint
                // length prefix, so the whole tree is sized recursively.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Queued);
            }
            if (statusCase_ == StatusOneofCase.Fetching) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Fetching);
            }
            if (statusCase_ == StatusOneofCase.Verifying) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Verifying);
            }
            if (statusCase_ == StatusOneofCase.Ready) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ready);
            }
            if (statusCase_ == StatusOneofCase.Error) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Error);
            }
            if (statusCase_ == StatusOneofCase.Retrying) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Retrying);
            }
            if (statusCase_ == StatusOneofCase.Paused) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Paused);
            }
            if (statusCase_ == StatusOneofCase.Parked) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Parked);
            }
            if (statusCase_ == StatusOneofCase.Removed) {
                // Removed is the only status member above field 15, hence the 2-byte tag here
                // while the other status members use 1.
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Removed);
            }
            if (presence_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Presence);
            }
            if (Activity != global::Entity.Agent.V1.VfsPinActivity.Idle) {
                // ComputeEnumSize sizes the numeric value as a varint; a negative enum number
                // would take ten bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Activity);
            }
            if (health_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(Health);
            }
            if (stateCase_ == StateOneofCase.PinQueued) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinQueued);
            }
            if (stateCase_ == StateOneofCase.PinFetching) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinFetching);
            }
            if (stateCase_ == StateOneofCase.PinReconciling) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinReconciling);
            }
            if (stateCase_ == StateOneofCase.PinVerifying) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinVerifying);
            }
            if (stateCase_ == StateOneofCase.PinDeepVerifying) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinDeepVerifying);
            }
            if (stateCase_ == StateOneofCase.PinAwaitingRetry) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinAwaitingRetry);
            }
            if (stateCase_ == StateOneofCase.PinReady) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinReady);
            }
            if (stateCase_ == StateOneofCase.PinFailed) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinFailed);
            }
            if (stateCase_ == StateOneofCase.PinDetached) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinDetached);
            }
            if (stateCase_ == StateOneofCase.PinReattaching) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinReattaching);
            }
            if (stateCase_ == StateOneofCase.PinSuspended) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinSuspended);
            }
            if (stateCase_ == StateOneofCase.PinVerifyQueued) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinVerifyQueued);
            }
            if (stateCase_ == StateOneofCase.PinSourceOffline) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinSourceOffline);
            }
            if (stateCase_ == StateOneofCase.PinAwaitingEncode) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(PinAwaitingEncode);
            }
            if (verifyProgress_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(VerifyProgress);
            }
            if (verifyOutcome_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(VerifyOutcome);
            }
            if (reattachCandidate_ != null) {
                size += 2 + pb::CodedOutputStream.ComputeMessageSize(ReattachCandidate);
            }
            if (ParentFolderId != 0UL) {
                size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ParentFolderId);
            }
            if (DisplayName.Length != 0) {
                size += 2 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
            }
            if (HasCreatedAtUnix) {
                // Counted whenever the presence bit is set. An explicit 0 costs 2 bytes of tag
                // plus 1 byte of value, for 3 in all.
                size += 2 + pb::CodedOutputStream.ComputeInt64Size(CreatedAtUnix);
            }
            if (_unknownFields != null) {
                // The unknown-field set reports its own encoded length, tags included.
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(VfsPinStatusEvent other) {
            // Merging from null does nothing.
            if (other == null) {
                return;
            }
            // Scalars and strings overwrite only when the source holds a non-default value.
            // Example: merging {FileId 0} into {FileId 7} leaves 7, while merging {FileId 9}
            // changes it to 9.
            if (other.FileId != 0UL) {
                FileId = other.FileId;
            }
            if (other.Sri.Length != 0) {
                Sri = other.Sri;
            }
            if (other.NfsPath.Length != 0) {
                NfsPath = other.NfsPath;
            }
            if (other.FileSize != 0UL) {
                FileSize = other.FileSize;
            }
            // Singular sub-messages merge field by field instead of being replaced. A new local
            // instance is made first when this side has none, so the source object is never taken
            // over by reference.
            if (other.presence_ != null) {
                if (presence_ == null) {
                    Presence = new VfsPinPresence();
                }
                Presence.MergeFrom(other.Presence);
            }
            // Idle from the source is ignored, so merging cannot reset a non-Idle local activity
            // back to Idle.
            if (other.Activity != global::Entity.Agent.V1.VfsPinActivity.Idle) {
                Activity = other.Activity;
            }
            if (other.health_ != null) {
                if (health_ == null) {
                    Health = new VfsPinHealth();
                }
                Health.MergeFrom(other.Health);
            }
            if (other.verifyProgress_ != null) {
                if (verifyProgress_ == null) {
                    VerifyProgress = new VfsPinVerifyProgress();
                }
                VerifyProgress.MergeFrom(other.VerifyProgress);
            }
            if (other.verifyOutcome_ != null) {
                if (verifyOutcome_ == null) {
                    VerifyOutcome = new VfsPinVerifyOutcome();
                }
                VerifyOutcome.MergeFrom(other.VerifyOutcome);
            }
            if (other.reattachCandidate_ != null) {
                if (reattachCandidate_ == null) {
                    ReattachCandidate = new VfsPinReattachCandidate();
                }
                ReattachCandidate.MergeFrom(other.ReattachCandidate);
            }
            if (other.ParentFolderId != 0UL) {
                ParentFolderId = other.ParentFolderId;
            }
            if (other.DisplayName.Length != 0) {
                DisplayName = other.DisplayName;
            }
            // Copies on presence, not on value. An explicit 0 in the source overwrites a non-zero
            // local timestamp and marks the field present here.
            if (other.HasCreatedAtUnix) {
                CreatedAtUnix = other.CreatedAtUnix;
            }
            // If the source case differs from the local one, the local getter returns null, a new
            // member is created, and its setter switches the case, which drops the old member. If
            // the cases match, the source member merges into the existing one. A source case of
            // None leaves the local group alone.
            switch (other.StatusCase) {
                case StatusOneofCase.Queued:
                    if (Queued == null) {
                        Queued = new VfsPinQueued();
                    }
                    Queued.MergeFrom(other.Queued);
                    break;
                case StatusOneofCase.Fetching:
                    if (Fetching == null) {
                        Fetching = new VfsPinFetching();
                    }
                    Fetching.MergeFrom(other.Fetching);
                    break;
                case StatusOneofCase.Verifying:
                    if (Verifying == null) {
                        Verifying = new VfsPinVerifying();
                    }
                    Verifying.MergeFrom(other.Verifying);
                    break;
                case StatusOneofCase.Ready:
                    if (Ready == null) {
                        Ready = new VfsPinReady();
                    }
                    Ready.MergeFrom(other.Ready);
                    break;
                case StatusOneofCase.Error:
                    if (Error == null) {
                        Error = new VfsPinError();
                    }
                    Error.MergeFrom(other.Error);
                    break;
                case StatusOneofCase.Retrying:
                    if (Retrying == null) {
                        Retrying = new VfsPinRetrying();
                    }
                    Retrying.MergeFrom(other.Retrying);
                    break;
                case StatusOneofCase.Paused:
                    if (Paused == null) {
                        Paused = new VfsPinPaused();
                    }
                    Paused.MergeFrom(other.Paused);
                    break;
                case StatusOneofCase.Parked:
                    if (Parked == null) {
                        Parked = new VfsPinParked();
                    }
                    Parked.MergeFrom(other.Parked);
                    break;
                case StatusOneofCase.Removed:
                    if (Removed == null) {
                        Removed = new VfsPinRemoved();
                    }
                    Removed.MergeFrom(other.Removed);
                    break;
            }

            // The state group is merged on its own by the same rules, so a status member from the
            // source never affects the local state member, and a state member never affects
            // status.
            switch (other.StateCase) {
                case StateOneofCase.PinQueued:
                    if (PinQueued == null) {
                        PinQueued = new VfsPinQueuedState();
                    }
                    PinQueued.MergeFrom(other.PinQueued);
                    break;
                case StateOneofCase.PinFetching:
                    if (PinFetching == null) {
                        PinFetching = new VfsPinFetchingState();
                    }
                    PinFetching.MergeFrom(other.PinFetching);
                    break;
                case StateOneofCase.PinReconciling:
                    if (PinReconciling == null) {
                        PinReconciling = new VfsPinReconcilingState();
                    }
                    PinReconciling.MergeFrom(other.PinReconciling);
                    break;
                case StateOneofCase.PinVerifying:
                    if (PinVerifying == null) {
                        PinVerifying = new VfsPinVerifyingState();
                    }
                    PinVerifying.MergeFrom(other.PinVerifying);
                    break;
                case StateOneofCase.PinDeepVerifying:
                    if (PinDeepVerifying == null) {
                        PinDeepVerifying = new VfsPinDeepVerifyingState();
                    }
                    PinDeepVerifying.MergeFrom(other.PinDeepVerifying);
                    break;
                case StateOneofCase.PinAwaitingRetry:
                    if (PinAwaitingRetry == null) {
                        PinAwaitingRetry = new VfsPinAwaitingRetryState();
                    }
                    PinAwaitingRetry.MergeFrom(other.PinAwaitingRetry);
                    break;
                case StateOneofCase.PinReady:
                    if (PinReady == null) {
                        PinReady = new VfsPinReadyState();
                    }
                    PinReady.MergeFrom(other.PinReady);
                    break;
                case StateOneofCase.PinFailed:
                    if (PinFailed == null) {
                        PinFailed = new VfsPinFailedState();
                    }
                    PinFailed.MergeFrom(other.PinFailed);
                    break;
                case StateOneofCase.PinDetached:
                    if (PinDetached == null) {
                        PinDetached = new VfsPinDetachedState();
                    }
                    PinDetached.MergeFrom(other.PinDetached);
                    break;
                case StateOneofCase.PinReattaching:
                    if (PinReattaching == null) {
                        PinReattaching = new VfsPinReattachingState();
                    }
                    PinReattaching.MergeFrom(other.PinReattaching);
                    break;
                case StateOneofCase.PinSuspended:
                    if (PinSuspended == null) {
                        PinSuspended = new VfsPinSuspendedState();
                    }
                    PinSuspended.MergeFrom(other.PinSuspended);
                    break;
                case StateOneofCase.PinVerifyQueued:
                    if (PinVerifyQueued == null) {
                        PinVerifyQueued = new VfsPinVerifyQueuedState();
                    }
                    PinVerifyQueued.MergeFrom(other.PinVerifyQueued);
                    break;
                case StateOneofCase.PinSourceOffline:
                    if (PinSourceOffline == null) {
                        PinSourceOffline = new VfsPinSourceOfflineState();
                    }
                    PinSourceOffline.MergeFrom(other.PinSourceOffline);
                    break;
                case StateOneofCase.PinAwaitingEncode:
                    if (PinAwaitingEncode == null) {
                        PinAwaitingEncode = new VfsPinAwaitingEncodeState();
                    }
                    PinAwaitingEncode.MergeFrom(other.PinAwaitingEncode);
                    break;
            }

            // Appends the source's unknown fields to the local set, creating the set if needed.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // Reads from the stream into the current contents rather than resetting first. Parsing
            // into a used message therefore behaves like MergeFrom, with the same last-wins and
            // merge rules.
            input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // Loops until ReadTag returns 0 at the end of the input. The switch matches whole
            // decoded tags, so multi-byte tags appear as single numbers: the bytes 130 and 1
            // arrive as 130, the Health tag.
            while ((tag = input.ReadTag()) != 0) {
            // The low three bits of a tag hold its wire type, and the value 4 appears only on an
            // end-group tag.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch (tag) {
              default:
                // Any tag without a case, including a known field number with an unexpected wire
                // type, is stored in _unknownFields instead of failing the parse.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // Scalars are assigned through their setters, so when a field appears more than
                // once in the input the last value wins.
                FileId = input.ReadUInt64();
                break;
              }
              case 18: {
                // Each oneof member is read into a new builder. If Queued is already active, its
                // current contents are merged into the builder first, so repeated Queued entries
                // combine. If a different status member is active, it is replaced when the setter
                // runs.
                VfsPinQueued subBuilder = new VfsPinQueued();
                if (statusCase_ == StatusOneofCase.Queued) {
                  subBuilder.MergeFrom(Queued);
                }
                input.ReadMessage(subBuilder);
                Queued = subBuilder;
                break;
              }
              case 26: {
                VfsPinFetching subBuilder = new VfsPinFetching();
                if (statusCase_ == StatusOneofCase.Fetching) {
                  subBuilder.MergeFrom(Fetching);
                }
                input.ReadMessage(subBuilder);
                Fetching = subBuilder;
                break;
              }
              case 34: {
                VfsPinVerifying subBuilder = new VfsPinVerifying();
                if (statusCase_ == StatusOneofCase.Verifying) {
                  subBuilder.MergeFrom(Verifying);
                }
                input.ReadMessage(subBuilder);
                Verifying = subBuilder;
                break;
              }
              case 42: {
                VfsPinReady subBuilder = new VfsPinReady();
                if (statusCase_ == StatusOneofCase.Ready) {
                  subBuilder.MergeFrom(Ready);
                }
                input.ReadMessage(subBuilder);
                Ready = subBuilder;
                break;
              }
              case 50: {
                VfsPinError subBuilder = new VfsPinError();
                if (statusCase_ == StatusOneofCase.Error) {
                  subBuilder.MergeFrom(Error);
                }
                input.ReadMessage(subBuilder);
                Error = subBuilder;
                break;
              }
              case 58: {
                // ReadString decodes UTF-8 and never yields null, so the setter's null check
                // always passes here.
                Sri = input.ReadString();
                break;
              }
              case 66: {
                NfsPath = input.ReadString();
                break;
              }
              case 72: {
                FileSize = input.ReadUInt64();
                break;
              }
              case 82: {
                VfsPinRetrying subBuilder = new VfsPinRetrying();
                if (statusCase_ == StatusOneofCase.Retrying) {
                  subBuilder.MergeFrom(Retrying);
                }
                input.ReadMessage(subBuilder);
                Retrying = subBuilder;
                break;
              }
              case 88: {
                ParentFolderId = input.ReadUInt64();
                break;
              }
              case 98: {
                VfsPinPaused subBuilder = new VfsPinPaused();
                if (statusCase_ == StatusOneofCase.Paused) {
                  subBuilder.MergeFrom(Paused);
                }
                input.ReadMessage(subBuilder);
                Paused = subBuilder;
                break;
              }
              case 106: {
                VfsPinParked subBuilder = new VfsPinParked();
                if (statusCase_ == StatusOneofCase.Parked) {
                  subBuilder.MergeFrom(Parked);
                }
                input.ReadMessage(subBuilder);
                Parked = subBuilder;
                break;
              }
              case 114: {
                // Ordinary sub-messages are read directly into the existing instance, created on
                // first use, so repeated occurrences merge instead of replacing each other.
                if (presence_ == null) {
                  Presence = new VfsPinPresence();
                }
                input.ReadMessage(Presence);
                break;
              }
              case 120: {
                // Casts the raw varint to the enum, which keeps numbers with no named member as
                // they are. A value read as Idle is stored but will not be written back.
                Activity = (global::Entity.Agent.V1.VfsPinActivity) input.ReadEnum();
                break;
              }
              case 130: {
                // Case 130 is field 16 with wire type 2, the tag sent as the bytes 130 and 1.
                if (health_ == null) {
                  Health = new VfsPinHealth();
                }
                input.ReadMessage(Health);
                break;
              }
              case 138: {
                // Case 138 is field 17. It follows the same builder-and-merge pattern as the other
                // status members.
                VfsPinRemoved subBuilder = new VfsPinRemoved();
                if (statusCase_ == StatusOneofCase.Removed) {
                  subBuilder.MergeFrom(Removed);
                }
                input.ReadMessage(subBuilder);
                Removed = subBuilder;
                break;
              }
              case 146: {
                // Case 146 is field 18; because DisplayName is not a oneof member, a later entry
                // simply replaces an earlier one.
                DisplayName = input.ReadString();
                break;
              }
              case 162: {
                // State members start at case 162 (field 20). They use the same builder pattern,
                // which switches stateCase_ without touching statusCase_.
                VfsPinQueuedState subBuilder = new VfsPinQueuedState();
                if (stateCase_ == StateOneofCase.PinQueued) {
                  subBuilder.MergeFrom(PinQueued);
                }
                input.ReadMessage(subBuilder);
                PinQueued = subBuilder;
                break;
              }
              case 170: {
                VfsPinFetchingState subBuilder = new VfsPinFetchingState();
                if (stateCase_ == StateOneofCase.PinFetching) {
                  subBuilder.MergeFrom(PinFetching);
                }
                input.ReadMessage(subBuilder);
                PinFetching = subBuilder;
                break;
              }
              case 178: {
                VfsPinReconcilingState subBuilder = new VfsPinReconcilingState();
                if (stateCase_ == StateOneofCase.PinReconciling) {
                  subBuilder.MergeFrom(PinReconciling);
                }
                input.ReadMessage(subBuilder);
                PinReconciling = subBuilder;
                break;
              }
              case 186: {
                VfsPinVerifyingState subBuilder = new VfsPinVerifyingState();
                if (stateCase_ == StateOneofCase.PinVerifying) {
                  subBuilder.MergeFrom(PinVerifying);
                }
                input.ReadMessage(subBuilder);
                PinVerifying = subBuilder;
                break;
              }
              case 194: {
                VfsPinDeepVerifyingState subBuilder = new VfsPinDeepVerifyingState();
                if (stateCase_ == StateOneofCase.PinDeepVerifying) {
                  subBuilder.MergeFrom(PinDeepVerifying);
                }
                input.ReadMessage(subBuilder);
                PinDeepVerifying = subBuilder;
                break;
              }
              case 202: {
                VfsPinAwaitingRetryState subBuilder = new VfsPinAwaitingRetryState();
                if (stateCase_ == StateOneofCase.PinAwaitingRetry) {
                  subBuilder.MergeFrom(PinAwaitingRetry);
                }
                input.ReadMessage(subBuilder);
                PinAwaitingRetry = subBuilder;
                break;
              }
              case 210: {
                VfsPinReadyState subBuilder = new VfsPinReadyState();
                if (stateCase_ == StateOneofCase.PinReady) {
                  subBuilder.MergeFrom(PinReady);
                }
                input.ReadMessage(subBuilder);
                PinReady = subBuilder;
                break;
              }
              case 218: {
                VfsPinFailedState subBuilder = new VfsPinFailedState();
                if (stateCase_ == StateOneofCase.PinFailed) {
                  subBuilder.MergeFrom(PinFailed);
                }
                input.ReadMessage(subBuilder);
                PinFailed = subBuilder;
                break;
              }
              case 226: {
                VfsPinDetachedState subBuilder = new VfsPinDetachedState();
                if (stateCase_ == StateOneofCase.PinDetached) {
                  subBuilder.MergeFrom(PinDetached);
                }
                input.ReadMessage(subBuilder);
                PinDetached = subBuilder;
                break;
              }
              case 234: {
                VfsPinReattachingState subBuilder = new VfsPinReattachingState();
                if (stateCase_ == StateOneofCase.PinReattaching) {
                  subBuilder.MergeFrom(PinReattaching);
                }
                input.ReadMessage(subBuilder);
                PinReattaching = subBuilder;
                break;
              }
              case 242: {
                VfsPinSuspendedState subBuilder = new VfsPinSuspendedState();
                if (stateCase_ == StateOneofCase.PinSuspended) {
                  subBuilder.MergeFrom(PinSuspended);
                }
                input.ReadMessage(subBuilder);
                PinSuspended = subBuilder;
                break;
              }
              case 250: {
                // Case 250 is field 31. VerifyProgress is not part of any oneof, so it is read in
                // place like Presence.
                if (verifyProgress_ == null) {
                  VerifyProgress = new VfsPinVerifyProgress();
                }
                input.ReadMessage(VerifyProgress);
                break;
              }
              case 258: {
                if (verifyOutcome_ == null) {
                  VerifyOutcome = new VfsPinVerifyOutcome();
                }
                input.ReadMessage(VerifyOutcome);
                break;
              }
              case 266: {
                if (reattachCandidate_ == null) {
                  ReattachCandidate = new VfsPinReattachCandidate();
                }
                input.ReadMessage(ReattachCandidate);
                break;
              }
              case 274: {
                // Case 274 is field 34. It follows the state-member pattern, although its number
                // comes after the three ordinary fields 31 to 33.
                VfsPinVerifyQueuedState subBuilder = new VfsPinVerifyQueuedState();
                if (stateCase_ == StateOneofCase.PinVerifyQueued) {
                  subBuilder.MergeFrom(PinVerifyQueued);
                }
                input.ReadMessage(subBuilder);
                PinVerifyQueued = subBuilder;
                break;
              }
              case 282: {
                VfsPinSourceOfflineState subBuilder = new VfsPinSourceOfflineState();
                if (stateCase_ == StateOneofCase.PinSourceOffline) {
                  subBuilder.MergeFrom(PinSourceOffline);
                }
                input.ReadMessage(subBuilder);
                PinSourceOffline = subBuilder;
                break;
              }
              case 290: {
                VfsPinAwaitingEncodeState subBuilder = new VfsPinAwaitingEncodeState();
                if (stateCase_ == StateOneofCase.PinAwaitingEncode) {
                  subBuilder.MergeFrom(PinAwaitingEncode);
                }
                input.ReadMessage(subBuilder);
                PinAwaitingEncode = subBuilder;
                break;
              }
              case 296: {
                // Case 296 is field 37. Assigning through the setter sets the presence bit, so
                // even a parsed 0 counts as present and will be written back.
                CreatedAtUnix = input.ReadInt64();
                break;
              }
            }
            }
        }
    }
}

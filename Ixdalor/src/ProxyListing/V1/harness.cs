/*
 * Defines three protocol buffer message types for proxy listing data. ProxyListingMergeRequest
 * carries a listed path, real paths, a list of jobs and four flags. ProxyListingJob is a nested
 * entry pairing a job-root string with a byte payload. ProxyMirrorsReachingResult carries an
 * answered flag and a list of job-root strings. For each type, WriteTo passes the message to the
 * output stream, which calls back into InternalWriteTo, and MergeFrom on a stream calls back into
 * InternalMergeFrom. The request decodes its nested jobs with ProxyListingJob.Parser, and every
 * type keeps fields it does not recognise so they are written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace ProxyListing.V1 {
    /// <summary>
    /// Result message with a bool at field 1 and a repeated string at field 2; the debugger view
    /// shows the JSON text that ToString returns.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyMirrorsReachingResult : pb::IMessage<ProxyMirrorsReachingResult>, pb::IMessage, global::System.IEquatable<ProxyMirrorsReachingResult>, pb::IDeepCloneable<ProxyMirrorsReachingResult>, pb::IBufferMessage {
        /// <summary>
        /// Shared parser whose factory yields an empty instance; parsing creates one of these and
        /// merges the input bytes into it.
        /// </summary>
        private static readonly pb::MessageParser<ProxyMirrorsReachingResult> _parser = new pb::MessageParser<ProxyMirrorsReachingResult>(() => new ProxyMirrorsReachingResult());
        /// <summary>
        /// Holds wire fields whose tags none of the switch cases match; stays null until the first
        /// such field arrives, and is written back after the known fields.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ProxyMirrorsReachingResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index 1 of the reflection descriptor's message list; this index has to match this
            // type's position there, or reflection and JSON formatting would describe the wrong
            // message.
            get { return ProxyListingReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyMirrorsReachingResult() {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyMirrorsReachingResult(ProxyMirrorsReachingResult other) : this() {
            answered_ = other.answered_;
            // RepeatedField.Clone gives the copy its own list, so adding to one instance's
            // JobRootSris does not change the other.
            jobRootSris_ = other.jobRootSris_.Clone();
            // Unknown fields are cloned as well, so the copy serializes to the same bytes as the
            // source.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyMirrorsReachingResult Clone() {
            return new ProxyMirrorsReachingResult(this);
        }

        public const int AnsweredFieldNumber = 1;
        private bool answered_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Answered {
            get { return answered_; }
            set { answered_ = value; }
        }

        public const int JobRootSrisFieldNumber = 2;
        /// <summary>
        /// Codec for field 2: tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2 with length-delimited
        /// wire type; each string is written with its own tag.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_jobRootSris_codec = pb::FieldCodec.ForString(18);
        /// <summary>
        /// Read-only reference: callers change the contents through JobRootSris, and the field
        /// itself is never reassigned, so the copy constructor and MergeFrom edit the list in
        /// place.
        /// </summary>
        private readonly pbc::RepeatedField<string> jobRootSris_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<string> JobRootSris { get { return jobRootSris_; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as ProxyMirrorsReachingResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProxyMirrorsReachingResult other) {
            // Null compares unequal, and a reference to itself short-circuits to true before any
            // field comparison.
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (Answered != other.Answered) return false;
            // List equality is element by element and in order, so the same strings in a different
            // order make the messages unequal.
            if (!jobRootSris_.Equals(other.jobRootSris_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            // Starts at 1 and XORs in only non-default scalars. For example, with Answered true
            // and an empty list, hash is 1 ^ 1 (true hashes to 1) = 0, then XOR the list hash.
            int hash = 1;
            if (Answered != false) hash ^= Answered.GetHashCode();
            hash ^= jobRootSris_.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            // Returns the diagnostic JSON form of the message, which is also what the
            // DebuggerDisplay attribute shows.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            // The stream calls back into InternalWriteTo below, so the encoding lives in a single
            // place.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // A false Answered is left off the wire entirely, so a reader sees the default false
            // and cannot tell whether the field was sent as false or not sent at all.
            if (Answered != false) {
                // Tag 8 is (1 << 3) | 0: field 1 as a varint.
                output.WriteRawTag(8);
                output.WriteBool(Answered);
            }
            // Writes each string with tag 18; an empty list writes nothing.
            jobRootSris_.WriteTo(ref output, _repeated_jobRootSris_codec);
            if (_unknownFields != null) {
                // Unknown fields go out last, after all known fields, in the form they were read.
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (Answered != false) {
                // One byte for tag 8 plus one byte for the bool varint; this must match
                // InternalWriteTo, because size calculation and writing have to agree.
                size += 1 + 1;
            }
            // Sums the tag, length prefix and UTF-8 bytes of each string. For example, two strings
            // "ab" and "c" give (1 + 1 + 2) + (1 + 1 + 1) = 7.
            size += jobRootSris_.CalculateSize(_repeated_jobRootSris_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ProxyMirrorsReachingResult other) {
            // A null source is ignored rather than throwing, leaving this instance unchanged.
            if (other == null) {
                return;
            }
            // Only a true value is copied, so merging cannot reset Answered from true back to
            // false.
            if (other.Answered != false) {
                Answered = other.Answered;
            }
            // Appends rather than replaces, so merging twice from the same source duplicates its
            // strings.
            jobRootSris_.Add(other.jobRootSris_);
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // The stream calls back into InternalMergeFrom, so reading, like writing, happens in
            // one place.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or the end of the current length-limited
            // message, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                // Wire type 4 marks the end of a group, so parsing stops here and leaves that tag
                // for the enclosing reader.
                if ((tag & 7) == 4) {
                    return;
                }
                switch (tag) {
                    default:
                        // Any tag not listed below, including a known field number arriving with
                        // an unexpected wire type, is stored as an unknown field and not dropped.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        // A repeated field 1 on the wire simply overwrites, so the last value read
                        // wins.
                        Answered = input.ReadBool();
                        break;
                    }
                    case 18: {
                        // Each tag-18 occurrence adds entries to the list, so strings spread
                        // across the input accumulate in the order they are read.
                        jobRootSris_.AddEntriesFrom(ref input, _repeated_jobRootSris_codec);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Request message: a listed path, two repeated fields (strings and nested jobs), three plain
    /// bools, and a filename filter whose presence is tracked separately from its value.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyListingMergeRequest : pb::IMessage<ProxyListingMergeRequest>, pb::IMessage, global::System.IEquatable<ProxyListingMergeRequest>, pb::IDeepCloneable<ProxyListingMergeRequest>, pb::IBufferMessage {
        private static readonly pb::MessageParser<ProxyListingMergeRequest> _parser = new pb::MessageParser<ProxyListingMergeRequest>(() => new ProxyListingMergeRequest());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ProxyListingMergeRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index 2 of the same reflection descriptor list; it must stay aligned with the
            // message order there.
            get { return ProxyListingReflection.Descriptor.MessageTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyListingMergeRequest() {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyListingMergeRequest(ProxyListingMergeRequest other) : this() {
            listedPath_ = other.listedPath_;
            // Clones both lists; for Jobs, each ProxyListingJob element is deep-cloned, so editing
            // a job in the copy does not reach the source.
            realPaths_ = other.realPaths_.Clone();
            jobs_ = other.jobs_.Clone();
            // The nullable filename-filter field is copied as-is, so an unset filter stays unset
            // in the clone instead of turning into an empty string.
            continuation_ = other.continuation_;
            showSources_ = other.showSources_;
            filenameFilter_ = other.filenameFilter_;
            includeHidden_ = other.includeHidden_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyListingMergeRequest Clone() {
            return new ProxyListingMergeRequest(this);
        }

        public const int ListedPathFieldNumber = 1;
        /// <summary>
        /// Starts as an empty string rather than null, so ListedPath never returns null and the
        /// Length checks below need no null guard.
        /// </summary>
        private string listedPath_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string ListedPath {
            get { return listedPath_; }
            // Assigning null throws ArgumentNullException; assign an empty string to clear the
            // path.
            set { listedPath_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int RealPathsFieldNumber = 2;
        /// <summary>
        /// Field 2 uses tag 18, the same tag as field 2 in the other messages, because tags depend
        /// only on field number and wire type.
        /// </summary>
        private static readonly pb::FieldCodec<string> _repeated_realPaths_codec = pb::FieldCodec.ForString(18);
        private readonly pbc::RepeatedField<string> realPaths_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<string> RealPaths { get { return realPaths_; } }

        public const int JobsFieldNumber = 3;
        /// <summary>
        /// Tag 26 is (3 &lt;&lt; 3) | 2. Each job is written as a length-delimited nested message
        /// and read back through ProxyListingJob.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<ProxyListingJob> _repeated_jobs_codec = pb::FieldCodec.ForMessage(26, ProxyListingJob.Parser);
        private readonly pbc::RepeatedField<ProxyListingJob> jobs_ = new pbc::RepeatedField<ProxyListingJob>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<ProxyListingJob> Jobs { get { return jobs_; } }

        public const int ContinuationFieldNumber = 4;
        private bool continuation_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Continuation {
            get { return continuation_; }
            set { continuation_ = value; }
        }

        public const int ShowSourcesFieldNumber = 5;
        private bool showSources_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool ShowSources {
            get { return showSources_; }
            set { showSources_ = value; }
        }

        public const int FilenameFilterFieldNumber = 6;
        /// <summary>
        /// Value returned when no filter has been set; presence itself is tracked by whether
        /// filenameFilter_ is null.
        /// </summary>
        private static readonly string FilenameFilterDefaultValue = "";
        /// <summary>
        /// Null means unset. Unlike ListedPath, an empty string assigned here counts as set and is
        /// written to the wire.
        /// </summary>
        private string filenameFilter_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string FilenameFilter {
            // Reading an unset filter yields the empty default, so callers must use
            // HasFilenameFilter to tell "not set" from "set to empty".
            get { return filenameFilter_ ?? FilenameFilterDefaultValue; }
            set { filenameFilter_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasFilenameFilter {
            // True once any non-null value has been assigned or read from the wire, including an
            // empty string.
            get { return filenameFilter_ != null; }
        }
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearFilenameFilter() {
            // Returns the field to the unset state, so it is no longer written and
            // HasFilenameFilter reports false.
            filenameFilter_ = null;
        }

        public const int IncludeHiddenFieldNumber = 7;
        private bool includeHidden_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IncludeHidden {
            get { return includeHidden_; }
            set { includeHidden_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as ProxyListingMergeRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProxyListingMergeRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Strings are compared by value; ListedPath is never null, so != cannot fail here.
            if (ListedPath != other.ListedPath) return false;
            if (!realPaths_.Equals(other.realPaths_)) return false;
            // Jobs are compared in order, each with ProxyListingJob.Equals, so their unknown
            // fields take part in the comparison too.
            if (!jobs_.Equals(other.jobs_)) return false;
            if (Continuation != other.Continuation) return false;
            if (ShowSources != other.ShowSources) return false;
            // This compares through the getter, so an unset filter and one set to an empty string
            // both read as "" at this point.
            if (FilenameFilter != other.FilenameFilter) return false;
            if (IncludeHidden != other.IncludeHidden) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            // An empty path adds nothing to the hash, matching the rule that empty strings are not
            // written.
            if (ListedPath.Length != 0) hash ^= ListedPath.GetHashCode();
            hash ^= realPaths_.GetHashCode();
            hash ^= jobs_.GetHashCode();
            if (Continuation != false) hash ^= Continuation.GetHashCode();
            if (ShowSources != false) hash ^= ShowSources.GetHashCode();
            // Mixes in the filter only when it is present; a filter set to "" still contributes
            // the hash of "".
            if (HasFilenameFilter) hash ^= FilenameFilter.GetHashCode();
            if (IncludeHidden != false) hash ^= IncludeHidden.GetHashCode();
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
            // Tag 10 is (1 << 3) | 2: field 1, length-delimited. An empty path is skipped.
            if (ListedPath.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(ListedPath);
            }
            // Real paths are written before jobs, keeping fields in ascending number order.
            realPaths_.WriteTo(ref output, _repeated_realPaths_codec);
            jobs_.WriteTo(ref output, _repeated_jobs_codec);
            if (Continuation != false) {
                // Tags 32, 40 and 56 are fields 4, 5 and 7 as varints; each flag is written only
                // when true.
                output.WriteRawTag(32);
                output.WriteBool(Continuation);
            }
            if (ShowSources != false) {
                output.WriteRawTag(40);
                output.WriteBool(ShowSources);
            }
            // Presence, not content, decides whether to write, so an empty-string filter still
            // emits tag 50 followed by a zero length.
            if (HasFilenameFilter) {
                output.WriteRawTag(50);
                output.WriteString(FilenameFilter);
            }
            if (IncludeHidden != false) {
                output.WriteRawTag(56);
                output.WriteBool(IncludeHidden);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (ListedPath.Length != 0) {
                // Tag byte plus length prefix plus UTF-8 bytes. For example, "/a/b" gives 1 + (1 +
                // 4) = 6.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(ListedPath);
            }
            size += realPaths_.CalculateSize(_repeated_realPaths_codec);
            // Each job adds its tag byte, its length prefix and its own CalculateSize.
            size += jobs_.CalculateSize(_repeated_jobs_codec);
            if (Continuation != false) {
                size += 1 + 1;
            }
            if (ShowSources != false) {
                size += 1 + 1;
            }
            if (HasFilenameFilter) {
                // Counted under the same HasFilenameFilter test as the writer, so an empty but
                // present filter adds 1 + 1 = 2 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(FilenameFilter);
            }
            if (IncludeHidden != false) {
                size += 1 + 1;
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ProxyListingMergeRequest other) {
            if (other == null) {
                return;
            }
            // An empty ListedPath in the source leaves the current path untouched, while a
            // non-empty one replaces it.
            if (other.ListedPath.Length != 0) {
                ListedPath = other.ListedPath;
            }
            // Both lists are appended. Incoming jobs are added to the end and are not matched
            // against existing jobs by JobRoot.
            realPaths_.Add(other.realPaths_);
            jobs_.Add(other.jobs_);
            if (other.Continuation != false) {
                Continuation = other.Continuation;
            }
            if (other.ShowSources != false) {
                ShowSources = other.ShowSources;
            }
            // A present filter is copied even when it is empty, so merging can overwrite a
            // non-empty filter with "".
            if (other.HasFilenameFilter) {
                FilenameFilter = other.FilenameFilter;
            }
            // As with the other flags, only true is propagated; merging never turns IncludeHidden
            // off.
            if (other.IncludeHidden != false) {
                IncludeHidden = other.IncludeHidden;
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
            while ((tag = input.ReadTag()) != 0) {
                // Wire type 4 ends a group, so parsing stops and returns control to the caller.
                if ((tag & 7) == 4) {
                    return;
                }
                switch (tag) {
                    default:
                        // Unrecognised tags are kept and later written back after field 7.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        ListedPath = input.ReadString();
                        break;
                    }
                    case 18: {
                        realPaths_.AddEntriesFrom(ref input, _repeated_realPaths_codec);
                        break;
                    }
                    case 26: {
                        // Each tag-26 occurrence parses one nested job with ProxyListingJob.Parser
                        // and appends it.
                        jobs_.AddEntriesFrom(ref input, _repeated_jobs_codec);
                        break;
                    }
                    case 32: {
                        Continuation = input.ReadBool();
                        break;
                    }
                    case 40: {
                        ShowSources = input.ReadBool();
                        break;
                    }
                    case 50: {
                        // Reading the field from the wire marks it present, even when the decoded
                        // string is empty.
                        FilenameFilter = input.ReadString();
                        break;
                    }
                    case 56: {
                        IncludeHidden = input.ReadBool();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Nested job entry holding a root string at field 1 and a byte payload at field 2; the request
    /// carries a list of these.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class ProxyListingJob : pb::IMessage<ProxyListingJob>, pb::IMessage, global::System.IEquatable<ProxyListingJob>, pb::IDeepCloneable<ProxyListingJob>, pb::IBufferMessage {
        private static readonly pb::MessageParser<ProxyListingJob> _parser = new pb::MessageParser<ProxyListingJob>(() => new ProxyListingJob());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ProxyListingJob> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index 3 of the reflection descriptor list, kept in step with the schema's message
            // order.
            get { return ProxyListingReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyListingJob() {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyListingJob(ProxyListingJob other) : this() {
            jobRoot_ = other.jobRoot_;
            // ByteString is immutable, so sharing the same instance does not tie the two messages
            // together.
            presentation_ = other.presentation_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ProxyListingJob Clone() {
            return new ProxyListingJob(this);
        }

        public const int JobRootFieldNumber = 1;
        private string jobRoot_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string JobRoot {
            get { return jobRoot_; }
            set { jobRoot_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public const int PresentationFieldNumber = 2;
        /// <summary>
        /// Defaults to an empty ByteString rather than null, so Presentation.Length is always safe
        /// to read.
        /// </summary>
        private pb::ByteString presentation_ = pb::ByteString.Empty;
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pb::ByteString Presentation {
            get { return presentation_; }
            // Null is rejected with ArgumentNullException; assign ByteString.Empty to clear the
            // payload.
            set { presentation_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as ProxyListingJob);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ProxyListingJob other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (JobRoot != other.JobRoot) return false;
            // ByteString's != operator compares content byte by byte, not by reference.
            if (Presentation != other.Presentation) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            if (JobRoot.Length != 0) hash ^= JobRoot.GetHashCode();
            // An empty payload adds nothing to the hash, in line with empty payloads not being
            // serialized.
            if (Presentation.Length != 0) hash ^= Presentation.GetHashCode();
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
            if (JobRoot.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(JobRoot);
            }
            // Tag 18 is field 2, length-delimited; an empty payload is omitted, so it reads back
            // as ByteString.Empty.
            if (Presentation.Length != 0) {
                output.WriteRawTag(18);
                output.WriteBytes(Presentation);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (JobRoot.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(JobRoot);
            }
            if (Presentation.Length != 0) {
                // Tag byte plus length varint plus the raw bytes. For example, a 300-byte payload
                // needs a 2-byte length, giving 1 + 2 + 300 = 303.
                size += 1 + pb::CodedOutputStream.ComputeBytesSize(Presentation);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ProxyListingJob other) {
            if (other == null) {
                return;
            }
            if (other.JobRoot.Length != 0) {
                JobRoot = other.JobRoot;
            }
            // Only a non-empty payload replaces the current one; an empty source payload never
            // clears it.
            if (other.Presentation.Length != 0) {
                Presentation = other.Presentation;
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
            while ((tag = input.ReadTag()) != 0) {
                if ((tag & 7) == 4) {
                    return;
                }
                switch (tag) {
                    default:
                        // Tags other than 10 and 18 are kept as unknown fields and written back
                        // after the payload.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        JobRoot = input.ReadString();
                        break;
                    }
                    case 18: {
                        // A later field-2 occurrence replaces the earlier payload instead of
                        // appending to it.
                        Presentation = input.ReadBytes();
                        break;
                    }
                }
            }
        }
    }
}

/*
 * Defines three protobuf messages for proxy status and folder requests, each holding its fields
 * privately and moving them to and from the protobuf wire format. ProxyStatusPresentResult
 * optionally wraps a ProxyStatusJob, which nests a ProxyLayoutVfsResult and a ProxyListingJob.
 * ProxyInventedFolderRequest carries a path and a list of ProxyListingJob entries. WriteTo hands
 * control to the library, which calls back into InternalWriteTo, and MergeFrom(CodedInputStream)
 * ends in InternalMergeFrom; CalculateSize must agree byte for byte with what InternalWriteTo
 * emits. Fields holding their default value are skipped on the wire, so after a round trip they
 * cannot be told apart from absent ones.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace ProxyListing.V1;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProxyStatusPresentResult : IMessage<ProxyStatusPresentResult>, IEquatable<ProxyStatusPresentResult>, IDeepCloneable<ProxyStatusPresentResult>, IBufferMessage {
  /// <summary>
  /// The shared parser builds a fresh empty instance for each parse and merges the input into it,
  /// so parsed messages never share state.
  /// </summary>
  private static readonly MessageParser<ProxyStatusPresentResult> _parser = new MessageParser<ProxyStatusPresentResult>(() => new ProxyStatusPresentResult());

  /// <summary>
  /// Holds fields whose tags this type does not recognize, so writing the message again reproduces
  /// them; they also take part in equality and hashing.
  /// </summary>
  private UnknownFieldSet? _unknownFields;

  public const int AnsweredFieldNumber = 1;
  private bool answered_;

  public const int JobFieldNumber = 2;
  private ProxyStatusJob? job_;

  public static MessageParser<ProxyStatusPresentResult> Parser => _parser;

  /// <summary>
  /// Looked up by position in the reflection descriptor's message list, so index 13 must match this
  /// message's place there.
  /// </summary>
  public static MessageDescriptor Descriptor => ProxyListingReflection.Descriptor.MessageTypes[13];

  MessageDescriptor IMessage.Descriptor => Descriptor;

  public ProxyStatusPresentResult() {
  }

  /// <summary>
  /// Deep copy: the nested job is cloned rather than shared, so changing the copy's Job leaves the
  /// original untouched.
  /// </summary>
  public ProxyStatusPresentResult(ProxyStatusPresentResult other) : this() {
    answered_ = other.answered_;
    job_ = other.job_ != null ? other.job_.Clone() : null;
    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
  }

  public ProxyStatusPresentResult Clone() {
    return new ProxyStatusPresentResult(this);
  }

  public bool Answered {
    get { return answered_; }
    set { answered_ = value; }
  }

  public ProxyStatusJob? Job {
    get { return job_; }
    set { job_ = value; }
  }

  public override bool Equals(object? other) {
    return Equals(other as ProxyStatusPresentResult);
  }

  public bool Equals(ProxyStatusPresentResult? other) {
    if (other is null) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Answered != other.Answered) {
      return false;
    }
    // Static object.Equals treats two nulls as equal and otherwise calls the job's own
    // field-by-field Equals.
    if (!Equals(Job, other.Job)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Default values are left out of the hash, matching the wire rule; true hashes to 1, so a
    // message with only Answered set yields 1 ^ 1 = 0.
    if (Answered) {
      hash ^= Answered.GetHashCode();
    }
    if (job_ != null) {
      hash ^= Job!.GetHashCode();
    }
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// A tag byte is the field number shifted left three bits, ORed with the wire type: 8 is field 1
  /// as a varint, 18 is field 2 length-delimited. Unknown fields go last.
  /// </summary>
  void IBufferMessage.InternalWriteTo(ref WriteContext output) {
    if (Answered) {
      output.WriteRawTag(8);
      output.WriteBool(Answered);
    }
    if (job_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Job);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (Answered) {
      // One byte for tag 8 plus one byte for the bool varint.
      size += 1 + 1;
    }
    if (job_ != null) {
      // ComputeMessageSize counts the nested message's length prefix plus its body; the extra 1 is
      // tag 18.
      size += 1 + CodedOutputStream.ComputeMessageSize(Job);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Only non-default scalars in other overwrite this one, so a false Answered in other never
  /// clears a true one here. A present Job is merged into the existing one field by field rather
  /// than replacing it.
  /// </summary>
  public void MergeFrom(ProxyStatusPresentResult? other) {
    if (other == null) {
      return;
    }
    if (other.Answered) {
      Answered = other.Answered;
    }
    if (other.job_ != null) {
      if (job_ == null) {
        Job = new ProxyStatusJob();
      }
      Job!.MergeFrom(other.Job);
    }
    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the current message or input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks an end-group tag; returning here lets an enclosing group parse resume.
      if ((tag & 7) == 4) {
        return;
      }
      switch (tag) {
        case 8:
          Answered = input.ReadBool();
          break;
        case 18:
          // A repeated tag 18 merges into the same Job instead of replacing it.
          if (job_ == null) {
            Job = new ProxyStatusJob();
          }
          input.ReadMessage(Job);
          break;
        default:
          // Unrecognized tags, including known field numbers arriving with a different wire type,
          // are stored rather than rejected.
          _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }
}

[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProxyStatusJob : IMessage<ProxyStatusJob>, IEquatable<ProxyStatusJob>, IDeepCloneable<ProxyStatusJob>, IBufferMessage {
  private static readonly MessageParser<ProxyStatusJob> _parser = new MessageParser<ProxyStatusJob>(() => new ProxyStatusJob());

  private UnknownFieldSet? _unknownFields;

  public const int JobRootSriFieldNumber = 1;
  /// <summary>
  /// Strings default to empty, not null, and the setters reject null through CheckNotNull, so the
  /// Length checks below never see null.
  /// </summary>
  private string jobRootSri_ = "";

  public const int JobRootFieldNumber = 2;
  private string jobRoot_ = "";

  public const int PlacementFieldNumber = 3;
  private global::Entity.Agent.V1.ProxyLayoutVfsResult? placement_;

  public const int PlacementChosenFieldNumber = 4;
  private bool placementChosen_;

  public const int PresentedFieldNumber = 5;
  private ProxyListingJob? presented_;

  public static MessageParser<ProxyStatusJob> Parser => _parser;

  public static MessageDescriptor Descriptor => ProxyListingReflection.Descriptor.MessageTypes[14];

  MessageDescriptor IMessage.Descriptor => Descriptor;

  public ProxyStatusJob() {
  }

  /// <summary>
  /// Strings are assigned directly because they are immutable; the two nested messages are cloned
  /// so the copy owns its own instances.
  /// </summary>
  public ProxyStatusJob(ProxyStatusJob other) : this() {
    jobRootSri_ = other.jobRootSri_;
    jobRoot_ = other.jobRoot_;
    placement_ = other.placement_ != null ? other.placement_.Clone() : null;
    placementChosen_ = other.placementChosen_;
    presented_ = other.presented_ != null ? other.presented_.Clone() : null;
    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
  }

  public ProxyStatusJob Clone() {
    return new ProxyStatusJob(this);
  }

  public string JobRootSri {
    get { return jobRootSri_; }
    set { jobRootSri_ = ProtoPreconditions.CheckNotNull(value, "value"); }
  }

  public string JobRoot {
    get { return jobRoot_; }
    set { jobRoot_ = ProtoPreconditions.CheckNotNull(value, "value"); }
  }

  public global::Entity.Agent.V1.ProxyLayoutVfsResult? Placement {
    get { return placement_; }
    set { placement_ = value; }
  }

  public bool PlacementChosen {
    get { return placementChosen_; }
    set { placementChosen_ = value; }
  }

  public ProxyListingJob? Presented {
    get { return presented_; }
    set { presented_ = value; }
  }

  public override bool Equals(object? other) {
    return Equals(other as ProxyStatusJob);
  }

  /// <summary>
  /// Compares fields in declaration order and stops at the first difference; nested messages use
  /// their own Equals through object.Equals.
  /// </summary>
  public bool Equals(ProxyStatusJob? other) {
    if (other is null) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (JobRootSri != other.JobRootSri) {
      return false;
    }
    if (JobRoot != other.JobRoot) {
      return false;
    }
    if (!Equals(Placement, other.Placement)) {
      return false;
    }
    if (PlacementChosen != other.PlacementChosen) {
      return false;
    }
    if (!Equals(Presented, other.Presented)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each non-default field, so equal messages give equal
  /// hashes; two fields with identical hashes cancel each other out.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (JobRootSri.Length != 0) {
      hash ^= JobRootSri.GetHashCode();
    }
    if (JobRoot.Length != 0) {
      hash ^= JobRoot.GetHashCode();
    }
    if (placement_ != null) {
      hash ^= Placement!.GetHashCode();
    }
    if (PlacementChosen) {
      hash ^= PlacementChosen.GetHashCode();
    }
    if (presented_ != null) {
      hash ^= Presented!.GetHashCode();
    }
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Tags 10, 18, 26 and 42 are fields 1, 2, 3 and 5 as length-delimited values; 32 is field 4 as a
  /// varint bool.
  /// </summary>
  void IBufferMessage.InternalWriteTo(ref WriteContext output) {
    if (JobRootSri.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(JobRootSri);
    }
    if (JobRoot.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(JobRoot);
    }
    if (placement_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Placement);
    }
    if (PlacementChosen) {
      output.WriteRawTag(32);
      output.WriteBool(PlacementChosen);
    }
    if (presented_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(Presented);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (JobRootSri.Length != 0) {
      // For a JobRootSri of "ab" this adds 1 tag byte + 1 length byte + 2 UTF-8 bytes = 4.
      size += 1 + CodedOutputStream.ComputeStringSize(JobRootSri);
    }
    if (JobRoot.Length != 0) {
      size += 1 + CodedOutputStream.ComputeStringSize(JobRoot);
    }
    if (placement_ != null) {
      size += 1 + CodedOutputStream.ComputeMessageSize(Placement);
    }
    if (PlacementChosen) {
      size += 1 + 1;
    }
    if (presented_ != null) {
      size += 1 + CodedOutputStream.ComputeMessageSize(Presented);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Empty strings and false in other are ignored. Placement and Presented are merged recursively,
  /// and are created first when absent here.
  /// </summary>
  public void MergeFrom(ProxyStatusJob? other) {
    if (other == null) {
      return;
    }
    if (other.JobRootSri.Length != 0) {
      JobRootSri = other.JobRootSri;
    }
    if (other.JobRoot.Length != 0) {
      JobRoot = other.JobRoot;
    }
    if (other.placement_ != null) {
      if (placement_ == null) {
        Placement = new global::Entity.Agent.V1.ProxyLayoutVfsResult();
      }
      Placement!.MergeFrom(other.Placement);
    }
    if (other.PlacementChosen) {
      PlacementChosen = other.PlacementChosen;
    }
    if (other.presented_ != null) {
      if (presented_ == null) {
        Presented = new ProxyListingJob();
      }
      Presented!.MergeFrom(other.Presented);
    }
    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Each case label must equal the tag written in InternalWriteTo; a later occurrence of a string
  /// tag overwrites the earlier value through its setter.
  /// </summary>
  void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        return;
      }
      switch (tag) {
        case 10:
          JobRootSri = input.ReadString();
          break;
        case 18:
          JobRoot = input.ReadString();
          break;
        case 26:
          // Placement is created on first sight so ReadMessage has an instance to merge into; a
          // second tag 26 merges rather than replaces.
          if (placement_ == null) {
            Placement = new global::Entity.Agent.V1.ProxyLayoutVfsResult();
          }
          input.ReadMessage(Placement);
          break;
        case 32:
          PlacementChosen = input.ReadBool();
          break;
        case 42:
          if (presented_ == null) {
            Presented = new ProxyListingJob();
          }
          input.ReadMessage(Presented);
          break;
        default:
          _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }
}

/// <summary>
/// Pairs a path with a list of listing jobs; the list has only a getter, so callers add to or clear
/// it in place.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProxyInventedFolderRequest : IMessage<ProxyInventedFolderRequest>, IEquatable<ProxyInventedFolderRequest>, IDeepCloneable<ProxyInventedFolderRequest>, IBufferMessage {
  private static readonly MessageParser<ProxyInventedFolderRequest> _parser = new MessageParser<ProxyInventedFolderRequest>(() => new ProxyInventedFolderRequest());

  /// <summary>
  /// Fixes tag 18 (field 2, length-delimited) and the job parser; writing, sizing and reading each
  /// list entry all go through it.
  /// </summary>
  private static readonly FieldCodec<ProxyListingJob> _repeated_jobs_codec = FieldCodec.ForMessage(18, ProxyListingJob.Parser);

  private UnknownFieldSet? _unknownFields;

  public const int PathFieldNumber = 1;
  private string path_ = "";

  public const int JobsFieldNumber = 2;
  /// <summary>
  /// Readonly and never null; an empty list writes nothing.
  /// </summary>
  private readonly RepeatedField<ProxyListingJob> jobs_ = new RepeatedField<ProxyListingJob>();

  public static MessageParser<ProxyInventedFolderRequest> Parser => _parser;

  public static MessageDescriptor Descriptor => ProxyListingReflection.Descriptor.MessageTypes[15];

  MessageDescriptor IMessage.Descriptor => Descriptor;

  public ProxyInventedFolderRequest() {
  }

  public ProxyInventedFolderRequest(ProxyInventedFolderRequest other) : this() {
    path_ = other.path_;
    // Assigning the readonly field is allowed because this runs inside a constructor.
    jobs_ = other.jobs_.Clone();
    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
  }

  public ProxyInventedFolderRequest Clone() {
    return new ProxyInventedFolderRequest(this);
  }

  public string Path {
    get { return path_; }
    set { path_ = ProtoPreconditions.CheckNotNull(value, "value"); }
  }

  public RepeatedField<ProxyListingJob> Jobs {
    get { return jobs_; }
  }

  public override bool Equals(object? other) {
    return Equals(other as ProxyInventedFolderRequest);
  }

  public bool Equals(ProxyInventedFolderRequest? other) {
    if (other is null) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Path != other.Path) {
      return false;
    }
    if (!jobs_.Equals(other.jobs_)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (Path.Length != 0) {
      hash ^= Path.GetHashCode();
    }
    // The list is hashed even when empty, unlike Path, and the result depends on its elements.
    hash ^= jobs_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void IBufferMessage.InternalWriteTo(ref WriteContext output) {
    if (Path.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Path);
    }
    // Writes each job as its own tag 18 record with a length prefix; nothing is emitted for an
    // empty list.
    jobs_.WriteTo(ref output, _repeated_jobs_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (Path.Length != 0) {
      size += 1 + CodedOutputStream.ComputeStringSize(Path);
    }
    // Sum over entries of one tag byte plus each job's length-prefixed size.
    size += jobs_.CalculateSize(_repeated_jobs_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ProxyInventedFolderRequest? other) {
    if (other == null) {
      return;
    }
    if (other.Path.Length != 0) {
      Path = other.Path;
    }
    // Lists concatenate on merge: other's jobs are appended after this one's, so merging two
    // requests of two jobs each leaves four.
    jobs_.Add(other.jobs_);
    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        return;
      }
      switch (tag) {
        case 10:
          Path = input.ReadString();
          break;
        case 18:
          // Each tag 18 occurrence adds one job, so entries spread across the input are collected
          // in order.
          jobs_.AddEntriesFrom(ref input, _repeated_jobs_codec);
          break;
        default:
          _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }
}

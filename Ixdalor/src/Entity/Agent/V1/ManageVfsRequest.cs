/*
 * Holds one request that names at most one VFS management action, kept in the shared pair action_
 * and actionCase_, so assigning any action property replaces whichever action was set before.
 * Callers build a request by setting one property, or obtain one through Parser, the copy
 * constructor or either MergeFrom overload; ActionCase then says which property returns non-null.
 * Writing goes through WriteTo into InternalWriteTo, and CalculateSize must predict exactly the
 * bytes that path emits. Reading goes through InternalMergeFrom, which routes each recognised tag
 * to its action and keeps every other field in _unknownFields so it is written out again later.
 * Equality, hashing and cloning look only at the active action, the case and those kept unknown
 * fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Entity.Agent.V1 {
  /// <summary>
  /// The debugger shows ToString, which is the JSON diagnostic text built further down; nq drops
  /// the surrounding quotes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ManageVfsRequest : pb::IMessage<ManageVfsRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The single shared parser builds each message from a fresh empty instance through this
    /// factory and then fills it through the merge path, so parsed requests start with actionCase_
    /// at None.
    /// </summary>
    private static readonly pb::MessageParser<ManageVfsRequest> _parser = new pb::MessageParser<ManageVfsRequest>(() => new ManageVfsRequest());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is read or merged in; every use below
    /// checks for null or passes it to UnknownFieldSet helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Each value except None equals the wire field number of its property, so ActionCase can be
    /// compared with the matching FieldNumber constant. None is 0 and means no action is set;
    /// nothing is written for it.
    /// </summary>
    public enum ActionOneofCase {
      None = 0,
      Status = 1,
      SetEnabled = 2,
      SetCacheEnabled = 3,
      SetCacheSizeGb = 4,
      SetCachePath = 5,
      ClearCache = 6,
      Pin = 7,
      Unpin = 8,
      ListPins = 9,
      GetPin = 10,
      SetMountPath = 14,
      SetBackend = 15,
      ClearPinnedFiles = 16,
      ReviewCacheHealth = 17,
      VerifyPins = 18,
      CancelVerifyPins = 19,
      DescribeCacheAbandon = 20,
      AbandonCachePath = 21,
      CancelCacheMove = 22,
      SetPinsPaused = 23,
    }

    /// <summary>
    /// The active action message, stored as object so that one slot serves every case. Its runtime
    /// type always matches actionCase_ when set through the properties, because each getter casts
    /// only after checking the case.
    /// </summary>
    private object action_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ManageVfsRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the message list that UdsReflection exposes; the index has to
      // match this message's place in that list or reflection would describe a different type.
      get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[61]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Satisfies the non-generic IMessage contract by handing back the same static descriptor, so
      // instance and type reflection agree.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ManageVfsRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ManageVfsRequest(ManageVfsRequest other) : this() {
      switch (other.ActionCase) {
        case ActionOneofCase.Status:
          Status = other.Status.Clone();
          break;
        case ActionOneofCase.SetEnabled:
          SetEnabled = other.SetEnabled.Clone();
          break;
        case ActionOneofCase.SetCacheEnabled:
          SetCacheEnabled = other.SetCacheEnabled.Clone();
          break;
        case ActionOneofCase.SetCacheSizeGb:
          SetCacheSizeGb = other.SetCacheSizeGb.Clone();
          break;
        case ActionOneofCase.SetCachePath:
          SetCachePath = other.SetCachePath.Clone();
          break;
        case ActionOneofCase.ClearCache:
          ClearCache = other.ClearCache.Clone();
          break;
        case ActionOneofCase.Pin:
          Pin = other.Pin.Clone();
          break;
        case ActionOneofCase.Unpin:
          Unpin = other.Unpin.Clone();
          break;
        case ActionOneofCase.ListPins:
          ListPins = other.ListPins.Clone();
          break;
        case ActionOneofCase.GetPin:
          GetPin = other.GetPin.Clone();
          break;
        case ActionOneofCase.SetMountPath:
          SetMountPath = other.SetMountPath.Clone();
          break;
        case ActionOneofCase.SetBackend:
          SetBackend = other.SetBackend.Clone();
          break;
        case ActionOneofCase.ClearPinnedFiles:
          ClearPinnedFiles = other.ClearPinnedFiles.Clone();
          break;
        case ActionOneofCase.ReviewCacheHealth:
          ReviewCacheHealth = other.ReviewCacheHealth.Clone();
          break;
        case ActionOneofCase.VerifyPins:
          VerifyPins = other.VerifyPins.Clone();
          break;
        case ActionOneofCase.CancelVerifyPins:
          CancelVerifyPins = other.CancelVerifyPins.Clone();
          break;
        case ActionOneofCase.DescribeCacheAbandon:
          DescribeCacheAbandon = other.DescribeCacheAbandon.Clone();
          break;
        case ActionOneofCase.AbandonCachePath:
          AbandonCachePath = other.AbandonCachePath.Clone();
          break;
        case ActionOneofCase.CancelCacheMove:
          CancelCacheMove = other.CancelCacheMove.Clone();
          break;
        case ActionOneofCase.SetPinsPaused:
          SetPinsPaused = other.SetPinsPaused.Clone();
          break;
      }

      // Gives the copy its own unknown field set instead of sharing other's, so later merges into
      // one do not show up in the other.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ManageVfsRequest Clone() {
      // Delegates to the copy constructor, so a clone carries the same single action and the same
      // unknown fields.
      return new ManageVfsRequest(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VfsStatusAction Status {
      // Returns null whenever a different action is active. For example, after SetEnabled is
      // assigned, ActionCase is SetEnabled and this getter yields null even though action_ is
      // non-null.
      get { return actionCase_ == ActionOneofCase.Status ? (global::Entity.Agent.V1.VfsStatusAction) action_ : null; }
      set {
        // Assigning null clears the whole oneof, not just this property: if Pin was active and
        // Status is set to null, action_ becomes null and actionCase_ becomes None, so Pin is lost
        // as well.
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Status;
      }
    }

    /// <summary>Field number for the "set_enabled" field.</summary>
    public const int SetEnabledFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetVfsEnabledAction SetEnabled {
      get { return actionCase_ == ActionOneofCase.SetEnabled ? (global::Entity.Agent.V1.SetVfsEnabledAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SetEnabled;
      }
    }

    /// <summary>Field number for the "set_cache_enabled" field.</summary>
    public const int SetCacheEnabledFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetVfsCacheEnabledAction SetCacheEnabled {
      get { return actionCase_ == ActionOneofCase.SetCacheEnabled ? (global::Entity.Agent.V1.SetVfsCacheEnabledAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SetCacheEnabled;
      }
    }

    /// <summary>Field number for the "set_cache_size_gb" field.</summary>
    public const int SetCacheSizeGbFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetVfsCacheSizeGbAction SetCacheSizeGb {
      // Same pattern as the other action properties: the getter checks the case before casting and
      // the setter replaces any action that was active.
      get { return actionCase_ == ActionOneofCase.SetCacheSizeGb ? (global::Entity.Agent.V1.SetVfsCacheSizeGbAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SetCacheSizeGb;
      }
    }

    /// <summary>Field number for the "set_cache_path" field.</summary>
    public const int SetCachePathFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetVfsCachePathAction SetCachePath {
      get { return actionCase_ == ActionOneofCase.SetCachePath ? (global::Entity.Agent.V1.SetVfsCachePathAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SetCachePath;
      }
    }

    /// <summary>Field number for the "clear_cache" field.</summary>
    public const int ClearCacheFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ClearVfsCacheAction ClearCache {
      get { return actionCase_ == ActionOneofCase.ClearCache ? (global::Entity.Agent.V1.ClearVfsCacheAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ClearCache;
      }
    }

    /// <summary>Field number for the "pin" field.</summary>
    public const int PinFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.PinVfsAction Pin {
      get { return actionCase_ == ActionOneofCase.Pin ? (global::Entity.Agent.V1.PinVfsAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Pin;
      }
    }

    /// <summary>Field number for the "unpin" field.</summary>
    public const int UnpinFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.UnpinVfsAction Unpin {
      get { return actionCase_ == ActionOneofCase.Unpin ? (global::Entity.Agent.V1.UnpinVfsAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.Unpin;
      }
    }

    /// <summary>Field number for the "list_pins" field.</summary>
    public const int ListPinsFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ListPinnedVfsAction ListPins {
      get { return actionCase_ == ActionOneofCase.ListPins ? (global::Entity.Agent.V1.ListPinnedVfsAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ListPins;
      }
    }

    /// <summary>Field number for the "get_pin" field.</summary>
    public const int GetPinFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.GetVfsPinAction GetPin {
      get { return actionCase_ == ActionOneofCase.GetPin ? (global::Entity.Agent.V1.GetVfsPinAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.GetPin;
      }
    }

    /// <summary>Field number for the "set_mount_path" field.</summary>
    public const int SetMountPathFieldNumber = 14;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetMountPathAction SetMountPath {
      // Field number 14, so on the wire its tag is (14 << 3) | 2 = 114, which still fits in one
      // byte.
      get { return actionCase_ == ActionOneofCase.SetMountPath ? (global::Entity.Agent.V1.SetMountPathAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SetMountPath;
      }
    }

    /// <summary>Field number for the "set_backend" field.</summary>
    public const int SetBackendFieldNumber = 15;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetVfsBackendAction SetBackend {
      // Field 15 is the highest number here whose tag, (15 << 3) | 2 = 122, fits in one varint
      // byte; every field from 16 up needs two.
      get { return actionCase_ == ActionOneofCase.SetBackend ? (global::Entity.Agent.V1.SetVfsBackendAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SetBackend;
      }
    }

    /// <summary>Field number for the "clear_pinned_files" field.</summary>
    public const int ClearPinnedFilesFieldNumber = 16;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ClearPinnedFilesAction ClearPinnedFiles {
      // Field 16 is the first whose tag needs two bytes, which is why its write, size and read
      // code below use the two-byte forms.
      get { return actionCase_ == ActionOneofCase.ClearPinnedFiles ? (global::Entity.Agent.V1.ClearPinnedFilesAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ClearPinnedFiles;
      }
    }

    /// <summary>Field number for the "review_cache_health" field.</summary>
    public const int ReviewCacheHealthFieldNumber = 17;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.ReviewVfsCacheHealthAction ReviewCacheHealth {
      get { return actionCase_ == ActionOneofCase.ReviewCacheHealth ? (global::Entity.Agent.V1.ReviewVfsCacheHealthAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.ReviewCacheHealth;
      }
    }

    /// <summary>Field number for the "verify_pins" field.</summary>
    public const int VerifyPinsFieldNumber = 18;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VerifyVfsPinsAction VerifyPins {
      get { return actionCase_ == ActionOneofCase.VerifyPins ? (global::Entity.Agent.V1.VerifyVfsPinsAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.VerifyPins;
      }
    }

    /// <summary>Field number for the "cancel_verify_pins" field.</summary>
    public const int CancelVerifyPinsFieldNumber = 19;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.CancelVerifyVfsPinsAction CancelVerifyPins {
      get { return actionCase_ == ActionOneofCase.CancelVerifyPins ? (global::Entity.Agent.V1.CancelVerifyVfsPinsAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CancelVerifyPins;
      }
    }

    /// <summary>Field number for the "describe_cache_abandon" field.</summary>
    public const int DescribeCacheAbandonFieldNumber = 20;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.DescribeVfsCacheAbandonAction DescribeCacheAbandon {
      get { return actionCase_ == ActionOneofCase.DescribeCacheAbandon ? (global::Entity.Agent.V1.DescribeVfsCacheAbandonAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.DescribeCacheAbandon;
      }
    }

    /// <summary>Field number for the "abandon_cache_path" field.</summary>
    public const int AbandonCachePathFieldNumber = 21;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.AbandonVfsCachePathAction AbandonCachePath {
      get { return actionCase_ == ActionOneofCase.AbandonCachePath ? (global::Entity.Agent.V1.AbandonVfsCachePathAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.AbandonCachePath;
      }
    }

    /// <summary>Field number for the "cancel_cache_move" field.</summary>
    public const int CancelCacheMoveFieldNumber = 22;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.CancelVfsCacheMoveAction CancelCacheMove {
      get { return actionCase_ == ActionOneofCase.CancelCacheMove ? (global::Entity.Agent.V1.CancelVfsCacheMoveAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.CancelCacheMove;
      }
    }

    /// <summary>Field number for the "set_pins_paused" field.</summary>
    public const int SetPinsPausedFieldNumber = 23;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetVfsPinsPausedAction SetPinsPaused {
      // The last action in the oneof; adding another would need a matching enum value, property,
      // copy case, equality line, hash line, write, size, merge and parse case.
      get { return actionCase_ == ActionOneofCase.SetPinsPaused ? (global::Entity.Agent.V1.SetVfsPinsPausedAction) action_ : null; }
      set {
        action_ = value;
        actionCase_ = value == null ? ActionOneofCase.None : ActionOneofCase.SetPinsPaused;
      }
    }

    /// <summary>
    /// Discriminator for action_; it starts at None and is changed only by the action setters and
    /// ClearAction.
    /// </summary>
    private ActionOneofCase actionCase_ = ActionOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ActionOneofCase ActionCase {
      // Read-only view of the discriminator; callers switch on it to find which single property
      // holds the request's action.
      get { return actionCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAction() {
      // Resets both halves of the oneof together so action_ never holds an object while the case
      // says None.
      actionCase_ = ActionOneofCase.None;
      action_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A value of any other type becomes null through the cast, so the typed overload returns
      // false for it.
      return Equals(other as ManageVfsRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ManageVfsRequest other) {
      // A null argument is never equal, and the same reference is equal at once without comparing
      // fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Each getter returns null for an inactive case, so for every action that neither side has
      // set this compares null with null and passes; only the active action is compared, through
      // its own Equals.
      if (!object.Equals(Status, other.Status)) return false;
      if (!object.Equals(SetEnabled, other.SetEnabled)) return false;
      if (!object.Equals(SetCacheEnabled, other.SetCacheEnabled)) return false;
      if (!object.Equals(SetCacheSizeGb, other.SetCacheSizeGb)) return false;
      if (!object.Equals(SetCachePath, other.SetCachePath)) return false;
      if (!object.Equals(ClearCache, other.ClearCache)) return false;
      if (!object.Equals(Pin, other.Pin)) return false;
      if (!object.Equals(Unpin, other.Unpin)) return false;
      if (!object.Equals(ListPins, other.ListPins)) return false;
      if (!object.Equals(GetPin, other.GetPin)) return false;
      if (!object.Equals(SetMountPath, other.SetMountPath)) return false;
      if (!object.Equals(SetBackend, other.SetBackend)) return false;
      if (!object.Equals(ClearPinnedFiles, other.ClearPinnedFiles)) return false;
      if (!object.Equals(ReviewCacheHealth, other.ReviewCacheHealth)) return false;
      if (!object.Equals(VerifyPins, other.VerifyPins)) return false;
      if (!object.Equals(CancelVerifyPins, other.CancelVerifyPins)) return false;
      if (!object.Equals(DescribeCacheAbandon, other.DescribeCacheAbandon)) return false;
      if (!object.Equals(AbandonCachePath, other.AbandonCachePath)) return false;
      if (!object.Equals(CancelCacheMove, other.CancelCacheMove)) return false;
      if (!object.Equals(SetPinsPaused, other.SetPinsPaused)) return false;
      // The discriminators are compared after the actions, so two requests with no action set are
      // judged on their unknown fields alone.
      if (ActionCase != other.ActionCase) return false;
      // The static object.Equals treats two null sets as equal and a null against a non-null set
      // as different.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and mixes in only the active action's hash, since the checks below select at
      // most one branch.
      int hash = 1;
      if (actionCase_ == ActionOneofCase.Status) hash ^= Status.GetHashCode();
      if (actionCase_ == ActionOneofCase.SetEnabled) hash ^= SetEnabled.GetHashCode();
      if (actionCase_ == ActionOneofCase.SetCacheEnabled) hash ^= SetCacheEnabled.GetHashCode();
      if (actionCase_ == ActionOneofCase.SetCacheSizeGb) hash ^= SetCacheSizeGb.GetHashCode();
      if (actionCase_ == ActionOneofCase.SetCachePath) hash ^= SetCachePath.GetHashCode();
      if (actionCase_ == ActionOneofCase.ClearCache) hash ^= ClearCache.GetHashCode();
      if (actionCase_ == ActionOneofCase.Pin) hash ^= Pin.GetHashCode();
      if (actionCase_ == ActionOneofCase.Unpin) hash ^= Unpin.GetHashCode();
      if (actionCase_ == ActionOneofCase.ListPins) hash ^= ListPins.GetHashCode();
      if (actionCase_ == ActionOneofCase.GetPin) hash ^= GetPin.GetHashCode();
      if (actionCase_ == ActionOneofCase.SetMountPath) hash ^= SetMountPath.GetHashCode();
      if (actionCase_ == ActionOneofCase.SetBackend) hash ^= SetBackend.GetHashCode();
      if (actionCase_ == ActionOneofCase.ClearPinnedFiles) hash ^= ClearPinnedFiles.GetHashCode();
      if (actionCase_ == ActionOneofCase.ReviewCacheHealth) hash ^= ReviewCacheHealth.GetHashCode();
      if (actionCase_ == ActionOneofCase.VerifyPins) hash ^= VerifyPins.GetHashCode();
      if (actionCase_ == ActionOneofCase.CancelVerifyPins) hash ^= CancelVerifyPins.GetHashCode();
      if (actionCase_ == ActionOneofCase.DescribeCacheAbandon) hash ^= DescribeCacheAbandon.GetHashCode();
      if (actionCase_ == ActionOneofCase.AbandonCachePath) hash ^= AbandonCachePath.GetHashCode();
      if (actionCase_ == ActionOneofCase.CancelCacheMove) hash ^= CancelCacheMove.GetHashCode();
      if (actionCase_ == ActionOneofCase.SetPinsPaused) hash ^= SetPinsPaused.GetHashCode();
      // Folding in the case number separates requests whose action hashes coincide; a request with
      // no action and no unknown fields hashes to 1 ^ 0 = 1.
      hash ^= (int) actionCase_;
      if (_unknownFields != null) {
        // Unknown fields count toward the hash as they do toward Equals, keeping the two
        // consistent.
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces the JSON diagnostic form of the message, which is also what the debugger display
      // shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage drives the buffer-based writer, which calls InternalWriteTo below with a
      // WriteContext over this stream.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // At most one of these blocks runs, because each is guarded by a different value of
      // actionCase_; nothing at all is written for None.
      if (actionCase_ == ActionOneofCase.Status) {
        // Tag 10 is (1 << 3) | 2: field number 1 with wire type 2, length-delimited, and
        // WriteMessage then writes the length prefix and the message body.
        output.WriteRawTag(10);
        output.WriteMessage(Status);
      }
      if (actionCase_ == ActionOneofCase.SetEnabled) {
        // Tag 18 is (2 << 3) | 2; every tag in this method follows the same formula with its own
        // field number.
        output.WriteRawTag(18);
        output.WriteMessage(SetEnabled);
      }
      if (actionCase_ == ActionOneofCase.SetCacheEnabled) {
        output.WriteRawTag(26);
        output.WriteMessage(SetCacheEnabled);
      }
      if (actionCase_ == ActionOneofCase.SetCacheSizeGb) {
        output.WriteRawTag(34);
        output.WriteMessage(SetCacheSizeGb);
      }
      if (actionCase_ == ActionOneofCase.SetCachePath) {
        output.WriteRawTag(42);
        output.WriteMessage(SetCachePath);
      }
      if (actionCase_ == ActionOneofCase.ClearCache) {
        output.WriteRawTag(50);
        output.WriteMessage(ClearCache);
      }
      if (actionCase_ == ActionOneofCase.Pin) {
        output.WriteRawTag(58);
        output.WriteMessage(Pin);
      }
      if (actionCase_ == ActionOneofCase.Unpin) {
        output.WriteRawTag(66);
        output.WriteMessage(Unpin);
      }
      if (actionCase_ == ActionOneofCase.ListPins) {
        output.WriteRawTag(74);
        output.WriteMessage(ListPins);
      }
      if (actionCase_ == ActionOneofCase.GetPin) {
        output.WriteRawTag(82);
        output.WriteMessage(GetPin);
      }
      if (actionCase_ == ActionOneofCase.SetMountPath) {
        // Tag 114 is (14 << 3) | 2, still a single varint byte.
        output.WriteRawTag(114);
        output.WriteMessage(SetMountPath);
      }
      if (actionCase_ == ActionOneofCase.SetBackend) {
        output.WriteRawTag(122);
        output.WriteMessage(SetBackend);
      }
      if (actionCase_ == ActionOneofCase.ClearPinnedFiles) {
        // Field 16 gives (16 << 3) | 2 = 130, which as a varint takes two bytes: the low seven
        // bits 2 with the continuation bit set make 130, then 130 >> 7 = 1 makes the second byte.
        output.WriteRawTag(130, 1);
        output.WriteMessage(ClearPinnedFiles);
      }
      if (actionCase_ == ActionOneofCase.ReviewCacheHealth) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(ReviewCacheHealth);
      }
      if (actionCase_ == ActionOneofCase.VerifyPins) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(VerifyPins);
      }
      if (actionCase_ == ActionOneofCase.CancelVerifyPins) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(CancelVerifyPins);
      }
      if (actionCase_ == ActionOneofCase.DescribeCacheAbandon) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(DescribeCacheAbandon);
      }
      if (actionCase_ == ActionOneofCase.AbandonCachePath) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(AbandonCachePath);
      }
      if (actionCase_ == ActionOneofCase.CancelCacheMove) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(CancelCacheMove);
      }
      if (actionCase_ == ActionOneofCase.SetPinsPaused) {
        // Tag (23 << 3) | 2 = 186, encoded as 186 & 127 | 128 = 186 and 186 >> 7 = 1, hence the
        // bytes 186 and 1.
        output.WriteRawTag(186, 1);
        output.WriteMessage(SetPinsPaused);
      }
      // Unknown fields are written after the known action, so fields kept from parsing go out
      // again when the request is sent on.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must match InternalWriteTo byte for byte, since callers size buffers from this value
      // before writing.
      int size = 0;
      if (actionCase_ == ActionOneofCase.Status) {
        // One byte for the tag plus ComputeMessageSize, which counts the length prefix and the
        // body of the nested message.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Status);
      }
      if (actionCase_ == ActionOneofCase.SetEnabled) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetEnabled);
      }
      if (actionCase_ == ActionOneofCase.SetCacheEnabled) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetCacheEnabled);
      }
      if (actionCase_ == ActionOneofCase.SetCacheSizeGb) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetCacheSizeGb);
      }
      if (actionCase_ == ActionOneofCase.SetCachePath) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetCachePath);
      }
      if (actionCase_ == ActionOneofCase.ClearCache) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ClearCache);
      }
      if (actionCase_ == ActionOneofCase.Pin) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Pin);
      }
      if (actionCase_ == ActionOneofCase.Unpin) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Unpin);
      }
      if (actionCase_ == ActionOneofCase.ListPins) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ListPins);
      }
      if (actionCase_ == ActionOneofCase.GetPin) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetPin);
      }
      if (actionCase_ == ActionOneofCase.SetMountPath) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetMountPath);
      }
      if (actionCase_ == ActionOneofCase.SetBackend) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetBackend);
      }
      if (actionCase_ == ActionOneofCase.ClearPinnedFiles) {
        // Two tag bytes here, matching the two-byte WriteRawTag used for field 16 and every later
        // field.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ClearPinnedFiles);
      }
      if (actionCase_ == ActionOneofCase.ReviewCacheHealth) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ReviewCacheHealth);
      }
      if (actionCase_ == ActionOneofCase.VerifyPins) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(VerifyPins);
      }
      if (actionCase_ == ActionOneofCase.CancelVerifyPins) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CancelVerifyPins);
      }
      if (actionCase_ == ActionOneofCase.DescribeCacheAbandon) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(DescribeCacheAbandon);
      }
      if (actionCase_ == ActionOneofCase.AbandonCachePath) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AbandonCachePath);
      }
      if (actionCase_ == ActionOneofCase.CancelCacheMove) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CancelCacheMove);
      }
      if (actionCase_ == ActionOneofCase.SetPinsPaused) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SetPinsPaused);
      }
      if (_unknownFields != null) {
        // Adds the exact size of the kept unknown fields, which InternalWriteTo also writes.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ManageVfsRequest other) {
      // Merging from null is a no-op, leaving the action and unknown fields as they were.
      if (other == null) {
        return;
      }
      // Nothing in the action changes when other has no action set; only its unknown fields are
      // merged in below.
      switch (other.ActionCase) {
        case ActionOneofCase.Status:
          // The getter is null either when nothing is set or when a different action is active, so
          // creating a fresh instance here replaces that other action. If this request already
          // holds the same case, other's fields are merged into the existing instance instead.
          if (Status == null) {
            Status = new global::Entity.Agent.V1.VfsStatusAction();
          }
          Status.MergeFrom(other.Status);
          break;
        case ActionOneofCase.SetEnabled:
          if (SetEnabled == null) {
            SetEnabled = new global::Entity.Agent.V1.SetVfsEnabledAction();
          }
          SetEnabled.MergeFrom(other.SetEnabled);
          break;
        case ActionOneofCase.SetCacheEnabled:
          if (SetCacheEnabled == null) {
            SetCacheEnabled = new global::Entity.Agent.V1.SetVfsCacheEnabledAction();
          }
          SetCacheEnabled.MergeFrom(other.SetCacheEnabled);
          break;
        case ActionOneofCase.SetCacheSizeGb:
          if (SetCacheSizeGb == null) {
            SetCacheSizeGb = new global::Entity.Agent.V1.SetVfsCacheSizeGbAction();
          }
          SetCacheSizeGb.MergeFrom(other.SetCacheSizeGb);
          break;
        case ActionOneofCase.SetCachePath:
          if (SetCachePath == null) {
            SetCachePath = new global::Entity.Agent.V1.SetVfsCachePathAction();
          }
          SetCachePath.MergeFrom(other.SetCachePath);
          break;
        case ActionOneofCase.ClearCache:
          if (ClearCache == null) {
            ClearCache = new global::Entity.Agent.V1.ClearVfsCacheAction();
          }
          ClearCache.MergeFrom(other.ClearCache);
          break;
        case ActionOneofCase.Pin:
          if (Pin == null) {
            Pin = new global::Entity.Agent.V1.PinVfsAction();
          }
          Pin.MergeFrom(other.Pin);
          break;
        case ActionOneofCase.Unpin:
          if (Unpin == null) {
            Unpin = new global::Entity.Agent.V1.UnpinVfsAction();
          }
          Unpin.MergeFrom(other.Unpin);
          break;
        case ActionOneofCase.ListPins:
          if (ListPins == null) {
            ListPins = new global::Entity.Agent.V1.ListPinnedVfsAction();
          }
          ListPins.MergeFrom(other.ListPins);
          break;
        case ActionOneofCase.GetPin:
          if (GetPin == null) {
            GetPin = new global::Entity.Agent.V1.GetVfsPinAction();
          }
          GetPin.MergeFrom(other.GetPin);
          break;
        case ActionOneofCase.SetMountPath:
          if (SetMountPath == null) {
            SetMountPath = new global::Entity.Agent.V1.SetMountPathAction();
          }
          SetMountPath.MergeFrom(other.SetMountPath);
          break;
        case ActionOneofCase.SetBackend:
          if (SetBackend == null) {
            SetBackend = new global::Entity.Agent.V1.SetVfsBackendAction();
          }
          SetBackend.MergeFrom(other.SetBackend);
          break;
        case ActionOneofCase.ClearPinnedFiles:
          if (ClearPinnedFiles == null) {
            ClearPinnedFiles = new global::Entity.Agent.V1.ClearPinnedFilesAction();
          }
          ClearPinnedFiles.MergeFrom(other.ClearPinnedFiles);
          break;
        case ActionOneofCase.ReviewCacheHealth:
          if (ReviewCacheHealth == null) {
            ReviewCacheHealth = new global::Entity.Agent.V1.ReviewVfsCacheHealthAction();
          }
          ReviewCacheHealth.MergeFrom(other.ReviewCacheHealth);
          break;
        case ActionOneofCase.VerifyPins:
          if (VerifyPins == null) {
            VerifyPins = new global::Entity.Agent.V1.VerifyVfsPinsAction();
          }
          VerifyPins.MergeFrom(other.VerifyPins);
          break;
        case ActionOneofCase.CancelVerifyPins:
          if (CancelVerifyPins == null) {
            CancelVerifyPins = new global::Entity.Agent.V1.CancelVerifyVfsPinsAction();
          }
          CancelVerifyPins.MergeFrom(other.CancelVerifyPins);
          break;
        case ActionOneofCase.DescribeCacheAbandon:
          if (DescribeCacheAbandon == null) {
            DescribeCacheAbandon = new global::Entity.Agent.V1.DescribeVfsCacheAbandonAction();
          }
          DescribeCacheAbandon.MergeFrom(other.DescribeCacheAbandon);
          break;
        case ActionOneofCase.AbandonCachePath:
          if (AbandonCachePath == null) {
            AbandonCachePath = new global::Entity.Agent.V1.AbandonVfsCachePathAction();
          }
          AbandonCachePath.MergeFrom(other.AbandonCachePath);
          break;
        case ActionOneofCase.CancelCacheMove:
          if (CancelCacheMove == null) {
            CancelCacheMove = new global::Entity.Agent.V1.CancelVfsCacheMoveAction();
          }
          CancelCacheMove.MergeFrom(other.CancelCacheMove);
          break;
        case ActionOneofCase.SetPinsPaused:
          if (SetPinsPaused == null) {
            SetPinsPaused = new global::Entity.Agent.V1.SetVfsPinsPausedAction();
          }
          SetPinsPaused.MergeFrom(other.SetPinsPaused);
          break;
      }

      // Combines both unknown field sets, so fields neither side recognises survive the merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives the buffer-based parser, which calls InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here hands that tag back to whoever is
      // reading the enclosing group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number sent with a different wire
            // type, is kept in _unknownFields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Each case value is the decoded tag, (field number << 3) | 2, so 10 is field 1 read as
          // length-delimited.
          case 10: {
            global::Entity.Agent.V1.VfsStatusAction subBuilder = new global::Entity.Agent.V1.VfsStatusAction();
            // If the same action is already active, its current contents are merged in first, so a
            // field repeated in the input combines with the earlier copy instead of replacing it.
            if (actionCase_ == ActionOneofCase.Status) {
              subBuilder.MergeFrom(Status);
            }
            // Reads the length prefix and fills subBuilder from exactly that many bytes.
            input.ReadMessage(subBuilder);
            // The setter runs only after a complete read, so if ReadMessage throws, the previously
            // set action stays in place; assigning here also switches actionCase_ and drops any
            // different action read earlier.
            Status = subBuilder;
            break;
          }
          case 18: {
            global::Entity.Agent.V1.SetVfsEnabledAction subBuilder = new global::Entity.Agent.V1.SetVfsEnabledAction();
            if (actionCase_ == ActionOneofCase.SetEnabled) {
              subBuilder.MergeFrom(SetEnabled);
            }
            input.ReadMessage(subBuilder);
            SetEnabled = subBuilder;
            break;
          }
          case 26: {
            global::Entity.Agent.V1.SetVfsCacheEnabledAction subBuilder = new global::Entity.Agent.V1.SetVfsCacheEnabledAction();
            if (actionCase_ == ActionOneofCase.SetCacheEnabled) {
              subBuilder.MergeFrom(SetCacheEnabled);
            }
            input.ReadMessage(subBuilder);
            SetCacheEnabled = subBuilder;
            break;
          }
          case 34: {
            global::Entity.Agent.V1.SetVfsCacheSizeGbAction subBuilder = new global::Entity.Agent.V1.SetVfsCacheSizeGbAction();
            if (actionCase_ == ActionOneofCase.SetCacheSizeGb) {
              subBuilder.MergeFrom(SetCacheSizeGb);
            }
            input.ReadMessage(subBuilder);
            SetCacheSizeGb = subBuilder;
            break;
          }
          case 42: {
            global::Entity.Agent.V1.SetVfsCachePathAction subBuilder = new global::Entity.Agent.V1.SetVfsCachePathAction();
            if (actionCase_ == ActionOneofCase.SetCachePath) {
              subBuilder.MergeFrom(SetCachePath);
            }
            input.ReadMessage(subBuilder);
            SetCachePath = subBuilder;
            break;
          }
          case 50: {
            global::Entity.Agent.V1.ClearVfsCacheAction subBuilder = new global::Entity.Agent.V1.ClearVfsCacheAction();
            if (actionCase_ == ActionOneofCase.ClearCache) {
              subBuilder.MergeFrom(ClearCache);
            }
            input.ReadMessage(subBuilder);
            ClearCache = subBuilder;
            break;
          }
          case 58: {
            global::Entity.Agent.V1.PinVfsAction subBuilder = new global::Entity.Agent.V1.PinVfsAction();
            if (actionCase_ == ActionOneofCase.Pin) {
              subBuilder.MergeFrom(Pin);
            }
            input.ReadMessage(subBuilder);
            Pin = subBuilder;
            break;
          }
          case 66: {
            global::Entity.Agent.V1.UnpinVfsAction subBuilder = new global::Entity.Agent.V1.UnpinVfsAction();
            if (actionCase_ == ActionOneofCase.Unpin) {
              subBuilder.MergeFrom(Unpin);
            }
            input.ReadMessage(subBuilder);
            Unpin = subBuilder;
            break;
          }
          case 74: {
            global::Entity.Agent.V1.ListPinnedVfsAction subBuilder = new global::Entity.Agent.V1.ListPinnedVfsAction();
            if (actionCase_ == ActionOneofCase.ListPins) {
              subBuilder.MergeFrom(ListPins);
            }
            input.ReadMessage(subBuilder);
            ListPins = subBuilder;
            break;
          }
          case 82: {
            global::Entity.Agent.V1.GetVfsPinAction subBuilder = new global::Entity.Agent.V1.GetVfsPinAction();
            if (actionCase_ == ActionOneofCase.GetPin) {
              subBuilder.MergeFrom(GetPin);
            }
            input.ReadMessage(subBuilder);
            GetPin = subBuilder;
            break;
          }
          case 114: {
            global::Entity.Agent.V1.SetMountPathAction subBuilder = new global::Entity.Agent.V1.SetMountPathAction();
            if (actionCase_ == ActionOneofCase.SetMountPath) {
              subBuilder.MergeFrom(SetMountPath);
            }
            input.ReadMessage(subBuilder);
            SetMountPath = subBuilder;
            break;
          }
          case 122: {
            global::Entity.Agent.V1.SetVfsBackendAction subBuilder = new global::Entity.Agent.V1.SetVfsBackendAction();
            if (actionCase_ == ActionOneofCase.SetBackend) {
              subBuilder.MergeFrom(SetBackend);
            }
            input.ReadMessage(subBuilder);
            SetBackend = subBuilder;
            break;
          }
          // ReadTag has already decoded the two bytes 130 and 1 back into the single value 130, so
          // this case matches field 16 as written by InternalWriteTo.
          case 130: {
            global::Entity.Agent.V1.ClearPinnedFilesAction subBuilder = new global::Entity.Agent.V1.ClearPinnedFilesAction();
            if (actionCase_ == ActionOneofCase.ClearPinnedFiles) {
              subBuilder.MergeFrom(ClearPinnedFiles);
            }
            input.ReadMessage(subBuilder);
            ClearPinnedFiles = subBuilder;
            break;
          }
          case 138: {
            global::Entity.Agent.V1.ReviewVfsCacheHealthAction subBuilder = new global::Entity.Agent.V1.ReviewVfsCacheHealthAction();
            if (actionCase_ == ActionOneofCase.ReviewCacheHealth) {
              subBuilder.MergeFrom(ReviewCacheHealth);
            }
            input.ReadMessage(subBuilder);
            ReviewCacheHealth = subBuilder;
            break;
          }
          case 146: {
            global::Entity.Agent.V1.VerifyVfsPinsAction subBuilder = new global::Entity.Agent.V1.VerifyVfsPinsAction();
            if (actionCase_ == ActionOneofCase.VerifyPins) {
              subBuilder.MergeFrom(VerifyPins);
            }
            input.ReadMessage(subBuilder);
            VerifyPins = subBuilder;
            break;
          }
          case 154: {
            global::Entity.Agent.V1.CancelVerifyVfsPinsAction subBuilder = new global::Entity.Agent.V1.CancelVerifyVfsPinsAction();
            if (actionCase_ == ActionOneofCase.CancelVerifyPins) {
              subBuilder.MergeFrom(CancelVerifyPins);
            }
            input.ReadMessage(subBuilder);
            CancelVerifyPins = subBuilder;
            break;
          }
          // Decoded tag 162 is (20 << 3) | 2; like every case from 130 upward it arrived as two
          // bytes on the wire.
          case 162: {
            global::Entity.Agent.V1.DescribeVfsCacheAbandonAction subBuilder = new global::Entity.Agent.V1.DescribeVfsCacheAbandonAction();
            if (actionCase_ == ActionOneofCase.DescribeCacheAbandon) {
              subBuilder.MergeFrom(DescribeCacheAbandon);
            }
            input.ReadMessage(subBuilder);
            DescribeCacheAbandon = subBuilder;
            break;
          }
          case 170: {
            global::Entity.Agent.V1.AbandonVfsCachePathAction subBuilder = new global::Entity.Agent.V1.AbandonVfsCachePathAction();
            if (actionCase_ == ActionOneofCase.AbandonCachePath) {
              subBuilder.MergeFrom(AbandonCachePath);
            }
            input.ReadMessage(subBuilder);
            AbandonCachePath = subBuilder;
            break;
          }
          case 178: {
            global::Entity.Agent.V1.CancelVfsCacheMoveAction subBuilder = new global::Entity.Agent.V1.CancelVfsCacheMoveAction();
            if (actionCase_ == ActionOneofCase.CancelCacheMove) {
              subBuilder.MergeFrom(CancelCacheMove);
            }
            input.ReadMessage(subBuilder);
            CancelCacheMove = subBuilder;
            break;
          }
          // Tag 186 is (23 << 3) | 2 for the last action; when several different action fields
          // appear in one input, the one read last decides the final ActionCase.
          case 186: {
            global::Entity.Agent.V1.SetVfsPinsPausedAction subBuilder = new global::Entity.Agent.V1.SetVfsPinsPausedAction();
            if (actionCase_ == ActionOneofCase.SetPinsPaused) {
              subBuilder.MergeFrom(SetPinsPaused);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter is what records SetPinsPaused in actionCase_; writing
            // action_ directly would leave the case pointing at the previous action.
            SetPinsPaused = subBuilder;
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code

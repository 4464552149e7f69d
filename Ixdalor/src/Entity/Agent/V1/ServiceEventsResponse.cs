/*
 * Holds one service event, picked from twenty-one alternatives, and moves it to and from the
 * protocol buffer binary format. The chosen value sits in the single object field serviceEvent_,
 * and serviceEventCase_ records which alternative it is. Every setter writes both fields together,
 * and every getter casts the value only when the case matches. Clone, equality, hashing, merging,
 * parsing, writing and size calculation all branch on that same case, so a new alternative has to
 * be added to each of them. Any field the parser does not recognise is kept in _unknownFields and
 * carried through every one of those operations.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Entity.Agent.V1 {

  /// <summary>
  /// The debugger shows an instance as its ToString text, which is the JSON diagnostic form built
  /// further down. The type is sealed, and it implements IBufferMessage so that the library's
  /// span-based reader and writer can call InternalMergeFrom and InternalWriteTo directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ServiceEventsResponse : pb::IMessage<ServiceEventsResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser serves the whole type. Its factory makes a fresh empty instance for each
    /// parse, so parsed messages never share state with one another.
    /// </summary>
    private static readonly pb::MessageParser<ServiceEventsResponse> _parser = new pb::MessageParser<ServiceEventsResponse>(() => new ServiceEventsResponse());
    /// <summary>
    /// Stays null until the parser meets a tag it does not handle, or until a clone or merge brings
    /// unknown fields across. Size, write, equality and hashing all check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ServiceEventsResponse> Parser { get { return _parser; } }

    /// <summary>
    /// Looks up the message type at index 16 of the UdsReflection file descriptor. That index must
    /// match where this message is declared in that descriptor's list, or reflection and JSON
    /// formatting will describe the wrong type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Entity.Agent.V1.UdsReflection.Descriptor.MessageTypes[16]; }
    }

    /// <summary>
    /// Explicit IMessage implementation that hands back the same static descriptor, so generic
    /// protobuf code reaches it without knowing the concrete type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// A new instance has no alternative set: serviceEventCase_ starts as None, serviceEvent_ is
    /// null and there are no unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ServiceEventsResponse() {
    }

    /// <summary>
    /// Deep copy. Only the alternative that is active in other is copied, and nested messages are
    /// cloned so that later changes to the copy leave other untouched.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ServiceEventsResponse(ServiceEventsResponse other) : this() {
      // When other.ServiceEventCase is None, no branch matches and the copy keeps its own None
      // state from this().
      switch (other.ServiceEventCase) {
        case ServiceEventOneofCase.NetworkStatus:
          // Enum alternatives are values, so plain assignment is enough. The setter also sets the
          // case.
          NetworkStatus = other.NetworkStatus;
          break;
        case ServiceEventOneofCase.AuthState:
          // A nested message has to be cloned rather than shared. Assigning other.AuthState
          // directly would let the two instances change each other's event.
          AuthState = other.AuthState.Clone();
          break;
        case ServiceEventOneofCase.CurrentSettings:
          CurrentSettings = other.CurrentSettings.Clone();
          break;
        case ServiceEventOneofCase.SpeedTestResults:
          SpeedTestResults = other.SpeedTestResults.Clone();
          break;
        case ServiceEventOneofCase.FoldersChanged:
          FoldersChanged = other.FoldersChanged.Clone();
          break;
        case ServiceEventOneofCase.VfsStatus:
          // Assigning VfsStatus also switches the copy's case to VfsStatus, even when the value is
          // Unspecified, which keeps the copy's case equal to other's.
          VfsStatus = other.VfsStatus;
          break;
        case ServiceEventOneofCase.VfsPinStatus:
          VfsPinStatus = other.VfsPinStatus.Clone();
          break;
        case ServiceEventOneofCase.VfsFolderPinStatus:
          VfsFolderPinStatus = other.VfsFolderPinStatus.Clone();
          break;
        case ServiceEventOneofCase.AgentNodeIdChanged:
          AgentNodeIdChanged = other.AgentNodeIdChanged.Clone();
          break;
        case ServiceEventOneofCase.FirewallStatus:
          FirewallStatus = other.FirewallStatus;
          break;
        case ServiceEventOneofCase.GraphqlCaptureState:
          GraphqlCaptureState = other.GraphqlCaptureState.Clone();
          break;
        case ServiceEventOneofCase.VfsCacheHealth:
          VfsCacheHealth = other.VfsCacheHealth.Clone();
          break;
        case ServiceEventOneofCase.VfsMountFailure:
          VfsMountFailure = other.VfsMountFailure;
          break;
        case ServiceEventOneofCase.AgentPresence:
          AgentPresence = other.AgentPresence.Clone();
          break;
        case ServiceEventOneofCase.VfsCacheRelocation:
          VfsCacheRelocation = other.VfsCacheRelocation.Clone();
          break;
        case ServiceEventOneofCase.LocalStoreHealth:
          LocalStoreHealth = other.LocalStoreHealth.Clone();
          break;
        case ServiceEventOneofCase.NotificationDelivered:
          NotificationDelivered = other.NotificationDelivered.Clone();
          break;
        case ServiceEventOneofCase.AgentSharedFoldersChanged:
          AgentSharedFoldersChanged = other.AgentSharedFoldersChanged.Clone();
          break;
        case ServiceEventOneofCase.AccessChanged:
          AccessChanged = other.AccessChanged.Clone();
          break;
        case ServiceEventOneofCase.JobsChanged:
          JobsChanged = other.JobsChanged.Clone();
          break;
        case ServiceEventOneofCase.SetupRequestReceived:
          SetupRequestReceived = other.SetupRequestReceived.Clone();
          break;
      }

      // Clones other's unknown-field set so both instances can be merged or changed independently.
      // A null set stays null.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns a deep copy made through the copy constructor above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ServiceEventsResponse Clone() {
      return new ServiceEventsResponse(this);
    }

    /// <summary>Field number for the "network_status" field.</summary>
    public const int NetworkStatusFieldNumber = 1;
    /// <summary>
    /// Enum alternative with field number 1, sent on the wire as a varint under tag 8, which is (1
    /// &lt;&lt; 3) | 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.NetworkStatus NetworkStatus {
      // When another alternative is active or nothing is set, this returns Unspecified instead of
      // throwing. Callers who need to tell that apart from an explicit Unspecified should check
      // HasNetworkStatus.
      get { return HasNetworkStatus ? (global::Entity.Agent.V1.NetworkStatus) serviceEvent_ : global::Entity.Agent.V1.NetworkStatus.Unspecified; }
      set {
        // The enum is stored boxed in serviceEvent_. Any value, Unspecified included, selects this
        // alternative and drops whatever alternative was there before.
        serviceEvent_ = value;
        serviceEventCase_ = ServiceEventOneofCase.NetworkStatus;
      }
    }
    /// <summary>Gets whether the "network_status" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasNetworkStatus {
      // True only while this alternative is active. It stays true when the stored value is
      // Unspecified, and the writer then still emits tag 8 followed by 0.
      get { return serviceEventCase_ == ServiceEventOneofCase.NetworkStatus; }
    }
    /// <summary>Clears the value of the "network_status" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearNetworkStatus() {
      // Clears only when this alternative is active. If another alternative is set, calling this
      // leaves it in place.
      if (HasNetworkStatus) {
        ClearServiceEvent();
      }
    }

    /// <summary>Field number for the "auth_state" field.</summary>
    public const int AuthStateFieldNumber = 2;
    /// <summary>
    /// Message alternative, field 2, tag 18, which is (2 &lt;&lt; 3) | 2 for a length-delimited
    /// field. The getter returns null unless this alternative is active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.AuthStateEvent AuthState {
      get { return serviceEventCase_ == ServiceEventOneofCase.AuthState ? (global::Entity.Agent.V1.AuthStateEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        // Assigning null clears the whole oneof to None, which also discards any other alternative
        // that was set. A non-null value replaces the previous alternative.
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.AuthState;
      }
    }

    /// <summary>Field number for the "current_settings" field.</summary>
    public const int CurrentSettingsFieldNumber = 3;
    /// <summary>
    /// Message alternative, field 3, tag 26. It follows the same rules: null when inactive, and a
    /// null assignment clears the oneof.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.CurrentSettings CurrentSettings {
      get { return serviceEventCase_ == ServiceEventOneofCase.CurrentSettings ? (global::Entity.Agent.V1.CurrentSettings) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.CurrentSettings;
      }
    }

    /// <summary>Field number for the "speed_test_results" field.</summary>
    public const int SpeedTestResultsFieldNumber = 4;
    /// <summary>
    /// Field 4, tag 34. Its value type is GetSpeedTestResponse, so the same message type that a
    /// speed-test query returns is carried here as an event.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.GetSpeedTestResponse SpeedTestResults {
      get { return serviceEventCase_ == ServiceEventOneofCase.SpeedTestResults ? (global::Entity.Agent.V1.GetSpeedTestResponse) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.SpeedTestResults;
      }
    }

    /// <summary>Field number for the "folders_changed" field.</summary>
    public const int FoldersChangedFieldNumber = 5;
    /// <summary>
    /// Field 5, tag 42. A non-null assignment drops whichever alternative was active before.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.FoldersChangedEvent FoldersChanged {
      get { return serviceEventCase_ == ServiceEventOneofCase.FoldersChanged ? (global::Entity.Agent.V1.FoldersChangedEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.FoldersChanged;
      }
    }

    /// <summary>Field number for the "vfs_status" field.</summary>
    public const int VfsStatusFieldNumber = 6;
    /// <summary>
    /// Enum alternative, field 6, varint tag 48, which is (6 &lt;&lt; 3) | 0. It returns
    /// Unspecified when inactive, and any assignment selects it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VfsStatus VfsStatus {
      get { return HasVfsStatus ? (global::Entity.Agent.V1.VfsStatus) serviceEvent_ : global::Entity.Agent.V1.VfsStatus.Unspecified; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = ServiceEventOneofCase.VfsStatus;
      }
    }
    /// <summary>Gets whether the "vfs_status" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVfsStatus {
      get { return serviceEventCase_ == ServiceEventOneofCase.VfsStatus; }
    }
    /// <summary>Clears the value of the "vfs_status" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVfsStatus() {
      // Leaves the oneof alone unless VfsStatus is the active alternative.
      if (HasVfsStatus) {
        ClearServiceEvent();
      }
    }

    /// <summary>Field number for the "vfs_pin_status" field.</summary>
    public const int VfsPinStatusFieldNumber = 7;
    /// <summary>
    /// Field 7, tag 58. Null when another alternative is active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VfsPinStatusEvent VfsPinStatus {
      get { return serviceEventCase_ == ServiceEventOneofCase.VfsPinStatus ? (global::Entity.Agent.V1.VfsPinStatusEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.VfsPinStatus;
      }
    }

    /// <summary>Field number for the "vfs_folder_pin_status" field.</summary>
    public const int VfsFolderPinStatusFieldNumber = 8;
    /// <summary>
    /// Field 8, tag 66, which is (8 &lt;&lt; 3) | 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VfsFolderPinStatusEvent VfsFolderPinStatus {
      get { return serviceEventCase_ == ServiceEventOneofCase.VfsFolderPinStatus ? (global::Entity.Agent.V1.VfsFolderPinStatusEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.VfsFolderPinStatus;
      }
    }

    /// <summary>Field number for the "agent_node_id_changed" field.</summary>
    public const int AgentNodeIdChangedFieldNumber = 9;
    /// <summary>
    /// Field 9, tag 74. A null assignment resets the case to None.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.AgentNodeIdChangedEvent AgentNodeIdChanged {
      get { return serviceEventCase_ == ServiceEventOneofCase.AgentNodeIdChanged ? (global::Entity.Agent.V1.AgentNodeIdChangedEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.AgentNodeIdChanged;
      }
    }

    /// <summary>Field number for the "firewall_status" field.</summary>
    public const int FirewallStatusFieldNumber = 10;
    /// <summary>
    /// Enum alternative, field 10, tag 80, which is (10 &lt;&lt; 3) | 0. Unspecified is returned
    /// when inactive.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.FirewallStatus FirewallStatus {
      get { return HasFirewallStatus ? (global::Entity.Agent.V1.FirewallStatus) serviceEvent_ : global::Entity.Agent.V1.FirewallStatus.Unspecified; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = ServiceEventOneofCase.FirewallStatus;
      }
    }
    /// <summary>Gets whether the "firewall_status" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirewallStatus {
      get { return serviceEventCase_ == ServiceEventOneofCase.FirewallStatus; }
    }
    /// <summary>Clears the value of the "firewall_status" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirewallStatus() {
      // Has no effect unless FirewallStatus is the active alternative.
      if (HasFirewallStatus) {
        ClearServiceEvent();
      }
    }

    /// <summary>Field number for the "graphql_capture_state" field.</summary>
    public const int GraphqlCaptureStateFieldNumber = 11;
    /// <summary>
    /// Field 11, tag 90. Message alternative, null unless active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.GraphqlCaptureState GraphqlCaptureState {
      get { return serviceEventCase_ == ServiceEventOneofCase.GraphqlCaptureState ? (global::Entity.Agent.V1.GraphqlCaptureState) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.GraphqlCaptureState;
      }
    }

    /// <summary>Field number for the "vfs_cache_health" field.</summary>
    public const int VfsCacheHealthFieldNumber = 12;
    /// <summary>
    /// Field 12, tag 98.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VfsCacheHealth VfsCacheHealth {
      get { return serviceEventCase_ == ServiceEventOneofCase.VfsCacheHealth ? (global::Entity.Agent.V1.VfsCacheHealth) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.VfsCacheHealth;
      }
    }

    /// <summary>Field number for the "vfs_mount_failure" field.</summary>
    public const int VfsMountFailureFieldNumber = 13;
    /// <summary>
    /// Enum alternative, field 13, tag 104, which is (13 &lt;&lt; 3) | 0. Its value type is
    /// VfsMountFailureCode, and the getter returns Unspecified when another alternative is active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VfsMountFailureCode VfsMountFailure {
      get { return HasVfsMountFailure ? (global::Entity.Agent.V1.VfsMountFailureCode) serviceEvent_ : global::Entity.Agent.V1.VfsMountFailureCode.Unspecified; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = ServiceEventOneofCase.VfsMountFailure;
      }
    }
    /// <summary>Gets whether the "vfs_mount_failure" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasVfsMountFailure {
      get { return serviceEventCase_ == ServiceEventOneofCase.VfsMountFailure; }
    }
    /// <summary>Clears the value of the "vfs_mount_failure" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVfsMountFailure() {
      // Clears the oneof only while VfsMountFailure is active.
      if (HasVfsMountFailure) {
        ClearServiceEvent();
      }
    }

    /// <summary>Field number for the "agent_presence" field.</summary>
    public const int AgentPresenceFieldNumber = 14;
    /// <summary>
    /// Field 14, tag 114.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.AgentPresenceEvent AgentPresence {
      get { return serviceEventCase_ == ServiceEventOneofCase.AgentPresence ? (global::Entity.Agent.V1.AgentPresenceEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.AgentPresence;
      }
    }

    /// <summary>Field number for the "vfs_cache_relocation" field.</summary>
    public const int VfsCacheRelocationFieldNumber = 15;
    /// <summary>
    /// Field 15, tag 122, which is (15 &lt;&lt; 3) | 2. This is the largest field number whose tag
    /// still fits in one byte, since every tag below 128 takes a single varint byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.VfsCacheRelocation VfsCacheRelocation {
      get { return serviceEventCase_ == ServiceEventOneofCase.VfsCacheRelocation ? (global::Entity.Agent.V1.VfsCacheRelocation) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.VfsCacheRelocation;
      }
    }

    /// <summary>Field number for the "local_store_health" field.</summary>
    public const int LocalStoreHealthFieldNumber = 16;
    /// <summary>
    /// Field 16. Its tag is 130, which is (16 &lt;&lt; 3) | 2, and that needs two varint bytes, 130
    /// and 1. This is why the writer uses a two-byte raw tag here and the size adds 2 instead of 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.LocalStoreHealth LocalStoreHealth {
      get { return serviceEventCase_ == ServiceEventOneofCase.LocalStoreHealth ? (global::Entity.Agent.V1.LocalStoreHealth) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.LocalStoreHealth;
      }
    }

    /// <summary>Field number for the "notification_delivered" field.</summary>
    public const int NotificationDeliveredFieldNumber = 17;
    /// <summary>
    /// Field 17, tag 138, written as the bytes 138 and 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.NotificationDeliveredEvent NotificationDelivered {
      get { return serviceEventCase_ == ServiceEventOneofCase.NotificationDelivered ? (global::Entity.Agent.V1.NotificationDeliveredEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.NotificationDelivered;
      }
    }

    /// <summary>Field number for the "agent_shared_folders_changed" field.</summary>
    public const int AgentSharedFoldersChangedFieldNumber = 18;
    /// <summary>
    /// Field 18, tag 146, written as two bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.AgentSharedFoldersChangedEvent AgentSharedFoldersChanged {
      get { return serviceEventCase_ == ServiceEventOneofCase.AgentSharedFoldersChanged ? (global::Entity.Agent.V1.AgentSharedFoldersChangedEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.AgentSharedFoldersChanged;
      }
    }

    /// <summary>Field number for the "access_changed" field.</summary>
    public const int AccessChangedFieldNumber = 19;
    /// <summary>
    /// Field 19, tag 154, written as two bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.AccessChangedEvent AccessChanged {
      get { return serviceEventCase_ == ServiceEventOneofCase.AccessChanged ? (global::Entity.Agent.V1.AccessChangedEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.AccessChanged;
      }
    }

    /// <summary>Field number for the "jobs_changed" field.</summary>
    public const int JobsChangedFieldNumber = 20;
    /// <summary>
    /// Field 20, tag 162, written as two bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.JobsChangedEvent JobsChanged {
      get { return serviceEventCase_ == ServiceEventOneofCase.JobsChanged ? (global::Entity.Agent.V1.JobsChangedEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.JobsChanged;
      }
    }

    /// <summary>Field number for the "setup_request_received" field.</summary>
    public const int SetupRequestReceivedFieldNumber = 21;
    /// <summary>
    /// Field 21, tag 170, which is (21 &lt;&lt; 3) | 2. In varint form that is 170 &amp; 127 = 42
    /// with the continuation bit set, giving 170, followed by 170 &gt;&gt; 7 = 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Entity.Agent.V1.SetupRequestReceivedEvent SetupRequestReceived {
      get { return serviceEventCase_ == ServiceEventOneofCase.SetupRequestReceived ? (global::Entity.Agent.V1.SetupRequestReceivedEvent) serviceEvent_ : null; }
      set {
        serviceEvent_ = value;
        serviceEventCase_ = value == null ? ServiceEventOneofCase.None : ServiceEventOneofCase.SetupRequestReceived;
      }
    }

    /// <summary>
    /// Shared storage for all twenty-one alternatives. Messages are stored as references and enums
    /// as boxed values, and serviceEventCase_ alone tells which cast is valid.
    /// </summary>
    private object serviceEvent_;
    /// <summary>Enum of possible cases for the "service_event" oneof.</summary>
    public enum ServiceEventOneofCase {
      /// <summary>
      /// The numbers of the enum members match the field numbers of their alternatives. GetHashCode
      /// folds in the case as an int, so renumbering members would change hashes.
      /// </summary>
      None = 0,
      NetworkStatus = 1,
      AuthState = 2,
      CurrentSettings = 3,
      SpeedTestResults = 4,
      FoldersChanged = 5,
      VfsStatus = 6,
      VfsPinStatus = 7,
      VfsFolderPinStatus = 8,
      AgentNodeIdChanged = 9,
      FirewallStatus = 10,
      GraphqlCaptureState = 11,
      VfsCacheHealth = 12,
      VfsMountFailure = 13,
      AgentPresence = 14,
      VfsCacheRelocation = 15,
      LocalStoreHealth = 16,
      NotificationDelivered = 17,
      AgentSharedFoldersChanged = 18,
      AccessChanged = 19,
      JobsChanged = 20,
      SetupRequestReceived = 21,
    }
    /// <summary>
    /// Must change together with serviceEvent_. Every setter, ClearServiceEvent and the parser
    /// write both fields side by side.
    /// </summary>
    private ServiceEventOneofCase serviceEventCase_ = ServiceEventOneofCase.None;
    /// <summary>
    /// Read-only. It changes only through the alternative setters, the Clear methods, merging and
    /// parsing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ServiceEventOneofCase ServiceEventCase {
      get { return serviceEventCase_; }
    }

    /// <summary>Clears the value of the oneof if it's currently set to any field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearServiceEvent() {
      // Resets the case and drops the reference, so the old nested message is no longer held by
      // this instance.
      serviceEventCase_ = ServiceEventOneofCase.None;
      serviceEvent_ = null;
    }

    /// <summary>
    /// Delegates to the typed overload. A null argument or an argument of another type becomes null
    /// there and compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ServiceEventsResponse);
    }

    /// <summary>
    /// Compares every alternative through its property. An inactive alternative yields null or
    /// Unspecified on both sides, so only the active alternative can differ. The case is compared
    /// as well, and then the unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ServiceEventsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Enum alternatives compare by value. Unspecified on both sides passes here even when only
      // one side actually holds this alternative, which the case check further down catches.
      if (NetworkStatus != other.NetworkStatus) return false;
      // object.Equals treats two nulls as equal and otherwise calls the nested message's own
      // Equals, so nested contents are compared rather than references.
      if (!object.Equals(AuthState, other.AuthState)) return false;
      if (!object.Equals(CurrentSettings, other.CurrentSettings)) return false;
      if (!object.Equals(SpeedTestResults, other.SpeedTestResults)) return false;
      if (!object.Equals(FoldersChanged, other.FoldersChanged)) return false;
      if (VfsStatus != other.VfsStatus) return false;
      if (!object.Equals(VfsPinStatus, other.VfsPinStatus)) return false;
      if (!object.Equals(VfsFolderPinStatus, other.VfsFolderPinStatus)) return false;
      if (!object.Equals(AgentNodeIdChanged, other.AgentNodeIdChanged)) return false;
      if (FirewallStatus != other.FirewallStatus) return false;
      if (!object.Equals(GraphqlCaptureState, other.GraphqlCaptureState)) return false;
      if (!object.Equals(VfsCacheHealth, other.VfsCacheHealth)) return false;
      if (VfsMountFailure != other.VfsMountFailure) return false;
      if (!object.Equals(AgentPresence, other.AgentPresence)) return false;
      if (!object.Equals(VfsCacheRelocation, other.VfsCacheRelocation)) return false;
      if (!object.Equals(LocalStoreHealth, other.LocalStoreHealth)) return false;
      if (!object.Equals(NotificationDelivered, other.NotificationDelivered)) return false;
      if (!object.Equals(AgentSharedFoldersChanged, other.AgentSharedFoldersChanged)) return false;
      if (!object.Equals(AccessChanged, other.AccessChanged)) return false;
      if (!object.Equals(JobsChanged, other.JobsChanged)) return false;
      if (!object.Equals(SetupRequestReceived, other.SetupRequestReceived)) return false;
      // Needed for the enum alternatives. For example, one message with NetworkStatus explicitly
      // set to Unspecified and one with nothing set give Unspecified for every enum and null for
      // every message. They differ only here, and without this check they would compare equal.
      if (ServiceEventCase != other.ServiceEventCase) return false;
      // The static object.Equals handles the case where one or both unknown-field sets are null.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1, XORs in the hash of the active alternative only, then the case number and any
    /// unknown fields. With nothing set and no unknown fields the result is 1 ^ 0 = 1. Equal
    /// messages always produce equal hashes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (HasNetworkStatus) hash ^= NetworkStatus.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.AuthState) hash ^= AuthState.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.CurrentSettings) hash ^= CurrentSettings.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.SpeedTestResults) hash ^= SpeedTestResults.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.FoldersChanged) hash ^= FoldersChanged.GetHashCode();
      if (HasVfsStatus) hash ^= VfsStatus.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.VfsPinStatus) hash ^= VfsPinStatus.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.VfsFolderPinStatus) hash ^= VfsFolderPinStatus.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.AgentNodeIdChanged) hash ^= AgentNodeIdChanged.GetHashCode();
      if (HasFirewallStatus) hash ^= FirewallStatus.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.GraphqlCaptureState) hash ^= GraphqlCaptureState.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheHealth) hash ^= VfsCacheHealth.GetHashCode();
      if (HasVfsMountFailure) hash ^= VfsMountFailure.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.AgentPresence) hash ^= AgentPresence.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheRelocation) hash ^= VfsCacheRelocation.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.LocalStoreHealth) hash ^= LocalStoreHealth.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.NotificationDelivered) hash ^= NotificationDelivered.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.AgentSharedFoldersChanged) hash ^= AgentSharedFoldersChanged.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.AccessChanged) hash ^= AccessChanged.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.JobsChanged) hash ^= JobsChanged.GetHashCode();
      if (serviceEventCase_ == ServiceEventOneofCase.SetupRequestReceived) hash ^= SetupRequestReceived.GetHashCode();
      // Folds in the case so that an explicitly set enum of value zero hashes differently from an
      // empty message.
      hash ^= (int) serviceEventCase_;
      // A null unknown-field set adds nothing, which matches Equals treating two null sets as
      // equal.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Produces the library's JSON diagnostic text, meant for logs and debugging rather than as a
    /// stable wire format.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Hands this instance to the stream, which then drives InternalWriteTo through the
    /// IBufferMessage interface.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Writes at most one alternative, because only the branch that matches serviceEventCase_ can
    /// run. Each branch writes a precomputed tag, then the value. Unknown fields follow last. The
    /// bytes written here must add up to exactly what CalculateSize returns.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasNetworkStatus) {
        // Tag 8 means field 1 as a varint. The enum is written as its int value, so a value the
        // enum does not define is still written unchanged.
        output.WriteRawTag(8);
        output.WriteEnum((int) NetworkStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AuthState) {
        // Tag 18 means field 2, length-delimited. WriteMessage writes the nested message's length
        // and then its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(AuthState);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.CurrentSettings) {
        output.WriteRawTag(26);
        output.WriteMessage(CurrentSettings);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.SpeedTestResults) {
        output.WriteRawTag(34);
        output.WriteMessage(SpeedTestResults);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.FoldersChanged) {
        output.WriteRawTag(42);
        output.WriteMessage(FoldersChanged);
      }
      if (HasVfsStatus) {
        output.WriteRawTag(48);
        output.WriteEnum((int) VfsStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsPinStatus) {
        output.WriteRawTag(58);
        output.WriteMessage(VfsPinStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsFolderPinStatus) {
        output.WriteRawTag(66);
        output.WriteMessage(VfsFolderPinStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AgentNodeIdChanged) {
        output.WriteRawTag(74);
        output.WriteMessage(AgentNodeIdChanged);
      }
      if (HasFirewallStatus) {
        output.WriteRawTag(80);
        output.WriteEnum((int) FirewallStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.GraphqlCaptureState) {
        output.WriteRawTag(90);
        output.WriteMessage(GraphqlCaptureState);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheHealth) {
        output.WriteRawTag(98);
        output.WriteMessage(VfsCacheHealth);
      }
      if (HasVfsMountFailure) {
        output.WriteRawTag(104);
        output.WriteEnum((int) VfsMountFailure);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AgentPresence) {
        output.WriteRawTag(114);
        output.WriteMessage(AgentPresence);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheRelocation) {
        output.WriteRawTag(122);
        output.WriteMessage(VfsCacheRelocation);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.LocalStoreHealth) {
        // Raw tag bytes 130 and 1 are the two-byte varint for field 16. The same pattern holds for
        // fields 17 to 21 below.
        output.WriteRawTag(130, 1);
        output.WriteMessage(LocalStoreHealth);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.NotificationDelivered) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(NotificationDelivered);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AgentSharedFoldersChanged) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(AgentSharedFoldersChanged);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AccessChanged) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(AccessChanged);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.JobsChanged) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(JobsChanged);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.SetupRequestReceived) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(SetupRequestReceived);
      }
      // Unknown fields are written back after the known ones, so a message parsed and then
      // rewritten keeps the data it could not interpret.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Adds the tag length to the encoded value length for the active alternative, then adds the
    /// unknown fields. It has to mirror InternalWriteTo exactly, branch for branch and tag width
    /// for tag width.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasNetworkStatus) {
        // 1 is the single-byte tag 8. ComputeEnumSize gives the varint length of the int value;
        // for example, a value of 0 takes 1 byte, for 2 in total.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NetworkStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AuthState) {
        // ComputeMessageSize counts the length prefix as well as the nested message's own size, so
        // only the one tag byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AuthState);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.CurrentSettings) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentSettings);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.SpeedTestResults) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SpeedTestResults);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.FoldersChanged) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FoldersChanged);
      }
      if (HasVfsStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VfsStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsPinStatus) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VfsPinStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsFolderPinStatus) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VfsFolderPinStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AgentNodeIdChanged) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AgentNodeIdChanged);
      }
      if (HasFirewallStatus) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) FirewallStatus);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.GraphqlCaptureState) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GraphqlCaptureState);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheHealth) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VfsCacheHealth);
      }
      if (HasVfsMountFailure) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) VfsMountFailure);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AgentPresence) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AgentPresence);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheRelocation) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VfsCacheRelocation);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.LocalStoreHealth) {
        // Tags for fields 16 to 21 take two bytes, 130 to 170 followed by 1, hence 2 instead of 1.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LocalStoreHealth);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.NotificationDelivered) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NotificationDelivered);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AgentSharedFoldersChanged) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AgentSharedFoldersChanged);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.AccessChanged) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AccessChanged);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.JobsChanged) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(JobsChanged);
      }
      if (serviceEventCase_ == ServiceEventOneofCase.SetupRequestReceived) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SetupRequestReceived);
      }
      // Unknown fields add their full encoded size, tags included.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges other into this following protobuf oneof rules. When other has no alternative set,
    /// the oneof here is left alone. When other holds the same message alternative as this, the two
    /// are merged field by field. When it holds a different alternative, that alternative replaces
    /// the current one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ServiceEventsResponse other) {
      // Merging from null does nothing, not even to unknown fields.
      if (other == null) {
        return;
      }
      // Only other's active alternative is visited. Each branch reads its value through the
      // getter, which cannot be null while that case is active.
      switch (other.ServiceEventCase) {
        case ServiceEventOneofCase.NetworkStatus:
          // Enum alternatives are overwritten, not merged, and the setter switches this instance's
          // case to match other's.
          NetworkStatus = other.NetworkStatus;
          break;
        case ServiceEventOneofCase.AuthState:
          // The getter returns null when this instance holds a different alternative or none. A
          // fresh instance is then assigned, which discards the previous alternative. For example,
          // if this holds AuthState and other holds CurrentSettings, the AuthState is dropped and
          // an empty CurrentSettings receives other's fields.
          if (AuthState == null) {
            AuthState = new global::Entity.Agent.V1.AuthStateEvent();
          }
          AuthState.MergeFrom(other.AuthState);
          break;
        case ServiceEventOneofCase.CurrentSettings:
          if (CurrentSettings == null) {
            CurrentSettings = new global::Entity.Agent.V1.CurrentSettings();
          }
          CurrentSettings.MergeFrom(other.CurrentSettings);
          break;
        case ServiceEventOneofCase.SpeedTestResults:
          if (SpeedTestResults == null) {
            SpeedTestResults = new global::Entity.Agent.V1.GetSpeedTestResponse();
          }
          SpeedTestResults.MergeFrom(other.SpeedTestResults);
          break;
        case ServiceEventOneofCase.FoldersChanged:
          if (FoldersChanged == null) {
            FoldersChanged = new global::Entity.Agent.V1.FoldersChangedEvent();
          }
          FoldersChanged.MergeFrom(other.FoldersChanged);
          break;
        case ServiceEventOneofCase.VfsStatus:
          VfsStatus = other.VfsStatus;
          break;
        case ServiceEventOneofCase.VfsPinStatus:
          if (VfsPinStatus == null) {
            VfsPinStatus = new global::Entity.Agent.V1.VfsPinStatusEvent();
          }
          VfsPinStatus.MergeFrom(other.VfsPinStatus);
          break;
        case ServiceEventOneofCase.VfsFolderPinStatus:
          if (VfsFolderPinStatus == null) {
            VfsFolderPinStatus = new global::Entity.Agent.V1.VfsFolderPinStatusEvent();
          }
          VfsFolderPinStatus.MergeFrom(other.VfsFolderPinStatus);
          break;
        case ServiceEventOneofCase.AgentNodeIdChanged:
          if (AgentNodeIdChanged == null) {
            AgentNodeIdChanged = new global::Entity.Agent.V1.AgentNodeIdChangedEvent();
          }
          AgentNodeIdChanged.MergeFrom(other.AgentNodeIdChanged);
          break;
        case ServiceEventOneofCase.FirewallStatus:
          FirewallStatus = other.FirewallStatus;
          break;
        case ServiceEventOneofCase.GraphqlCaptureState:
          if (GraphqlCaptureState == null) {
            GraphqlCaptureState = new global::Entity.Agent.V1.GraphqlCaptureState();
          }
          GraphqlCaptureState.MergeFrom(other.GraphqlCaptureState);
          break;
        case ServiceEventOneofCase.VfsCacheHealth:
          if (VfsCacheHealth == null) {
            VfsCacheHealth = new global::Entity.Agent.V1.VfsCacheHealth();
          }
          VfsCacheHealth.MergeFrom(other.VfsCacheHealth);
          break;
        case ServiceEventOneofCase.VfsMountFailure:
          VfsMountFailure = other.VfsMountFailure;
          break;
        case ServiceEventOneofCase.AgentPresence:
          if (AgentPresence == null) {
            AgentPresence = new global::Entity.Agent.V1.AgentPresenceEvent();
          }
          AgentPresence.MergeFrom(other.AgentPresence);
          break;
        case ServiceEventOneofCase.VfsCacheRelocation:
          if (VfsCacheRelocation == null) {
            VfsCacheRelocation = new global::Entity.Agent.V1.VfsCacheRelocation();
          }
          VfsCacheRelocation.MergeFrom(other.VfsCacheRelocation);
          break;
        case ServiceEventOneofCase.LocalStoreHealth:
          if (LocalStoreHealth == null) {
            LocalStoreHealth = new global::Entity.Agent.V1.LocalStoreHealth();
          }
          LocalStoreHealth.MergeFrom(other.LocalStoreHealth);
          break;
        case ServiceEventOneofCase.NotificationDelivered:
          if (NotificationDelivered == null) {
            NotificationDelivered = new global::Entity.Agent.V1.NotificationDeliveredEvent();
          }
          NotificationDelivered.MergeFrom(other.NotificationDelivered);
          break;
        case ServiceEventOneofCase.AgentSharedFoldersChanged:
          if (AgentSharedFoldersChanged == null) {
            AgentSharedFoldersChanged = new global::Entity.Agent.V1.AgentSharedFoldersChangedEvent();
          }
          AgentSharedFoldersChanged.MergeFrom(other.AgentSharedFoldersChanged);
          break;
        case ServiceEventOneofCase.AccessChanged:
          if (AccessChanged == null) {
            AccessChanged = new global::Entity.Agent.V1.AccessChangedEvent();
          }
          AccessChanged.MergeFrom(other.AccessChanged);
          break;
        case ServiceEventOneofCase.JobsChanged:
          if (JobsChanged == null) {
            JobsChanged = new global::Entity.Agent.V1.JobsChangedEvent();
          }
          JobsChanged.MergeFrom(other.JobsChanged);
          break;
        case ServiceEventOneofCase.SetupRequestReceived:
          if (SetupRequestReceived == null) {
            SetupRequestReceived = new global::Entity.Agent.V1.SetupRequestReceivedEvent();
          }
          SetupRequestReceived.MergeFrom(other.SetupRequestReceived);
          break;
      }

      // Unknown fields from both sides are combined into one set, so neither side's unrecognised
      // data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads from a coded stream by letting the stream call InternalMergeFrom. Existing content is
    /// merged with what is read, not replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Reads tags until the input ends, which ReadTag reports as 0, and dispatches on the full tag
    /// value, which includes the wire type. A known field number arriving with an unexpected wire
    /// type does not match any case and falls into the unknown-field branch.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // When the same or different alternatives appear several times, later ones win. A later
      // alternative replaces an earlier one, and a repeated message alternative is merged into the
      // earlier value.
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 ends a group. Returning here lets an enclosing group-aware reader see the
        // end of the message.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch (tag) {
          default:
            // Anything not listed below, including a known field with the wrong wire type, is
            // stored as an unknown field, so it can be written back out later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // ReadEnum returns a plain int, which is stored boxed. The getter later unboxes it as
            // the enum, and that works because the enum's underlying type is int. Numbers the enum
            // does not define are kept as they are.
            serviceEvent_ = input.ReadEnum();
            serviceEventCase_ = ServiceEventOneofCase.NetworkStatus;
            break;
          }
          case 18: {
            // A new builder is filled and then assigned, so the stored reference is always a fresh
            // object for each occurrence of the field.
            global::Entity.Agent.V1.AuthStateEvent subBuilder = new global::Entity.Agent.V1.AuthStateEvent();
            // If this alternative is already active, its current contents are copied in first, so
            // a field split over several occurrences in the stream is merged instead of
            // overwritten.
            if (serviceEventCase_ == ServiceEventOneofCase.AuthState) {
              subBuilder.MergeFrom(AuthState);
            }
            // ReadMessage reads the length prefix and parses exactly that many bytes into the
            // builder.
            input.ReadMessage(subBuilder);
            // Assigning through the setter also switches serviceEventCase_, which drops any
            // different alternative that was read earlier.
            AuthState = subBuilder;
            break;
          }
          case 26: {
            global::Entity.Agent.V1.CurrentSettings subBuilder = new global::Entity.Agent.V1.CurrentSettings();
            if (serviceEventCase_ == ServiceEventOneofCase.CurrentSettings) {
              subBuilder.MergeFrom(CurrentSettings);
            }
            input.ReadMessage(subBuilder);
            CurrentSettings = subBuilder;
            break;
          }
          case 34: {
            global::Entity.Agent.V1.GetSpeedTestResponse subBuilder = new global::Entity.Agent.V1.GetSpeedTestResponse();
            if (serviceEventCase_ == ServiceEventOneofCase.SpeedTestResults) {
              subBuilder.MergeFrom(SpeedTestResults);
            }
            input.ReadMessage(subBuilder);
            SpeedTestResults = subBuilder;
            break;
          }
          case 42: {
            global::Entity.Agent.V1.FoldersChangedEvent subBuilder = new global::Entity.Agent.V1.FoldersChangedEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.FoldersChanged) {
              subBuilder.MergeFrom(FoldersChanged);
            }
            input.ReadMessage(subBuilder);
            FoldersChanged = subBuilder;
            break;
          }
          case 48: {
            serviceEvent_ = input.ReadEnum();
            serviceEventCase_ = ServiceEventOneofCase.VfsStatus;
            break;
          }
          case 58: {
            global::Entity.Agent.V1.VfsPinStatusEvent subBuilder = new global::Entity.Agent.V1.VfsPinStatusEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.VfsPinStatus) {
              subBuilder.MergeFrom(VfsPinStatus);
            }
            input.ReadMessage(subBuilder);
            VfsPinStatus = subBuilder;
            break;
          }
          case 66: {
            global::Entity.Agent.V1.VfsFolderPinStatusEvent subBuilder = new global::Entity.Agent.V1.VfsFolderPinStatusEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.VfsFolderPinStatus) {
              subBuilder.MergeFrom(VfsFolderPinStatus);
            }
            input.ReadMessage(subBuilder);
            VfsFolderPinStatus = subBuilder;
            break;
          }
          case 74: {
            global::Entity.Agent.V1.AgentNodeIdChangedEvent subBuilder = new global::Entity.Agent.V1.AgentNodeIdChangedEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.AgentNodeIdChanged) {
              subBuilder.MergeFrom(AgentNodeIdChanged);
            }
            input.ReadMessage(subBuilder);
            AgentNodeIdChanged = subBuilder;
            break;
          }
          case 80: {
            serviceEvent_ = input.ReadEnum();
            serviceEventCase_ = ServiceEventOneofCase.FirewallStatus;
            break;
          }
          case 90: {
            global::Entity.Agent.V1.GraphqlCaptureState subBuilder = new global::Entity.Agent.V1.GraphqlCaptureState();
            if (serviceEventCase_ == ServiceEventOneofCase.GraphqlCaptureState) {
              subBuilder.MergeFrom(GraphqlCaptureState);
            }
            input.ReadMessage(subBuilder);
            GraphqlCaptureState = subBuilder;
            break;
          }
          case 98: {
            global::Entity.Agent.V1.VfsCacheHealth subBuilder = new global::Entity.Agent.V1.VfsCacheHealth();
            if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheHealth) {
              subBuilder.MergeFrom(VfsCacheHealth);
            }
            input.ReadMessage(subBuilder);
            VfsCacheHealth = subBuilder;
            break;
          }
          case 104: {
            serviceEvent_ = input.ReadEnum();
            serviceEventCase_ = ServiceEventOneofCase.VfsMountFailure;
            break;
          }
          case 114: {
            global::Entity.Agent.V1.AgentPresenceEvent subBuilder = new global::Entity.Agent.V1.AgentPresenceEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.AgentPresence) {
              subBuilder.MergeFrom(AgentPresence);
            }
            input.ReadMessage(subBuilder);
            AgentPresence = subBuilder;
            break;
          }
          case 122: {
            global::Entity.Agent.V1.VfsCacheRelocation subBuilder = new global::Entity.Agent.V1.VfsCacheRelocation();
            if (serviceEventCase_ == ServiceEventOneofCase.VfsCacheRelocation) {
              subBuilder.MergeFrom(VfsCacheRelocation);
            }
            input.ReadMessage(subBuilder);
            VfsCacheRelocation = subBuilder;
            break;
          }
          // Case 130 matches the decoded tag value for field 16, length-delimited. ReadTag has
          // already combined the two bytes 130 and 1 on the wire into that single number.
          case 130: {
            global::Entity.Agent.V1.LocalStoreHealth subBuilder = new global::Entity.Agent.V1.LocalStoreHealth();
            if (serviceEventCase_ == ServiceEventOneofCase.LocalStoreHealth) {
              subBuilder.MergeFrom(LocalStoreHealth);
            }
            input.ReadMessage(subBuilder);
            LocalStoreHealth = subBuilder;
            break;
          }
          case 138: {
            global::Entity.Agent.V1.NotificationDeliveredEvent subBuilder = new global::Entity.Agent.V1.NotificationDeliveredEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.NotificationDelivered) {
              subBuilder.MergeFrom(NotificationDelivered);
            }
            input.ReadMessage(subBuilder);
            NotificationDelivered = subBuilder;
            break;
          }
          case 146: {
            global::Entity.Agent.V1.AgentSharedFoldersChangedEvent subBuilder = new global::Entity.Agent.V1.AgentSharedFoldersChangedEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.AgentSharedFoldersChanged) {
              subBuilder.MergeFrom(AgentSharedFoldersChanged);
            }
            input.ReadMessage(subBuilder);
            AgentSharedFoldersChanged = subBuilder;
            break;
          }
          case 154: {
            global::Entity.Agent.V1.AccessChangedEvent subBuilder = new global::Entity.Agent.V1.AccessChangedEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.AccessChanged) {
              subBuilder.MergeFrom(AccessChanged);
            }
            input.ReadMessage(subBuilder);
            AccessChanged = subBuilder;
            break;
          }
          case 162: {
            global::Entity.Agent.V1.JobsChangedEvent subBuilder = new global::Entity.Agent.V1.JobsChangedEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.JobsChanged) {
              subBuilder.MergeFrom(JobsChanged);
            }
            input.ReadMessage(subBuilder);
            JobsChanged = subBuilder;
            break;
          }
          case 170: {
            global::Entity.Agent.V1.SetupRequestReceivedEvent subBuilder = new global::Entity.Agent.V1.SetupRequestReceivedEvent();
            if (serviceEventCase_ == ServiceEventOneofCase.SetupRequestReceived) {
              subBuilder.MergeFrom(SetupRequestReceived);
            }
            input.ReadMessage(subBuilder);
            SetupRequestReceived = subBuilder;
            break;
          }
        }
      }
    }
  }

}

#endregion Messages

#endregion Designer generated code

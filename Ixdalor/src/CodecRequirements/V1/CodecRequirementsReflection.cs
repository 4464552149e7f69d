/*
 * Builds and exposes the protobuf file descriptor for codec_requirements.proto, which describes
 * the enums Viewer, Next, StepAppearance and StepActionKind and ten message types with their
 * properties. The static constructor decodes an embedded serialized descriptor and resolves it
 * against the descriptor from UdsReflection. It then binds each descriptor element to its
 * generated C# type and parser. The result is stored in a private static field that the public
 * Descriptor property returns. No call order is needed from callers, because the runtime runs the
 * static constructor before the first member access.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using sys = global::System;
using scg = global::System.Collections.Generic;
namespace CodecRequirements.V1 {

  /// <summary>Holder for reflection information generated from codec_requirements.proto</summary>
  public static partial class CodecRequirementsReflection {

    #region Descriptor
    /// <summary>File descriptor for codec_requirements.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field filled by the static constructor, so a caller never sees it before
      // construction has run. If that constructor threw, every later access raises
      // TypeInitializationException instead of returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, at the end of the static constructor, and never changed afterward; it
    /// is shared by every user of the generated message types in this namespace.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain, in two steps: it decodes the descriptor bytes, then links
    /// and registers them. The link step needs the decoded bytes, so the order cannot be swapped.
    /// </summary>
    static CodecRequirementsReflection() {
      // The string pieces are only a source-layout split; string.Concat rejoins them into one
      // Base64 text, and Convert.FromBase64String turns it into the serialized descriptor bytes.
      // Malformed Base64 would throw FormatException here, which would surface as a
      // type-initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhjb2RlY19yZXF1aXJlbWVudHMucHJvdG8SFWNvZGVjX3JlcXVpcmVtZW50",
            "cy52MRoJdWRzLnByb3RvItsCCg5QcmVzZW50UmVxdWVzdBItCgZ2aWV3ZXIY",
            "ASABKA4yHS5jb2RlY19yZXF1aXJlbWVudHMudjEuVmlld2VyEhIKCGNoZWNr",
            "aW5nGAIgASgISAASEQoHdW5rbm93bhgDIAEoCEgAEjEKB2Fuc3dlcnMYBCAB",
            "KAsyHi5jb2RlY19yZXF1aXJlbWVudHMudjEuQW5zd2Vyc0gAEhYKDmxvY2Fs",
            "X2FnZW50X2lkGAUgASgJEhUKDWNvbXB1dGVyX25hbWUYBiABKAkSGAoQb3B0",
            "aW1pemluZ19jb3VudBgHIAEoDRITCgtub3dfdW5peF9tcxgIIAEoAxIaChJj",
            "aGVja2VkX2F0X3VuaXhfbXMYCSABKAMSEAoIYWdlbnRfaWQYCiABKAkSCwoD",
            "c3JpGAsgASgJEh0KFXdhaXRpbmdfc2luY2VfdW5peF9tcxgMIAEoA0IICgZz",
            "dGF0dXMiRwoHQW5zd2VycxI8CgdyZXN1bHRzGAEgAygLMisuZW50aXR5LmFn",
            "ZW50LnYxLkNvZGVjUmVxdWlyZW1lbnRzVmZzUmVzdWx0Ir4BCgxQcmVzZW50",
            "YXRpb24SEAoIYW5zd2VyZWQYASABKAgSKQoEbmV4dBgCIAEoDjIbLmNvZGVj",
            "X3JlcXVpcmVtZW50cy52MS5OZXh0EhgKEHJlY2hlY2tfYWZ0ZXJfbXMYAyAB",
            "KA0SLgoFc3RlcHMYBCABKAsyHy5jb2RlY19yZXF1aXJlbWVudHMudjEuU3Rl",
            "cExpc3QSGwoTdW5rbm93bl9leHBsYW5hdGlvbhgHIAEoCUoECAUQBkoECAYQ",
            "ByK6AgoIU3RlcExpc3QSEAoIaGVhZGxpbmUYASABKAkSEwoLZXhwbGFuYXRp",
            "b24YAiABKAkSFQoNbm90aWZpZWRfbGluZRgDIAEoCRIsCgRyb3dzGAQgAygL",
            "Mh4uY29kZWNfcmVxdWlyZW1lbnRzLnYxLlN0ZXBSb3cSFAoMbm90aWZ5X2xh",
            "YmVsGAUgASgJEkEKE25vdGlmeV9yZXF1aXJlbWVudHMYBiADKA4yJC5lbnRp",
            "dHkuYWdlbnQudjEuQ29kZWNSZXF1aXJlbWVudFZmcxIVCg1jaGVja2luZ19s",
            "aW5lGAcgASgJEhQKDHdhaXRpbmdfbGluZRgIIAEoCRIWCg53YWl0aW5nX2hl",
            "YWRlchgJIAEoCRIPCgdibG9ja2VkGAogASgIEhMKC2Jhbm5lcl9saW5lGAsg",
            "ASgJIv0BCgdTdGVwUm93EjkKC3JlcXVpcmVtZW50GAEgASgOMiQuZW50aXR5",
            "LmFnZW50LnYxLkNvZGVjUmVxdWlyZW1lbnRWZnMSOQoKYXBwZWFyYW5jZRgC",
            "IAEoDjIlLmNvZGVjX3JlcXVpcmVtZW50cy52MS5TdGVwQXBwZWFyYW5jZRIN",
            "CgV0aXRsZRgDIAEoCRIOCgZkZXRhaWwYBCABKAkSCwoDdGFnGAUgASgJEjEK",
            "BmFjdGlvbhgGIAEoCzIhLmNvZGVjX3JlcXVpcmVtZW50cy52MS5TdGVwQWN0",
            "aW9uEh0KFXNob3dzX25hYmxldF9zZXR0aW5ncxgHIAEoCCJrCgpTdGVwQWN0",
            "aW9uEjMKBGtpbmQYASABKA4yJS5jb2RlY19yZXF1aXJlbWVudHMudjEuU3Rl",
            "cEFjdGlvbktpbmQSDQoFbGFiZWwYAiABKAkSCwoDdXJsGAMgASgJEgwKBHRl",
            "eHQYBCABKAkitwEKE1NldHVwUHJlc2VudFJlcXVlc3QSEQoHdW5rbm93bhgB",
            "IAEoCEgAEjkKBnJlc3VsdBgCIAEoCzInLmVudGl0eS5hZ2VudC52MS5TZXR1",
            "cFJlcXVlc3RzVmZzUmVzdWx0SAASEwoLbm93X3VuaXhfbXMYAyABKAMSMwoF",
            "YXNrZWQYBCADKA4yJC5lbnRpdHkuYWdlbnQudjEuQ29kZWNSZXF1aXJlbWVu",
            "dFZmc0IICgZzdGF0dXMi9QEKEVNldHVwUHJlc2VudGF0aW9uEhAKCGFuc3dl",
            "cmVkGAEgASgIEg0KBXRpdGxlGAIgASgJEgwKBGRvbmUYAyABKAgSDAoEYm9k",
            "eRgEIAEoCRIsCgRyb3dzGAUgAygLMh4uY29kZWNfcmVxdWlyZW1lbnRzLnYx",
            "LlN0ZXBSb3cSFQoNY2hlY2tpbmdfbGluZRgGIAEoCRIPCgdibG9ja2VkGAcg",
            "ASgIEjMKBWFza2VkGAggAygOMiQuZW50aXR5LmFnZW50LnYxLkNvZGVjUmVx",
            "dWlyZW1lbnRWZnMSGAoQcmVjaGVja19hZnRlcl9tcxgJIAEoDSJGChFTZXR1",
            "cEFsZXJ0UmVxdWVzdBIxCgdyZXF1ZXN0GAEgASgLMiAuZW50aXR5LmFnZW50",
            "LnYxLlNldHVwUmVxdWVzdFZmcyJICgpTZXR1cEFsZXJ0EhAKCGFuc3dlcmVk",
            "GAEgASgIEg0KBXRpdGxlGAIgASgJEgwKBGJvZHkYAyABKAkSCwoDa2V5GAQg",
            "ASgJKkQKBlZpZXdlchIWChJWSUVXRVJfVU5TUEVDSUZJRUQQABIOCgpWSUVX",
            "RVJfTUFDEAESEgoOVklFV0VSX1dJTkRPV1MQAipeCgROZXh0EhQKEE5FWFRf",
            "VU5TUEVDSUZJRUQQABINCglORVhUX1dBSVQQARINCglORVhUX09QRU4QAhIQ",
            "CgxORVhUX1JFQ0hFQ0sQAxIQCgxORVhUX0JMT0NLRUQQBCqjAQoOU3RlcEFw",
            "cGVhcmFuY2USHwobU1RFUF9BUFBFQVJBTkNFX1VOU1BFQ0lGSUVEEAASGAoU",
            "U1RFUF9BUFBFQVJBTkNFX0RPTkUQARIbChdTVEVQX0FQUEVBUkFOQ0VfQ1VS",
            "UkVOVBACEhkKFVNURVBfQVBQRUFSQU5DRV9MQVRFUhADEh4KGlNURVBfQVBQ",
            "RUFSQU5DRV9JTVBPU1NJQkxFEAQqcQoOU3RlcEFjdGlvbktpbmQSIAocU1RF",
            "UF9BQ1RJT05fS0lORF9VTlNQRUNJRklFRBAAEh0KGVNURVBfQUNUSU9OX0tJ",
            "TkRfT1BFTl9VUkwQARIeChpTVEVQX0FDVElPTl9LSU5EX0NPUFlfVEVYVBAC",
            "YgZwcm90bzM="));
      // Reading UdsReflection.Descriptor in the dependency array triggers that class's static
      // initialization first, so the imported types from the Entity.Agent.V1 namespace are
      // resolvable when this file is linked. In GeneratedClrTypeInfo, the first array lists the
      // four enum types, the null means no extensions, and the nested array gives one entry per
      // message. Each message entry has its type, its Parser and its property names, and
      // PresentRequest and SetupPresentRequest also name their oneof, Status. These entries are
      // paired with the descriptor's enums, messages and fields by position. Reordering one
      // without regenerating the descriptor bytes would attach the wrong C# types or properties to
      // the wrong fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Entity.Agent.V1.UdsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::CodecRequirements.V1.Viewer), typeof(global::CodecRequirements.V1.Next), typeof(global::CodecRequirements.V1.StepAppearance), typeof(global::CodecRequirements.V1.StepActionKind), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.PresentRequest), global::CodecRequirements.V1.PresentRequest.Parser, new[]{ "Viewer", "Checking", "Unknown", "Answers", "LocalAgentId", "ComputerName", "OptimizingCount", "NowUnixMs", "CheckedAtUnixMs", "AgentId", "Sri", "WaitingSinceUnixMs" }, new[]{ "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.Answers), global::CodecRequirements.V1.Answers.Parser, new[]{ "Results" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.Presentation), global::CodecRequirements.V1.Presentation.Parser, new[]{ "Answered", "Next", "RecheckAfterMs", "Steps", "UnknownExplanation" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.StepList), global::CodecRequirements.V1.StepList.Parser, new[]{ "Headline", "Explanation", "NotifiedLine", "Rows", "NotifyLabel", "NotifyRequirements", "CheckingLine", "WaitingLine", "WaitingHeader", "Blocked", "BannerLine" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.StepRow), global::CodecRequirements.V1.StepRow.Parser, new[]{ "Requirement", "Appearance", "Title", "Detail", "Tag", "Action", "ShowsNabletSettings" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.StepAction), global::CodecRequirements.V1.StepAction.Parser, new[]{ "Kind", "Label", "Url", "Text" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.SetupPresentRequest), global::CodecRequirements.V1.SetupPresentRequest.Parser, new[]{ "Unknown", "Result", "NowUnixMs", "Asked" }, new[]{ "Status" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.SetupPresentation), global::CodecRequirements.V1.SetupPresentation.Parser, new[]{ "Answered", "Title", "Done", "Body", "Rows", "CheckingLine", "Blocked", "Asked", "RecheckAfterMs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.SetupAlertRequest), global::CodecRequirements.V1.SetupAlertRequest.Parser, new[]{ "Request" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::CodecRequirements.V1.SetupAlert), global::CodecRequirements.V1.SetupAlert.Parser, new[]{ "Answered", "Title", "Body", "Key" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code

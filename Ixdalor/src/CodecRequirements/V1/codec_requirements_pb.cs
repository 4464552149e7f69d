/*
 * Declares two protobuf enums, Viewer and StepAppearance. Each member's number is its wire value
 * and its OriginalName string is the text Google.Protobuf uses in JSON. Zero (Unspecified) is what
 * an unset proto3 field reads as.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace CodecRequirements.V1 {

  #region Enums
  public enum Viewer {
    [pbr::OriginalName("VIEWER_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("VIEWER_MAC")] Mac = 1,
    [pbr::OriginalName("VIEWER_WINDOWS")] Windows = 2,
  }

  public enum StepAppearance {
    [pbr::OriginalName("STEP_APPEARANCE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("STEP_APPEARANCE_DONE")] Done = 1,
    [pbr::OriginalName("STEP_APPEARANCE_CURRENT")] Current = 2,
    [pbr::OriginalName("STEP_APPEARANCE_LATER")] Later = 3,
    /// <summary>
    /// Impossible = 4 and Done = 1 match CodecRequirementStateVfs, but 2 and 3 carry different
    /// names there, so convert between the two by name, not by cast.
    /// </summary>
    [pbr::OriginalName("STEP_APPEARANCE_IMPOSSIBLE")] Impossible = 4,
  }

  #endregion

}

#endregion Designer generated code

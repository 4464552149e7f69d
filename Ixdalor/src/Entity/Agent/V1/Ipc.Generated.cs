/*
 * Declares the stages a cache move passes through, and tags each member with its schema name for
 * reflection and JSON output.
 */
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Entity.Agent.V1
{
  #region Enums
  /// <summary>
  /// 迁移阶段
  /// </summary>
  public enum VfsCacheMoveStage {
    /// <summary>
    /// Idle is zero, the proto3 default, so a move in this stage leaves its Stage field off the
    /// wire.
    /// </summary>
    [pbr::OriginalName("STAGE_IDLE")] Idle = 0,
    [pbr::OriginalName("STAGE_PREFLIGHT")] Preflight = 1,
    [pbr::OriginalName("STAGE_COPYING")] Copying = 2,
    [pbr::OriginalName("STAGE_SEALING")] Sealing = 3,
    [pbr::OriginalName("STAGE_REMOVING_OLD")] RemovingOld = 4,
    [pbr::OriginalName("STAGE_WRITING_BACK")] WritingBack = 5,
    [pbr::OriginalName("STAGE_DONE")] Done = 6,
    [pbr::OriginalName("STAGE_FAILED")] Failed = 7,
    [pbr::OriginalName("STAGE_ROLLED_BACK")] RolledBack = 8,
  }

  #endregion
}

#endregion Designer generated code

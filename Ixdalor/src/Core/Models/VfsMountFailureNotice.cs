using Entity.Agent.V1;

namespace Ixdalor.Core.Models;

/// <summary>
/// The plain-language copy for a connection that came up as an error (C-057 §13.2): a title, a
/// sentence that names what to do, and the TYPED action the surface should offer for the
/// report's class.
///
/// <para>
/// The action is not a dismiss alias: <see cref="VfsFailureAction.RestartConnection"/> is a
/// recovery transition back to a connecting attempt, which is exactly what a transient failure
/// wants offered, while <see cref="VfsFailureAction.OpenSettings"/> sends the user to the one
/// setting the failure actually concerns. A failure must never greet the user with a serial
/// mismatch, a transition gate, or a bare HRESULT.
/// </para>
/// </summary>
public sealed record VfsMountFailureNotice(string Title, string Message, VfsFailureAction Action)
{
    /// <summary>
    /// The notice for one failure class. <paramref name="mountDrive"/> names the drive (or
    /// "its drive") in the copy that turns on it.
    /// </summary>
    public static VfsMountFailureNotice For(VfsMountFailureCode code, string mountDrive)
    {
        // A blank or whitespace drive name falls back to "its drive" so the copy still reads as a
        // sentence.
        var drive = string.IsNullOrWhiteSpace(mountDrive) ? "its drive" : mountDrive;

        // Each failure class maps to exactly one title, message and action; only a busy mount
        // point sends the user to settings, since a different drive letter is the only remedy the
        // copy names. Every other class, and any code not listed, offers a restart, so a new code
        // still gets a recoverable notice instead of a raw error.
        return code switch
        {
            VfsMountFailureCode.MountPointBusy => new VfsMountFailureNotice(
                $"Ixdalor Connect can't use {drive}",
                $"The {drive} drive is taken. Pick a different drive letter for Ixdalor Connect.",
                VfsFailureAction.OpenSettings),

            VfsMountFailureCode.PermissionDenied => new VfsMountFailureNotice(
                "Ixdalor Connect was blocked",
                "Windows refused the mount. Restarting the connection tries again.",
                VfsFailureAction.RestartConnection),

            VfsMountFailureCode.MountPointMissing => new VfsMountFailureNotice(
                "Ixdalor Connect's drive is missing",
                "Restarting the connection recreates it.",
                VfsFailureAction.RestartConnection),

            VfsMountFailureCode.Timeout => new VfsMountFailureNotice(
                "Ixdalor Connect timed out",
                "The mount timed out coming up. Restarting the connection tries again.",
                VfsFailureAction.RestartConnection),

            VfsMountFailureCode.ListenerBindFailed => new VfsMountFailureNotice(
                "Ixdalor Connect couldn't start",
                "Ixdalor couldn't open the local port the mount needs. Another app may be holding it.",
                VfsFailureAction.RestartConnection),

            VfsMountFailureCode.ExtensionUnavailable => new VfsMountFailureNotice(
                "Ixdalor Connect's driver isn't available",
                "Ixdalor's file-system driver isn't installed or enabled. Reinstalling Ixdalor " +
                "restores it.",
                VfsFailureAction.RestartConnection),

            VfsMountFailureCode.ElevationDeclined => new VfsMountFailureNotice(
                "Ixdalor Connect needs permission",
                "Ixdalor Connect needs elevation to start. Restarting the connection asks again.",
                VfsFailureAction.RestartConnection),

            _ => new VfsMountFailureNotice(
                "Ixdalor Connect isn't working",
                "Ixdalor Connect ran into a problem. Restarting the connection tries again.",
                VfsFailureAction.RestartConnection),
        };
    }
}

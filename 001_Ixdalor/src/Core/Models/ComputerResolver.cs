using Entity.Agent.V1;

namespace Ixdalor.Core.Models;

/// <summary>Where a computer's files sit on this one.</summary>
public static class ComputerResolver
{
    /// <summary>
    /// The root the helper mounts the virtual drive at, from its settings: a drive as "Z:\" (so paths
    /// join under it) or a folder as set; empty before the helper's settings are known.
    /// </summary>
    public static string MountRoot(CurrentSettings? settings)
    {
        var path = settings?.VfsMountPath ?? "";
        return path.Length == 2 && path[1] == ':' ? path + "\\" : path;
    }
}

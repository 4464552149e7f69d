namespace Ixdalor.Connect;

/// <summary>What a path on the mount turned out to be.</summary>
public enum MountEntryKind
{
    /// <summary>A file is there.</summary>
    File,

    /// <summary>A directory is there.</summary>
    Directory,

    /// <summary>Nothing is there: the path or one of its parents does not exist.</summary>
    Missing,

    /// <summary>The filesystem refused to answer (device not ready, network path gone, access
    /// denied), so whether anything is there is unknown.</summary>
    Unavailable,
}

/// <summary>The one blocking existence check a mount read makes; callers bound it with
/// <see cref="MountIo.RunAsync{T}"/>.</summary>
public static class MountProbe
{
    /// <returns>The kind of entry at <paramref name="path"/>.</returns>
    public static MountEntryKind Classify(string path)
    {
        try
        {
            return (File.GetAttributes(path) & FileAttributes.Directory) != 0
                ? MountEntryKind.Directory
                : MountEntryKind.File;
        }
        catch (Exception ex) when (ex is FileNotFoundException or DirectoryNotFoundException)
        {
            return MountEntryKind.Missing;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return MountEntryKind.Unavailable;
        }
    }
}

/*
 * Maps a FolderEntry's proxy state to how its browser row looks: which badges show, which brushes
 * from the application's resources colour the name, columns and background, and what text replaces
 * the kind and size columns. Every member is a stateless static method that reads only the entry.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.FileBrowser;

public static class OptimizeMediaRowStyle
{
    public static bool ShowsChip(FolderEntry entry)
    {
        return entry.IsInventedFolder;
    }

    public static bool ShowsBolt(FolderEntry entry)
    {
        return entry.ProxyRole is ProxyRole.InPlaceSubstitute;
    }

    public static bool ShowsEncoding(FolderEntry entry)
    {
        return entry.IsPendingProxy;
    }

    public static Brush NameBrush(FolderEntry entry)
    {
        return entry.ProxyRole switch
        {
            ProxyRole.EncodingDirectory => Resource("IxdalorBlue100Brush"),
            ProxyRole.PendingProxy => Resource("IxdalorTextMutedBrush"),
            _ => Resource("IxdalorTextPrimaryBrush")
        };
    }

    public static Brush ColumnBrush(FolderEntry entry)
    {
        return entry.ProxyRole switch
        {
            ProxyRole.EncodingDirectory or ProxyRole.PendingProxy => Resource("IxdalorTextMutedBrush"),
            _ => Resource("IxdalorTextSecondaryBrush")
        };
    }

    public static Brush RowBackground(FolderEntry entry)
    {
        if (entry.ProxyRole != ProxyRole.EncodingDirectory) return Transparent;
        // Copies the colour into a new brush instead of setting Opacity on the resource, so the
        // shared resource brush keeps its own opacity; the resource must be a SolidColorBrush or
        // the cast throws.
        return new SolidColorBrush(((SolidColorBrush)Resource("IxdalorBlue300Brush")).Color) { Opacity = 0.04 };
    }

    /// <summary>
    /// Null for entries with no proxy role listed here.
    /// </summary>
    public static string KindText(FolderEntry entry)
    {
        return entry.ProxyRole switch
        {
            ProxyRole.SyntheticDirectory or ProxyRole.EncodingDirectory => "Proxy Folder",
            ProxyRole.PendingProxy => "—",
            ProxyRole.ReadyProxy or ProxyRole.InPlaceSubstitute => "H.265 Proxy",
            _ => null
        };
    }

    public static string SizeText(FolderEntry entry) => entry.IsPendingProxy ? "—" : null;

    /// <summary>
    /// One shared instance serves every row that is not an encoding directory.
    /// </summary>
    private static readonly Brush Transparent = new SolidColorBrush(Colors.Transparent);

    /// <summary>
    /// Throws on the cast if the key names a resource that is not a Brush.
    /// </summary>
    private static Brush Resource(string key)
    {
        return (Brush)Application.Current.Resources[key];
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalor.Core.Logging;

namespace Ixdalor.Services;

/// <summary>
/// Reveal in Explorer: opens each file's folder with the file selected, rather
/// than opening the file itself, through <c>SHOpenFolderAndSelectItems</c>.
/// </summary>
public static class ExplorerReveal
{
    private const string LogCategory = "ExplorerReveal";

    [System.Runtime.InteropServices.DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern nint ILCreateFromPathW(string path);

    [System.Runtime.InteropServices.DllImport("shell32.dll")]
    private static extern void ILFree(nint pidl);

    [System.Runtime.InteropServices.DllImport("shell32.dll")]
    private static extern int SHOpenFolderAndSelectItems(nint pidlFolder, uint cidl, nint[] apidl, uint flags);

    /// <summary>
    /// Select every path in its own folder, one call per folder, so each
    /// folder's selection succeeds or fails on its own.
    /// </summary>
    /// <returns>True if any folder's selection was applied.</returns>
    public static bool SelectItems(IReadOnlyList<string> paths)
    {
        var applied = false;

        // Folders that differ only in case are the same folder.
        foreach (var group in paths
                     .Where(p => !string.IsNullOrEmpty(p))
                     .GroupBy(p => System.IO.Path.GetDirectoryName(p)!, StringComparer.OrdinalIgnoreCase))
        {
            var folder = group.Key;
            if (!string.IsNullOrEmpty(folder))
            {
                // No short-circuit: every folder is tried even after one has succeeded.
                applied |= SelectInFolder(folder, group.ToList());
            }
        }

        return applied;
    }

    /// <summary>Open <paramref name="folder"/> in Explorer with the given paths already selected.</summary>
    /// <returns>True if the selection was applied.</returns>
    private static bool SelectInFolder(string folder, IReadOnlyList<string> items)
    {
        var folderPidl = nint.Zero;
        var itemPidls = new List<nint>();
        try
        {
            // Any non-throwing exit after this, including failure, reaches the finally, so every
            // ID list created here is freed.
            folderPidl = ILCreateFromPathW(folder);
            if (folderPidl == 0)
            {
                IxdalorLog.Warn(LogCategory, $"Explorer can't resolve folder '{folder}'.", nameof(SelectInFolder));
                return false;
            }

            foreach (var item in items)
            {
                var itemPidl = ILCreateFromPathW(item);
                // Items Explorer cannot resolve are dropped, and the rest are still selected.
                if (itemPidl != 0)
                {
                    itemPidls.Add(itemPidl);
                }
            }

            if (itemPidls.Count == 0)
            {
                IxdalorLog.Warn(LogCategory, $"Explorer can't resolve any of the {items.Count} item(s) in '{folder}'.", nameof(SelectInFolder));
                return false;
            }

            // Flags zero asks only to open and select; any non-zero HRESULT, including a success
            // code other than S_OK, is treated as failure.
            var hr = SHOpenFolderAndSelectItems(folderPidl, (uint)itemPidls.Count, itemPidls.ToArray(), 0);
            if (hr != 0)
            {
                IxdalorLog.Warn(LogCategory, $"SHOpenFolderAndSelectItems failed (hr=0x{hr:X8}) for '{folder}'.", nameof(SelectInFolder));
                return false;
            }

            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Error(LogCategory, $"Reveal in Explorer failed for '{folder}'.", ex, nameof(SelectInFolder));
            return false;
        }
        finally
        {
            foreach (var pidl in itemPidls)
            {
                ILFree(pidl);
            }

            if (folderPidl != 0)
            {
                ILFree(folderPidl);
            }
        }
    }
}

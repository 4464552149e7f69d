using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.FileBrowser;

/// <summary>
/// A null Folder means the pointer is over the list but not over a folder row, which targets the
/// current folder.
/// </summary>
internal readonly record struct DropHover(FolderEntry? Folder);

/// <summary>Shows the drop-target outline: either on the hovered folder row's overlay element or, when no
/// folder is hovered, on the current-folder outline.
///
/// The hovered folder's overlay element is cached after the visual-tree search; the recycle hook below
/// drops it when its row container is reused.</summary>
internal sealed class DropHighlight
{
    private const string OverlayName = "DropOverlay";

    private readonly ListViewBase _list;
    private readonly UIElement _currentFolderOutline;
    private FrameworkElement? _overlay;
    private FolderEntry? _folder;

    public DropHighlight(ListViewBase list, UIElement currentFolderOutline)
    {
        _list = list;
        _currentFolderOutline = currentFolderOutline;
    }

    public void Show(DropHover? hover)
    {
        if (hover is not { } h)
        {
            Clear();
            return;
        }

        SetFolder(h.Folder);
        _currentFolderOutline.Visibility = h.Folder is null
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    public void Clear()
    {
        SetFolder(null);
        _currentFolderOutline.Visibility = Visibility.Collapsed;
    }

    public void OnDragLeave(DragEventArgs e)
    {
        // DragLeave also fires when moving between child rows; only a position outside the list
        // bounds ends the highlight.
        var position = e.GetPosition(_list);
        if (position.X < 0
            || position.Y < 0
            || position.X >= _list.ActualWidth
            || position.Y >= _list.ActualHeight)
        {
            Clear();
        }
    }

    /// <summary>When the container holding the cached overlay is recycled, hides that overlay and forgets
    /// the cached folder so the reused row does not keep showing it.</summary>
    public void OnContainerContentChanging(ContainerContentChangingEventArgs args)
    {
        if (_overlay is null
            || FindOverlay(args.ItemContainer) is not { } recycled
            || recycled != _overlay)
        {
            return;
        }

        recycled.Opacity = 0;
        _overlay = null;
        _folder = null;
    }

    private void SetFolder(FolderEntry? folder)
    {
        // A repeat of the same folder is skipped only once its overlay was found; if the container
        // was not yet realized the lookup is retried.
        if (ReferenceEquals(folder, _folder) && (folder is null || _overlay is not null))
        {
            return;
        }

        if (_overlay is not null)
        {
            // The previous overlay is hidden before the lookup so that at most one row shows the
            // outline.
            _overlay.Opacity = 0;
            _overlay = null;
        }

        _folder = folder;
        // A folder whose container is not realized keeps _folder set with no overlay, so a later
        // Show can find it.
        if (folder is not null
            && _list.ContainerFromItem(folder) is { } container)
        {
            _overlay = FindOverlay(container);
            if (_overlay is not null)
            {
                _overlay.Opacity = 1;
            }
        }
    }

    /// <summary>
    /// Depth-first search returning the first element named DropOverlay, including the node itself.
    /// </summary>
    private static FrameworkElement? FindOverlay(DependencyObject node)
    {
        if (node is FrameworkElement { Name: OverlayName } overlay)
        {
            return overlay;
        }

        int childCount = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(node);
        for (int i = 0; i < childCount; i++)
        {
            if (FindOverlay(Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(node, i)) is { } found)
            {
                return found;
            }
        }

        return null;
    }
}

using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.FileBrowser;

/// <summary>The file browser's keyboard selection move, shared by both item views so the keys do not
/// depend on which view is active. In multi-select modes the selection is replaced through SelectedItems;
/// otherwise SelectedIndex is set.</summary>
internal static class BrowserSelectionStep
{
    /// <summary>Moves the selection one item in the direction of <paramref name="delta"/>, scrolling it
    /// into view, and reports whether it moved.</summary>
    public static bool Step(ListViewBase view, int delta)
    {
        int count = view.Items.Count;
        if (count == 0 || delta == 0)
        {
            return false;
        }

        int selected = view.SelectedIndex;
        // With no selection, moving forward starts at the first item and moving back at the last.
        int target = selected < 0
            ? (delta > 0 ? 0 : count - 1)
            : Math.Clamp(selected + delta, 0, count - 1);
        // Clamping at either end returns the same index; false then tells the caller the key did
        // nothing.
        if (target == selected)
        {
            return false;
        }

        // In multi-select modes the list is cleared first so an arrow key leaves exactly one item
        // selected.
        if (view.SelectionMode is ListViewSelectionMode.Multiple or ListViewSelectionMode.Extended)
        {
            view.SelectedItems.Clear();
            view.SelectedItems.Add(view.Items[target]);
        }
        else
        {
            view.SelectedIndex = target;
        }
        view.ScrollIntoView(view.Items[target]);
        return true;
    }

    /// <summary>Selects <paramref name="item"/> as a single selection and scrolls it into view. Returns
    /// false when the item is not present.</summary>
    public static bool Select(ListViewBase view, object item)
    {
        int index = view.Items.IndexOf(item);
        if (index < 0)
        {
            return false;
        }

        if (view.SelectionMode is ListViewSelectionMode.Multiple or ListViewSelectionMode.Extended)
        {
            view.SelectedItems.Clear();
            view.SelectedItems.Add(item);
        }
        else
        {
            view.SelectedIndex = index;
        }
        view.ScrollIntoView(item);
        return true;
    }
}

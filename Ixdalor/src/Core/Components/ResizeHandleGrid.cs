using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Core.Components;

// Grid that shows a drag-gripper lozenge while it is hovered or being dragged, and swaps the cursor to a resize cursor on
// hover. BeginResize/EndResize give the owner a single place to toggle gripper visibility around a drag.
public sealed class ResizeHandleGrid : Grid
{
    // Hidden at rest, shown on hover/drag. Its brush is the IxdalorTextMuted theme resource, looked up from
    // Application.Current.Resources in the constructor.
    private readonly Border _gripper = new()
    {
        Width = 3,
        Height = 24,
        CornerRadius = new CornerRadius(1.5),
        HorizontalAlignment = HorizontalAlignment.Center,
        VerticalAlignment = VerticalAlignment.Center,
        Opacity = 0,
        IsHitTestVisible = false,
    };

    private bool _hovering;
    private bool _dragging;

    public ResizeHandleGrid()
    {
        // The z-index keeps the gripper above any children the owner adds to the grid later.
        Canvas.SetZIndex(_gripper, 1);

        Children.Add(_gripper);

        // ProtectedCursor is only settable from inside a subclass, and it applies whenever the
        // pointer is over this grid, whether or not a drag is running.
        ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.SizeWestEast);

        PointerEntered += (_, _) =>
        {
            _hovering = true;
            ApplyGripperVisibility();
        };

        PointerExited += (_, _) =>
        {
            _hovering = false;
            ApplyGripperVisibility();
        };

        // The brush is looked up once at construction, so a later change to the resource is not
        // applied.
        _gripper.Background = (Brush)Application.Current.Resources["IxdalorTextMutedBrush"];
    }

    /// <summary>
    /// The dragging flag keeps the gripper visible after the pointer leaves during a drag, until
    /// EndResize is called.
    /// </summary>
    public void BeginResize()
    {
        _dragging = true;
        ApplyGripperVisibility();
    }

    public void EndResize()
    {
        _dragging = false;
        ApplyGripperVisibility();
    }

    /// <summary>
    /// The gripper is faded with Opacity instead of Visibility, so its place in the layout stays
    /// fixed; it also has IsHitTestVisible off, so it never takes the grid's pointer events.
    /// </summary>
    private void ApplyGripperVisibility() => _gripper.Opacity = (_hovering || _dragging) ? 1 : 0;
}

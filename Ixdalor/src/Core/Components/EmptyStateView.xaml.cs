/*
 * Empty-state user control whose Glyph, Title and Caption properties read and write named XAML
 * elements directly, keeping no state of their own.
 */
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Core.Components;

public sealed partial class EmptyStateView : UserControl
{
    public EmptyStateView() => InitializeComponent();

    /// <summary>
    /// These properties work only after InitializeComponent has created the named elements.
    /// </summary>
    public string Glyph { get => IconElement.Glyph; set => IconElement.Glyph = value; }
    public string Title { get => TitleElement.Text; set => TitleElement.Text = value; }
    public string Caption { get => CaptionElement.Text; set => CaptionElement.Text = value; }
}

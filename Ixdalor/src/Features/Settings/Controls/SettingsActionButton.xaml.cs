using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Settings.Controls;

/// <summary>A settings page button: a label with an optional glyph; the primary one takes the accent style.</summary>
public sealed partial class SettingsActionButton : UserControl
{
    public SettingsActionButton() => InitializeComponent();

    public event RoutedEventHandler? Click;

    public string Text { get => LabelText.Text; set => LabelText.Text = value; }

    /// <summary>A Segoe Fluent glyph before the label; empty shows none.</summary>
    public string Glyph
    {
        get => GlyphIcon.Glyph;
        set
        {
            GlyphIcon.Glyph = value ?? "";
            GlyphIcon.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    public bool IsPrimary
    {
        get => _isPrimary;
        set
        {
            _isPrimary = value;
            ActionButton.Style = value ? (Style)Application.Current.Resources["AccentButtonStyle"] : null;
        }
    }

    private bool _isPrimary;

    private void OnClicked(object sender, RoutedEventArgs e) => Click?.Invoke(this, e);
}

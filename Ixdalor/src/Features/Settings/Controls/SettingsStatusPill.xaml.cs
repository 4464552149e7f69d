using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.Settings.Controls;

/// <summary>A small read-only status beside a setting, e.g. the virtual drive's "Mounted".</summary>
public sealed partial class SettingsStatusPill : UserControl
{
    public SettingsStatusPill() => InitializeComponent();

    public string Text { get => LabelText.Text; set => LabelText.Text = value; }
}

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Ixdalor.Features.Settings.Controls;

/// <summary>One settings line: a title on the left and its control (the row's content) on the right.</summary>
[ContentProperty(Name = nameof(Accessory))]
public sealed partial class SettingsRow : UserControl
{
    public SettingsRow() => InitializeComponent();

    public string Title { get => TitleText.Text; set => TitleText.Text = value; }

    public object? Accessory { get => AccessoryHost.Content; set => AccessoryHost.Content = value; }

    /// <summary>A hairline under the row, for every row of a card but its last.</summary>
    public bool ShowDivider
    {
        get => Divider.Visibility == Visibility.Visible;
        set => Divider.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }
}

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Features.Settings.Controls;

/// <summary>A settings line with an explanation under its title; <see cref="IsError"/> shows the explanation as an error.</summary>
[ContentProperty(Name = nameof(Accessory))]
public sealed partial class SettingsTwoLineRow : UserControl
{
    public SettingsTwoLineRow() => InitializeComponent();

    public string Title { get => TitleText.Text; set => TitleText.Text = value; }

    /// <summary>Empty hides the second line.</summary>
    public string Subtitle
    {
        get => SubtitleText.Text;
        set
        {
            SubtitleText.Text = value ?? "";
            SubtitleText.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    public object? Accessory { get => AccessoryHost.Content; set => AccessoryHost.Content = value; }

    public bool ShowDivider
    {
        get => Divider.Visibility == Visibility.Visible;
        set => Divider.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }

    public bool IsError
    {
        get => _isError;
        set
        {
            _isError = value;
            SubtitleText.Foreground = (Brush)Application.Current.Resources[
                value ? "IxdalorStatusErrorTextBrush" : "IxdalorTextSecondaryBrush"];
        }
    }

    private bool _isError;
}

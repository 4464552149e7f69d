using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Ixdalor.Services;

namespace Ixdalor.Core.Components;

// Avatar: the person-circle glyph until the user resolves, then an initial in a per-user color.
// Initials are colored by a stable hash of the name so the same person keeps one color everywhere.
public sealed partial class AvatarView : UserControl
{
    private string? _imageUrl;
    private double _size = 24d;

    public AvatarView()
    {
        InitializeComponent();
        ApplySize();
    }

    public double AvatarSize
    {
        get => _size;
        set { _size = value; ApplySize(); }
    }

    public void SetUser(string? name, string? imageUrl)
    {
        // Whitespace-only names count as missing and fall back to the person glyph.
        var trimmed = name?.Trim() ?? "";
        if (trimmed.Length == 0)
        {
            GlyphCircle.Visibility = Visibility.Visible;
            InitialCircle.Visibility = Visibility.Collapsed;
        }
        else
        {
            // Only the first UTF-16 char is taken, so a name starting with a surrogate pair yields
            // half a character.
            InitialText.Text = trimmed[..1].ToUpperInvariant();
            InitialCircle.Background = AvatarBrush(trimmed);
            GlyphCircle.Visibility = Visibility.Collapsed;
            InitialCircle.Visibility = Visibility.Visible;
        }

        // The name part above always reapplies, but an unchanged URL never reloads; null clears
        // the image without loading.
        if (imageUrl == _imageUrl) return;
        _imageUrl = imageUrl;
        // Hidden at once so the previous user's picture never shows under the new name while
        // loading.
        ImageCircle.Visibility = Visibility.Collapsed;
        if (imageUrl is not null) _ = LoadImageAsync(imageUrl);
    }

    private async Task LoadImageAsync(string url)
    {
        var bitmap = await AuthenticatedImageLoader.LoadAsync(url);
        // Compared with the current URL, since loads for earlier URLs can finish after later ones.
        if (_imageUrl != url || bitmap is null) return; // a newer user superseded this load
        ImageFill.ImageSource = bitmap;       // set before any reveal, so the circle can never paint empty
        ImageCircle.Visibility = Visibility.Visible;
    }

    private void ApplySize()
    {
        Width = _size;
        Height = _size;
        var corner = new CornerRadius(_size / 2);
        GlyphCircle.CornerRadius = corner;
        InitialCircle.CornerRadius = corner;
        // Example: size 28 gives glyph 14 and initial 12.6 rounded to 13.
        PersonGlyph.FontSize = Math.Round(_size * 0.5);
        InitialText.FontSize = Math.Round(_size * 0.45);
    }

    // Stable color per name — same person, same color across sessions and launches.
    internal static Brush AvatarBrush(string name)
    {
        var hash = 0;
        // Sum of code points, so names with the same letters in any order share a color; "Ab" and
        // "bA" both give 163, index 2.
        foreach (var rune in name.EnumerateRunes())
            hash += rune.Value;
        // Abs keeps the index in 0..6 for a sum that wraps negative.
        var index = Math.Abs(hash) % 7;
        return (Brush)Application.Current.Resources[$"IxdalorAvatar{index}Brush"];
    }
}

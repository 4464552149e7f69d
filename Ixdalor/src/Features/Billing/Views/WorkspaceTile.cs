using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Ixdalor.Core.Components;
using Ixdalor.Features.Billing.Core;

namespace Ixdalor.Features.Billing.Views;

/// <summary>
/// The workspace tile: logo when there is one, the shared initials avatar otherwise.
/// </summary>
/// <remarks>
/// The logo is fetched through the authenticated image loader, the same way a user photo is,
/// and falls back silently to the initials.
/// </remarks>
internal static class WorkspaceTile
{
    public static FrameworkElement Build(string name, Uri? logoUrl, double size = 36)
    {
        // Corner radius and initials size scale with the tile; at 36 that is a radius of about 7.9
        // and a font size of 14.4.
        var radius = new CornerRadius(size * 0.22);

        var tile = new Grid { Width = size, Height = size, VerticalAlignment = VerticalAlignment.Center };
        // The initials always sit underneath, so they show whenever there is no logo or the logo
        // fails to load.
        tile.Children.Add(new Border
        {
            CornerRadius = radius,
            Background = AvatarView.AvatarBrush(name),
            Child = new TextBlock
            {
                Text = BillingFormatting.Initials(name),
                FontSize = size * 0.4,
                FontWeight = Microsoft.UI.Text.FontWeights.Bold,
                Foreground = BillingUi.Brush("IxdalorNeutral0Brush"),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            },
        });

        if (logoUrl is { } logoUrl0)
        {
            // Hidden until the logo lands, so a failed or in-flight load never flashes a broken image over the initials.
            var logo = new Border { CornerRadius = radius, Visibility = Visibility.Collapsed };
            tile.Children.Add(logo);
            // Fire and forget: Build returns before the logo loads, and a load that throws goes
            // unobserved.
            _ = LoadLogoAsync(logo, logoUrl0);
        }

        return tile;
    }

    private static async Task LoadLogoAsync(Border target, Uri url)
    {
        var bitmap = await AuthenticatedImageLoader.LoadAsync(url.ToString());
        // A null bitmap leaves the logo collapsed, so the initials stay visible with no error
        // shown.
        if (bitmap == null)
        {
            return;
        }

        // UniformToFill fills the square tile and crops logos that are not square instead of
        // letterboxing them.
        target.Background = new Microsoft.UI.Xaml.Media.ImageBrush
        {
            ImageSource = bitmap,
            Stretch = Microsoft.UI.Xaml.Media.Stretch.UniformToFill,
        };
        target.Visibility = Visibility.Visible;
    }
}

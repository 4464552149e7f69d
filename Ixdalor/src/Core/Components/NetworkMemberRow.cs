namespace Ixdalor.Core.Components;

using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Comments.Core;

// One person row for the network member lists: avatar, name, e-mail and an optional
// "No access" badge. Brushes and text styles are looked up in the app resources.
public static class NetworkMemberRow
{
    /// <summary>
    /// The cast throws if the key is missing from the app resources or holds another type, so every
    /// key used below must be defined as a Brush or a Style.
    /// </summary>
    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
    private static Style TextStyle(string key) => (Style)Application.Current.Resources[key];

    public static FrameworkElement Build(NetworkMemberResult member, RoutedEventHandler onClick, bool showAccessBadge, KeyEventHandler? onKeyDown = null, bool highlighted = false, bool focusable = true)
    {
        // The base button is fully transparent (a clean, invisible hit target).
        // Hover / pressed / focus each get their own visually distinct fill —
        // WinUI's per-state resource overrides make this reachable without
        // re-framing the row as a clickable card.
        var transparent = new SolidColorBrush(Colors.Transparent);

        // Columns are avatar (auto), text (star, so long names and e-mails trim with an ellipsis)
        // and badge (auto, often empty).
        var layout = new Grid { ColumnSpacing = 8, Padding = new Microsoft.UI.Xaml.Thickness(8, 6, 8, 6) };
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var avatar = new AvatarView { AvatarSize = 24, VerticalAlignment = VerticalAlignment.Center };
        avatar.SetUser(member.User.DisplayName, member.User.ProfilePictureUrl);
        Grid.SetColumn(avatar, 0);
        layout.Children.Add(avatar);

        var text = new StackPanel { Spacing = 1, VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(new TextBlock
        {
            Text = member.User.DisplayName,
            Style = TextStyle("IxdalorLabelMd"),
            Foreground = Brush("IxdalorTextPrimaryBrush"),
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        text.Children.Add(new TextBlock
        {
            Text = member.Email,
            Style = TextStyle("IxdalorCaptionMd"),
            Foreground = Brush("IxdalorTextMutedBrush"),
            TextTrimming = TextTrimming.CharacterEllipsis,
        });
        Grid.SetColumn(text, 1);
        layout.Children.Add(text);

        // Only render the badge in contexts where the backend has reported a state,
        // so an unknown status (e.g. network list view, or filter unavailable) can't
        // be mistaken for an access gap.
        if (showAccessBadge && member.HasAccessToContext == false)
        {
            var badge = new Border
            {
                Height = 16,
                CornerRadius = new CornerRadius(8),
                Padding = new Thickness(6, 0, 6, 0),
                Background = Brush("IxdalorStatusWarningBackgroundBrush"),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new TextBlock
                {
                    Text = "No access",
                    FontSize = 10,
                    FontWeight = Microsoft.UI.Text.FontWeights.Medium,
                    Foreground = Brush("IxdalorStatusWarningTextBrush"),
                    VerticalAlignment = VerticalAlignment.Center,
                },
            };
            Grid.SetColumn(badge, 2);
            layout.Children.Add(badge);
        }

        // Tag carries the member so a shared click handler can tell which row was pressed.
        var row = new Button
        {
            // Always carries its border, even unselected, so the row layout doesn't
            // shift between the normal and highlighted state.
            Background = highlighted ? Brush("IxdalorBlueGray700Brush") : transparent,
            BorderBrush = highlighted ? Brush("IxdalorBlue300Brush") : transparent,
            BorderThickness = new Microsoft.UI.Xaml.Thickness(1),
            IsTabStop = focusable,
            Padding = new Microsoft.UI.Xaml.Thickness(0),
            CornerRadius = new CornerRadius(6),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            UseSystemFocusVisuals = false,
            Content = layout,
            Tag = member,
        };
        // Resource overrides scope to the button's own style tree, so these
        // hover/pressed colours apply only to network rows and not to any
        // other button. The selected state is baked into the base
        // Background/BorderBrush above, so these only need to dress the
        // transient PointerOver/Pressed states.
        row.Resources["ButtonBackgroundPointerOver"] = Brush("IxdalorBlueGray700Brush");
        row.Resources["ButtonBackgroundPressed"] = Brush("IxdalorBlueGray700Brush");
        row.Resources["ButtonBorderBrushPointerOver"] = transparent;
        row.Resources["ButtonBorderBrushPressed"] = transparent;
        // Focus gives the row the same fill and border as the highlighted state, which stands in
        // for the system focus visuals that are turned off.
        row.GotFocus += (_, _) => { row.Background = Brush("IxdalorBlueGray700Brush"); row.BorderBrush = Brush("IxdalorBlue300Brush"); };
        // Leave a highlighted (mid-mention) row's pill alone when focus drifts off.
        row.LostFocus += (_, _) => { if (highlighted) return; row.Background = transparent; row.BorderBrush = transparent; };
        row.Click += onClick;
        // The key handler is optional; the click handler is always attached.
        if (onKeyDown != null) row.KeyDown += onKeyDown;
        return row;
    }
}

using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Core.Components;

// Hover note for the relay badge shown on network toggles: an optional explanation plus a link to the
// help-center article on getting a direct connection. Hovering the badge pops a Flyout below it.
public static class RelayTag
{
    public const string HelpArticle = "https://support.product.example/en/articles/13441696-my-transfers-are-slow";

    private const string Note = "Learn more how to get a direct connection.";

    // Build the help-link note (a wrapped text block holding a hyperlink to the help article).
    public static TextBlock BuildNote()
    {
        ResourceDictionary resources = Application.Current.Resources;

        TextBlock note = new TextBlock
        {
            Style = (Style)resources["IxdalorLabelMd"],
            Foreground = (Brush)resources["IxdalorTextSecondaryBrush"],
            TextWrapping = TextWrapping.Wrap,
            MaxWidth = 280,
        };

        // A Hyperlink with NavigateUri opens the article when clicked, so no click handler is
        // needed.
        Hyperlink link = new Hyperlink { NavigateUri = new Uri(HelpArticle), Foreground = (Brush)resources["IxdalorBlue300Brush"] };

        link.Inlines.Add(new Run { Text = Note });

        note.Inlines.Add(link);

        return note;
    }

    // Wire a popup onto a badge: each time the pointer enters it, a flyout is shown below the badge with
    // the current explanation (if any) followed by the help-link note.
    public static void AttachNote(FrameworkElement tag, System.Func<string> explanation)
    {
        // A new flyout is built every time the pointer enters, so a changed explanation is picked
        // up on the next hover; the handler is never removed.
        tag.PointerEntered += (_, _) =>
        {
            StackPanel content = new StackPanel { Spacing = 6, MaxWidth = 280 };

            // The explanation is read when the pointer enters, not when the note is attached; a
            // null or empty result leaves only the help note.
            string text = explanation();

            if (text is { Length: > 0 })
            {
                ResourceDictionary resources = Application.Current.Resources;

                content.Children.Add(new TextBlock
                {
                    Style = (Style)resources["IxdalorLabelMd"],
                    Foreground = (Brush)resources["IxdalorTextSecondaryBrush"],
                    TextWrapping = TextWrapping.Wrap,
                    Text = text,
                });
            }

            content.Children.Add(BuildNote());

            Flyout popup = new Flyout { Content = content, Placement = FlyoutPlacementMode.Bottom };

            // The new flyout replaces the one attached on the previous hover before it is shown.
            FlyoutBase.SetAttachedFlyout(tag, popup);
            FlyoutBase.ShowAttachedFlyout(tag);
            return;
        };
    }
}

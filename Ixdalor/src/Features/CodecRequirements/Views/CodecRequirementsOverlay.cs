/*
 * Renders a step list supplied by the caller into a centered, scrollable column and raises
 * NotifyRequested when the user presses the notify button. The constructor builds the outer grid
 * and scroll viewer once, while Update throws away and rebuilds every child of the inner panel, so
 * it can be called again whenever a new list arrives. Optional pieces such as the notified line,
 * the button and the checking indicator appear only when their strings are non-empty. Styles and
 * brushes are fetched by key from the application's resources each time an element is built.
 */
using CodecRequirements.V1;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Ixdalor.Features.CodecRequirements.Views;

/// <summary>
/// The screen shown where the user expected the stream when it would not
/// play because a codec is missing. Which steps exist and how each stands is
/// from the presentation builder, so this renders rows rather than
/// decides them.
/// </summary>
public sealed class CodecRequirementsOverlay : UserControl
{
    /// <summary>
    /// The one panel Update refills; it sits inside a scroll viewer, so a long list scrolls instead
    /// of being cut off.
    /// </summary>
    private readonly StackPanel _content;

    public CodecRequirementsOverlay()
    {
        _content = new StackPanel
        {
            Spacing = 16,
            MaxWidth = 440,
            Padding = new Thickness(24),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };

        Content = new Grid
        {
            Background = Brush("IxdalorNeutral1000Brush"),
            Children =
            {
                new ScrollViewer
                {
                    Content = _content,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                },
            },
        };
    }

    /// <summary>
    /// Raised with no arguments from the notify button's click; subscribers decide what notifying
    /// does.
    /// </summary>
    public event Action? NotifyRequested;

    public void Update(StepList steps)
    {
        // Clearing first means a second Update replaces the rows instead of appending a duplicate
        // set.
        _content.Children.Clear();

        var header = new StackPanel { Spacing = 6 };
        header.Children.Add(Text(steps.Headline, "IxdalorBodyLgBold", "IxdalorBlueGray100Brush"));
        header.Children.Add(Text(steps.Explanation, "IxdalorBodyMd", "IxdalorBlueGray300Brush"));
        _content.Children.Add(header);

        if (steps.NotifiedLine.Length > 0)
            _content.Children.Add(Text(steps.NotifiedLine, "IxdalorLabelSm", "IxdalorBlueGray300Brush"));

        var list = new StackPanel { Spacing = 10 };
        foreach (var step in steps.Rows)
            list.Children.Add(StepRow(step));
        _content.Children.Add(list);

        // The lambda reads NotifyRequested at click time, so handlers added after Update still
        // run.
        if (steps.NotifyLabel.Length > 0)
        {
            var action = new Button
            {
                Content = steps.NotifyLabel,
                Style = (Style)Application.Current.Resources["AccentButtonStyle"],
            };
            action.Click += (_, _) => NotifyRequested?.Invoke();
            _content.Children.Add(action);
        }

        // A small active progress ring sits beside the checking text while it is shown.
        if (steps.CheckingLine.Length > 0)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            panel.Children.Add(new ProgressRing { IsActive = true, Width = 14, Height = 14 });
            panel.Children.Add(Text(steps.CheckingLine, "IxdalorLabelSm", "IxdalorBlueGray400Brush"));
            _content.Children.Add(panel);
        }
    }

    private static UIElement StepRow(StepRow step)
    {
        // Appearance picks icon and brush together; any value other than Done, Current or
        // Impossible, Later included, takes the last arm.
        var (glyph, brush) = step.Appearance switch
        {
            StepAppearance.Done => ("\uE930", "IxdalorBlue300Brush"),
            StepAppearance.Current => ("\uECCB", "IxdalorBlue300Brush"),
            StepAppearance.Impossible => ("\uEB90", "IxdalorRed400Brush"),
            _ => ("\uECCA", "IxdalorBlueGray500Brush"),
        };

        // Column 0 sizes to the icon; column 1 takes all remaining width for the text.
        var grid = new Grid { ColumnSpacing = 10 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        grid.Children.Add(new FontIcon
        {
            Glyph = glyph,
            FontSize = 16,
            Foreground = Brush(brush),
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, 2, 0, 0),
        });

        var body = new StackPanel { Spacing = 4 };
        Grid.SetColumn(body, 1);

        var title = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        // Later steps get a dimmer title than every other appearance.
        title.Children.Add(Text(
            step.Title, "IxdalorBodyMdBold",
            step.Appearance == StepAppearance.Later ? "IxdalorBlueGray500Brush" : "IxdalorBlueGray100Brush"));
        if (step.Tag.Length > 0)
        {
            // The tag sits beside the title; the row's accessible name
            // carries both.
            var tag = Text(step.Tag, "IxdalorLabelXs",
                step.Appearance == StepAppearance.Impossible ? "IxdalorStatusErrorTextBrush" : "IxdalorBlueGray400Brush");
            tag.VerticalAlignment = VerticalAlignment.Center;
            title.Children.Add(tag);
        }

        body.Children.Add(title);
        if (step.Detail.Length > 0)
            body.Children.Add(Text(step.Detail, "IxdalorLabelSm", "IxdalorBlueGray300Brush"));

        grid.Children.Add(body);

        // With title "Install codec" and tag "Required" the name read out is "Install codec,
        // Required"; with an empty tag it is the title alone.
        AutomationProperties.SetName(grid, step.Tag.Length > 0 ? $"{step.Title}, {step.Tag}" : step.Title);
        return grid;
    }

    /// <summary>
    /// Wrapping keeps long text inside the panel's 440 maximum width instead of widening it.
    /// </summary>
    private static TextBlock Text(string text, string style, string brush) => new()
    {
        Text = text,
        Style = (Style)Application.Current.Resources[style],
        Foreground = Brush(brush),
        TextWrapping = TextWrapping.Wrap,
    };

    private static Microsoft.UI.Xaml.Media.Brush Brush(string key) =>
        (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources[key];
}

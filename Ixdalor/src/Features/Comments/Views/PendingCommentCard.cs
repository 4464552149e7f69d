using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Comments.Core;

namespace Ixdalor.Features.Comments.Views;

/// <summary>
/// A comment that is not created yet, shown above the threads: its text, then "Sending…" or the
/// failure with Retry and Dismiss.
/// </summary>
public sealed class PendingCommentCard : UserControl
{
    private static Style LabelSm => (Style)Application.Current.Resources["IxdalorLabelSm"];
    private static Style LabelMd => (Style)Application.Current.Resources["IxdalorLabelMd"];

    private readonly TextBlock _body = new() { Style = LabelMd, TextWrapping = TextWrapping.Wrap };
    private readonly TextBlock _status = new() { Style = LabelSm, TextWrapping = TextWrapping.Wrap };
    private readonly StackPanel _actions = new() { Orientation = Orientation.Horizontal, Spacing = 8 };
    private PendingComment? _comment;

    public PendingCommentCard()
    {
        var retry = new HyperlinkButton { Content = new TextBlock { Text = "Retry", Style = LabelSm }, Padding = new Thickness(0) };
        retry.Click += (_, _) => { if (_comment is { } c) RetryRequested?.Invoke(c.Id); };
        var dismiss = new HyperlinkButton { Content = new TextBlock { Text = "Dismiss", Style = LabelSm }, Padding = new Thickness(0) };
        dismiss.Click += (_, _) => { if (_comment is { } c) DismissRequested?.Invoke(c.Id); };
        _actions.Children.Add(retry);
        _actions.Children.Add(dismiss);

        var stack = new StackPanel { Spacing = 4 };
        stack.Children.Add(_body);
        stack.Children.Add(_status);
        stack.Children.Add(_actions);
        Content = new Border
        {
            Child = stack,
            Padding = new Thickness(12, 10, 12, 10),
            Margin = new Thickness(0, 0, 0, 8),
            CornerRadius = new CornerRadius(8),
            Background = Brush("IxdalorBlueGray900Brush"),
        };
    }

    public event Action<Guid>? RetryRequested;
    public event Action<Guid>? DismissRequested;

    public void Bind(PendingComment comment)
    {
        _comment = comment;
        _body.Text = CommentInlineFlow.PlainText(comment.Blocks);
        var failed = comment.Status as PendingCommentStatus.Failed;
        _status.Text = failed?.Message ?? "Sending…";
        _status.Foreground = Brush(failed is null ? "IxdalorTextSecondaryBrush" : "IxdalorStatusErrorTextBrush");
        _actions.Visibility = failed is null ? Visibility.Collapsed : Visibility.Visible;
        Opacity = failed is null ? 0.7 : 1.0;
    }

    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
}

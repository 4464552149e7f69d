using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using LinkReview.V1;
using Ixdalor.Core.Models;
using Ixdalor.Features.Comments.Core;
using Ixdalor.Features.Comments.Views;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// A review link's own screen: the way back, the folder path and search, the listing the
/// presentation orders, the selected entry's detail with its download, and the comments on it.
/// Everything it shows is read off <see cref="LinkReviewViewModel"/>; every click goes back to it.
/// </summary>
public sealed partial class LinkReviewView : UserControl
{
    private readonly LinkReviewViewModel _review;
    private readonly ReceiveLinkPageViewModel _page;
    private readonly StackPanel _crumbs = new() { Orientation = Orientation.Horizontal, Spacing = 4, VerticalAlignment = VerticalAlignment.Center };
    private readonly StackPanel _rows = new() { Spacing = 2 };
    private readonly VariableSizedWrapGrid _tiles = new() { Orientation = Orientation.Horizontal, ItemWidth = 136, ItemHeight = 104 };
    private readonly Button _listView = new() { Content = new FontIcon { Glyph = "\uE8FD", FontSize = 14 } };
    private readonly Button _gridView = new() { Content = new FontIcon { Glyph = "\uF0E2", FontSize = 14 } };
    private readonly TextBlock _status = new() { Opacity = 0.6, TextWrapping = TextWrapping.Wrap };
    private readonly Button _retry = new() { Content = "Try again" };
    private readonly StackPanel _detail = new() { Spacing = 8, Width = 280, Padding = new Thickness(12, 0, 0, 0) };
    private readonly CommentsPanelView _comments = new() { Width = 320 };
    private readonly ToggleButton _commentsToggle = new() { Content = "Comments" };

    public LinkReviewView(LinkReviewViewModel review, ReceiveLinkPageViewModel page)
    {
        _review = review;
        _page = page;

        var back = new Button { Content = new FontIcon { Glyph = "\uE72B", FontSize = 14 } };
        // Inside a sub-folder back goes up one level; only the link's root leaves the review.
        back.Click += (_, _) =>
        {
            if (_review.Path.Count > 0) _review.GoUp();
            else BackRequested?.Invoke();
        };
        var search = new TextBox { PlaceholderText = "Search", Width = 200 };
        search.TextChanged += (_, _) => _review.SetSearch(search.Text);
        var top = new Grid { ColumnSpacing = 8, Padding = new Thickness(12) };
        top.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        top.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        top.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        top.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        top.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        top.Children.Add(back);
        Grid.SetColumn(_crumbs, 1);
        top.Children.Add(_crumbs);
        Grid.SetColumn(search, 2);
        top.Children.Add(search);
        _listView.Click += (_, _) => _review.Choose(ViewMode.List);
        _gridView.Click += (_, _) => _review.Choose(ViewMode.Grid);
        var views = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4, Children = { _listView, _gridView } };
        Grid.SetColumn(views, 3);
        top.Children.Add(views);
        _commentsToggle.Click += (_, _) => _review.ShowsComments = _commentsToggle.IsChecked == true;
        Grid.SetColumn(_commentsToggle, 4);
        top.Children.Add(_commentsToggle);

        _retry.Click += async (_, _) =>
        {
            if (_review.Folder == LinkReviewViewModel.FolderPhase.Failed) await _review.RetryAsync();
            else await _review.RetryMoreAsync();
        };
        var list = new StackPanel { Spacing = 8, Children = { _rows, _tiles, _status, _retry } };
        var body = new Grid { Padding = new Thickness(12, 0, 12, 12) };
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        body.Children.Add(new ScrollViewer { Content = list });
        Grid.SetColumn(_detail, 1);
        body.Children.Add(_detail);
        body.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(_comments, 2);
        body.Children.Add(_comments);

        var root = new Grid();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(top);
        Grid.SetRow(body, 1);
        root.Children.Add(body);
        Content = root;

        _review.PropertyChanged += OnReviewChanged;
        _review.CommentsSession.PropertyChanged += OnCommentsChanged;
        _page.PropertyChanged += OnReviewChanged;
        Render();
    }

    /// <summary>The screen's own way back out of the review.</summary>
    public event Action? BackRequested;

    /// <summary>Lets go of the view models, so a page that has gone no longer follows them.</summary>
    public void Detach()
    {
        _review.PropertyChanged -= OnReviewChanged;
        _review.CommentsSession.PropertyChanged -= OnCommentsChanged;
        _page.PropertyChanged -= OnReviewChanged;
    }

    private void OnReviewChanged(object? sender, PropertyChangedEventArgs e) => Render();

    private void OnCommentsChanged(object? sender, PropertyChangedEventArgs e) => RenderComments();

    private void Render()
    {
        RenderCrumbs();
        RenderRows();
        RenderDetail();
        RenderComments();
    }

    private void RenderCrumbs()
    {
        _crumbs.Children.Clear();
        var names = new[] { _review.Link.Name }.Concat(_review.Path).ToList();
        for (var depth = 0; depth < names.Count; depth++)
        {
            if (depth > 0) _crumbs.Children.Add(new TextBlock { Text = "/", Opacity = 0.5, VerticalAlignment = VerticalAlignment.Center });
            var target = depth;
            var crumb = new HyperlinkButton { Content = names[depth], IsEnabled = depth < names.Count - 1 };
            crumb.Click += (_, _) => _review.GoTo(target);
            _crumbs.Children.Add(crumb);
        }
    }

    private void RenderRows()
    {
        _rows.Children.Clear();
        _tiles.Children.Clear();
        var presentation = _review.Presentation;
        // The grid view lays the same row buttons out as tiles; the picker shows the view in force.
        var tiles = presentation?.View == ViewMode.Grid;
        var accent = (Style)Application.Current.Resources["AccentButtonStyle"];
        _listView.Style = tiles ? null : accent;
        _gridView.Style = tiles ? accent : null;
        // Without the presenter's answer the listing shows in the order it was read.
        var entries = presentation is { } p
            ? p.Rows.Where(row => row.Index < _review.Entries.Count).Select(row => _review.Entries[(int)row.Index])
            : _review.Entries;
        foreach (var entry in entries)
        {
            var row = new Button
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalContentAlignment = tiles ? HorizontalAlignment.Center : HorizontalAlignment.Left,
                Margin = tiles ? new Thickness(0, 0, 4, 4) : new Thickness(0),
                Content = new StackPanel
                {
                    Orientation = tiles ? Orientation.Vertical : Orientation.Horizontal,
                    Spacing = 10,
                    Children =
                    {
                        new FontIcon { Glyph = Glyph(entry.Kind), FontSize = tiles ? 32 : 14 },
                        new TextBlock { Text = entry.Name, TextTrimming = TextTrimming.CharacterEllipsis },
                    },
                },
            };
            if (entry.Name == _review.SelectedName) row.Style = accent;
            row.Click += (_, _) =>
            {
                if (entry.Kind == LinkEntryKind.Folder) _review.Open(entry);
                else
                {
                    _review.Select(entry);
                    _review.ShowsDetail = true;
                }
            };
            (tiles ? _tiles.Children : _rows.Children).Add(row);
        }

        _status.Text = _review.Folder switch
        {
            LinkReviewViewModel.FolderPhase.Loading => "Loading…",
            LinkReviewViewModel.FolderPhase.Failed => "Couldn't open this folder.",
            _ when _review.MoreFailed => "Couldn't load the rest of this folder.",
            _ when _review.Entries.Count == 0 => "This folder is empty.",
            _ => "",
        };
        _retry.Visibility = _review.Folder == LinkReviewViewModel.FolderPhase.Failed || _review.MoreFailed
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private void RenderDetail()
    {
        _detail.Children.Clear();
        _detail.Visibility = _review.DetailShown && _review.SelectedEntry is not null ? Visibility.Visible : Visibility.Collapsed;
        if (_review.SelectedEntry is not { } entry) return;

        _detail.Children.Add(new TextBlock { Text = entry.Name, TextWrapping = TextWrapping.Wrap, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold });
        _detail.Children.Add(new TextBlock { Text = ReceivedLinkItem.Label(entry.ItemKind) + " · " + LinkDownload.Size(entry.Size), Opacity = 0.6 });
        if (_review.Presentation is { CanDownloadSelection: true })
        {
            var download = new Button { Content = "Download", IsEnabled = _page.Run?.IsActive != true };
            download.Click += (_, _) => _review.DownloadSelection();
            _detail.Children.Add(download);
        }
    }

    /// <summary>
    /// The comments show where the presentation has them on a file; the post field only where
    /// this holder may post.
    /// </summary>
    private void RenderComments()
    {
        _commentsToggle.Visibility = _review.Presentation is { ShowsCommentsToggle: true } ? Visibility.Visible : Visibility.Collapsed;
        _commentsToggle.IsChecked = _review.ShowsComments;
        var shown = _review.Presentation is { Comments: CommentsMode.Post or CommentsMode.ReadOnly } p
            && (!p.ShowsCommentsToggle || _review.ShowsComments);
        _comments.Visibility = shown ? Visibility.Visible : Visibility.Collapsed;
        if (!shown || _review.Presentation is not { } presentation) return;

        var posts = presentation.Comments == CommentsMode.Post && _page.CanPostComments;
        // A holder who may not post neither replies to nor resolves the threads shown.
        _comments.List.SetAffordances(posts, posts);
        if (posts && _comments.Composer.Content is null)
        {
            var composer = new CommentComposerView();
            composer.Bind(_review.ComposerViewModel);
            _comments.Composer.Content = composer;
        }
        else if (!posts)
        {
            _comments.Composer.Content = null;
        }
        _comments.Apply(
            LinkFileAddress.SriOf(_review.Link.Id, presentation.SelectionPath.ToArray()),
            true,
            _review.CommentsSession.State ?? LoadState<EntryCommentsSnapshot>.Loading());
    }

    private static string Glyph(LinkEntryKind kind) => kind switch
    {
        LinkEntryKind.Folder => "\uE8B7",
        LinkEntryKind.Video => "\uE714",
        LinkEntryKind.Audio => "\uE8D6",
        LinkEntryKind.Image => "\uEB9F",
        _ => "\uE8A5",
    };
}

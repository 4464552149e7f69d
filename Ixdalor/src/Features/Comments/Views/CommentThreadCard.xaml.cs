/*
 * Renders one comment thread as a card: the root comment, its replies behind a height-based
 * collapse, a hover action pill, and inline editors for editing a comment or writing a reply. Bind
 * stores the thread and viewer state and calls RebuildCard. RebuildCard builds the comment bodies,
 * collapses the replies, applies the card chrome, refreshes hover and reports the rendered comment
 * ids, in that order. The card never changes comment data itself: it raises events for selection,
 * resolve, delete, save, send and expand, and for save and send it awaits a bool before closing
 * the editor. The editing and replying flags are shared state that drives the chrome, pill
 * visibility and which body shows an editor; every built avatar is collected so the spine can join
 * the first and last.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Ixdalor.Core.Components;
using Ixdalor.Features.Comments.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Ixdalor.Features.Comments.Views;

/// <summary>
/// One thread card: spine (when multiple avatars) + card chrome + a hover action pill.
/// Replies collapse behind a "N more replies" expander.
/// </summary>
public sealed partial class CommentThreadCard : UserControl
{
    /// <summary>
    /// Read only when ShowsActionPill is evaluated or the pill is built; the pill is cached until
    /// the next Bind, so changing either flag does not alter an existing pill.
    /// </summary>
    public bool CanReply { get; set; } = true;
    public bool CanResolve { get; set; } = true;

    // Type ramp sizes (LabelSm/Xs/Md, MonoMd).
    private const double LabelSm = 11;
    private const double LabelXs = 9;
    private const double LabelMd = 13;
    private const double MonoMd = 11;

    private static readonly FontFamily rtbFont = new("Segoe UI");
    /// <summary>
    /// Read once from the system UI settings when the type initializes; it is in milliseconds and
    /// is compared with TotalMilliseconds in the press handler.
    /// </summary>
    private static readonly double DoubleClickTime = new Windows.UI.ViewManagement.UISettings().DoubleClickTime;

    /// <summary>
    /// Pixel budget for the collapsed reply preview; ApplyRepliesCollapse adds leading reply
    /// heights until the next one would exceed it.
    /// </summary>
    private const double RepliesCollapseThreshold = 180;

    private Ixdalor.Features.Comments.Core.CommentThread _thread;
    private Guid? _viewerId;
    /// <summary>
    /// Passed to UnreadBadge.IsUnread for every unread check; it starts as an empty set so checks
    /// made before the first Bind have a set to read.
    /// </summary>
    private IReadOnlySet<Guid> _locallySeen = new HashSet<Guid>();
    /// <summary>
    /// May name a comment in another card; RefreshHoverState only tints when the id belongs to this
    /// thread.
    /// </summary>
    private Guid? _selectedCommentId;
    private bool _isRepliesExpanded;
    private bool _isHovering;
    private bool _isPillHovering;
    /// <summary>
    /// Coalesces several pointer exits into one queued refresh.
    /// </summary>
    private bool _hoverRefreshQueued;

    private bool _isEditing;
    private bool _isReplying;
    private Guid? _editingCommentId;
    private Guid? _hoveredCommentId;
    /// <summary>
    /// Despite the name, this holds the avatar of every comment body built, root first and then
    /// replies in order; only RebuildCard clears it, and DrawSpine uses the first and last entries.
    /// </summary>
    private readonly List<FrameworkElement> _rootAvatars = new();
    /// <summary>
    /// Set by a hyperlink click and cleared on every press, so the release that follows a link
    /// click does not also toggle selection.
    /// </summary>
    private bool _pressOpenedLink;

    // ── Inline editor state ──
    private Ixdalor.Features.Comments.Core.CommentEditDraft _editDraft;
    private Ixdalor.Features.Comments.Core.ComposerDraft _replyDraft;

    public CommentThreadCard()
    {
        InitializeComponent();
        // Entering refreshes at once. Exiting is deferred to the dispatcher so that, when the
        // pointer moves from the card onto the separately hosted pill, the pill's PointerEntered
        // can set _isPillHovering before the state is re-evaluated.
        PointerEntered += (_, _) => { _isHovering = true; RefreshHoverState(); };
        PointerExited += (_, _) => { _isHovering = false; ScheduleHoverRefresh(); };
        // The spine and the reply collapse read measured layout (TransformToVisual, ActualHeight),
        // so they are redone once loaded; ReportRendered only includes replies when IsLoaded is
        // true.
        Loaded += (_, _) =>
        {
            DrawSpine();
            ApplyRepliesCollapse();
            ReportRendered();
        };
        // Avatar positions shift when the text wraps differently, so any resize redraws the spine.
        SizeChanged += (_, _) => DrawSpine();
    }

    // ── Events ──
    public event Action<Guid> ToggleSelectionRequested;
    public event Action<Guid, bool> SetResolvedRequested;
    public event Action<Guid> DeleteRequested;
    public event Func<Guid, IReadOnlyList<CommentBlock>, Task<bool>> SaveEditRequested;
    public event Func<Guid, IReadOnlyList<CommentBlock>, Task<bool>> SendReplyRequested;
    public event Action<CommentThreadCard, Guid> ToggleRepliesExpandedRequested;
    public event Action<IReadOnlyList<Guid>> RenderedReported;
    public event Action<CommentThreadCard> HoverPillChanged;

    /// <summary>
    /// Example: with CanReply and CanResolve both false and a viewer who did not author the root,
    /// this stays false even while hovered, because the pill would have no buttons.
    /// </summary>
    public bool ShowsActionPill =>
        (_isHovering || _isPillHovering)
        && !_isEditing
        && !_isReplying
        && (CanReply || CanResolve || (_viewerId is { } v && _thread?.Root.CreatedById == v));

    /// <summary>
    /// Built lazily by RefreshHoverState the first time ShowsActionPill is true, and reset to null
    /// by Bind; the subscriber to HoverPillChanged reads it from here.
    /// </summary>
    public FrameworkElement ActionPill { get; private set; }

    /// <summary>
    /// Rebuild the whole card. Synchronous state needed for hit-testing is set
    /// inside this call.
    /// </summary>
    public void Bind(
        Ixdalor.Features.Comments.Core.CommentThread thread,
        Guid? viewerId,
        IReadOnlySet<Guid> locallySeen,
        Guid? selectedCommentId,
        bool isRepliesExpanded)
    {
        // Compared before the fields are overwritten. On the first Bind, _thread is null, so the
        // comparison is false and the editors are discarded, which costs nothing at that point.
        var isSameThread = _thread?.Id == thread.Id;
        _thread = thread;
        _viewerId = viewerId;
        _locallySeen = locallySeen;
        _selectedCommentId = selectedCommentId;
        _isRepliesExpanded = isRepliesExpanded;

        // An inline editor targets one comment; once the flattened thread no longer
        // holds it (deleted elsewhere), discard the editor state before rendering.
        if (!isSameThread)
            DiscardInlineEditors();
        else if (_isEditing && !thread.AllComments.Any(c => c.Id == _editingCommentId))
            DiscardInlineEditors();

        // Forces the next hover refresh to build a new pill from the current root, so its resolve
        // label and owner buttons match the new data.
        ActionPill = null;
        RebuildCard();
    }

    /// <summary>Resets inline-editor state and the reply editor host.</summary>
    private void DiscardInlineEditors()
    {
        _isEditing = false;
        _isReplying = false;
        _editingCommentId = null;
        _editDraft = null;
        _replyDraft = null;
        // Chrome is not reapplied here; Bind restores it through RebuildCard right after.
        ReplyEditorBorder.Child = null;
    }

    /// <summary>
    /// Applies the expand state decided by the subscriber to ToggleRepliesExpandedRequested. Only
    /// the replies are rebuilt; then the collapse reruns with the new flag and the newly visible
    /// reply ids are reported.
    /// </summary>
    public void SetRepliesExpanded(bool expanded)
    {
        _isRepliesExpanded = expanded;
        RebuildReplies();
        ApplyRepliesCollapse();
        ReportRendered();
    }

    private void RebuildCard()
    {
        if (_thread == null) return;
        // A resolved root dims the whole card, replies included.
        Opacity = _thread.Root.IsResolved ? 0.6 : 1.0;

        RootBodyHost.Children.Clear();
        _rootAvatars.Clear();
        // The root body is built first, so its avatar is the first entry in _rootAvatars and marks
        // the top of the spine.
        RootBodyHost.Children.Add(BuildCommentBody(_thread.Root, isRoot: true));

        // Order matters: the reply bodies must exist before the collapse measures them, and
        // ReportRendered runs last so it sees the final visibility.
        RebuildReplies();
        ApplyRepliesCollapse();
        ApplyCardChrome();
        RefreshHoverState();
        ReportRendered();
    }

    private void RebuildReplies()
    {
        if (_thread == null) return;
        // Clearing also removes the old expander. Every body is added visible, and
        // ApplyRepliesCollapse then hides the ones beyond the preview.
        RepliesHost.Children.Clear();
        if (_thread.Replies.Count == 0)
        {
            RepliesHost.Visibility = Visibility.Collapsed;
            return;
        }
        RepliesHost.Visibility = Visibility.Visible;
        foreach (var reply in _thread.Replies)
            RepliesHost.Children.Add(BuildCommentBody(reply, isRoot: false));
    }

    private void ApplyCardChrome()
    {
        if (_thread == null) return;

        // Editing takes priority over replying; BeginEdit does not clear _isReplying, so if both
        // are set the editing background and stroke win.
        CardBorder.Background = _isEditing
            ? Brush("IxdalorBlueGray900Brush")
            : _isReplying ? Brush("IxdalorBlueGray500Brush") : Brush("IxdalorBlueGray700Brush");
        // Squares the bottom corners while the reply editor is open, so the card meets the editor
        // border beneath it.
        CardBorder.CornerRadius = _isReplying ? new CornerRadius(12, 12, 0, 0) : new CornerRadius(12);
        ReplyEditorBorder.Visibility = _isReplying ? Visibility.Visible : Visibility.Collapsed;

        var hasActiveStroke = _isEditing || _isReplying;
        ActiveStroke.BorderBrush = _isEditing
            ? Brush("IxdalorBlue700Brush")
            : Brush("IxdalorBlueGray400Brush");
        // The stroke element always exists and is shown or hidden by opacity: blue while editing,
        // gray while replying.
        ActiveStroke.Opacity = hasActiveStroke ? 1.0 : 0.0;
        ActiveStroke.CornerRadius = CardBorder.CornerRadius;
        TintOverlay.CornerRadius = CardBorder.CornerRadius;
    }

    /// <summary>
    /// If TryEnqueue fails, the flag is reset and the refresh runs inline, so the hover state is
    /// not left stale and later exits can still schedule.
    /// </summary>
    private void ScheduleHoverRefresh()
    {
        if (_hoverRefreshQueued) return;
        _hoverRefreshQueued = true;
        if (!DispatcherQueue.TryEnqueue(() =>
        {
            _hoverRefreshQueued = false;
            RefreshHoverState();
        }))
        {
            _hoverRefreshQueued = false;
            RefreshHoverState();
        }
    }

    public void SetSelectedCommentId(Guid? selectedCommentId)
    {
        // An unchanged id returns early, so no HoverPillChanged is raised.
        if (_selectedCommentId == selectedCommentId) return;
        _selectedCommentId = selectedCommentId;
        RefreshHoverState();
    }

    private void RefreshHoverState()
    {
        if (_thread == null) return;

        // A selection of any comment in this thread, root or reply, tints the card. The selection
        // tint outranks hover, and the hover tint is suppressed while an editor is open.
        var hasSelection = _selectedCommentId is { } sel
            && _thread.AllComments.Any(c => c.Id == sel);
        var showsHighlight = _isHovering || _isPillHovering;

        TintOverlay.Background = hasSelection
            ? Brush("CommentCardSelectedOverlayBrush")
            : showsHighlight && !_isEditing && !_isReplying
            ? Brush("CommentCardHoverOverlayBrush")
            : new SolidColorBrush(Colors.Transparent);

        // Once built, the pill is kept even after ShowsActionPill turns false; showing or hiding
        // it is left to the HoverPillChanged subscriber, which is raised on every refresh whether
        // or not anything changed.
        if (ShowsActionPill && ActionPill == null)
            ActionPill = BuildActionPill();

        HoverPillChanged?.Invoke(this);
    }

    // ── Comment body (root + reply share layout) ──

    private FrameworkElement BuildCommentBody(Ixdalor.Features.Comments.Core.Comment comment, bool isRoot)
    {
        // A transparent brush rather than no background lets the whole body area receive pointer
        // presses for click selection.
        var outer = new StackPanel
        {
            Orientation = Orientation.Vertical,
            Spacing = 4,
            Background = new SolidColorBrush(Colors.Transparent),
        };

        // Avatar | name | time | (resolved) | filler | trailing cluster
        var headerRow = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = GridLength.Auto },
            },
            ColumnSpacing = 8,
        };

        // Every body's avatar, reply or root, is appended to _rootAvatars for the spine.
        var avatar = new AvatarView { AvatarSize = 24, VerticalAlignment = VerticalAlignment.Top };
        avatar.SetUser(comment.Author.DisplayName, comment.Author.ProfilePictureUrl);
        Grid.SetColumn(avatar, 0);
        headerRow.Children.Add(avatar);
        _rootAvatars.Add(avatar);

        var nameText = new TextBlock
        {
            Text = comment.Author.DisplayName,
            FontSize = LabelSm,
            FontWeight = Microsoft.UI.Text.FontWeights.Bold,
            Foreground = Brush("IxdalorTextPrimaryBrush"),
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        Grid.SetColumn(nameText, 1);
        headerRow.Children.Add(nameText);

        var timeText = new TextBlock
        {
            Text = RelativeTime(comment.CreatedAt),
            FontSize = LabelXs,
            Foreground = Brush("IxdalorTextMutedBrush"),
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(timeText, 2);
        headerRow.Children.Add(timeText);

        // Only the root shows the resolved badge; resolution is per thread.
        if (isRoot && comment.IsResolved)
        {
            var badge = BuildResolvedBadge();
            Grid.SetColumn(badge, 3);
            headerRow.Children.Add(badge);
        }

        // Right-aligned cluster: reply actions on hover, otherwise private / unread markers.
        var trailing = BuildTrailingCluster(comment, isRoot);
        // The same panel instance is refilled in place by the reply hover handlers below.
        Grid.SetColumn(trailing, 5);
        headerRow.Children.Add(trailing);
        outer.Children.Add(headerRow);

        var bodyStack = new StackPanel
        {
            Orientation = Orientation.Vertical,
            Spacing = 6,
            Margin = new Thickness(32, 0, 0, 0),  // 24 avatar + 8 spacing
        };

        // Currency line sits above the body
        if (isRoot && _thread.Currency != CommentCurrencyStatus.Current)
            bodyStack.Children.Add(BuildCurrencyLine(_thread.Currency));

        // Only the comment being edited swaps its text for the editor; its chips are hidden until
        // editing ends.
        if (_isEditing && _editingCommentId == comment.Id)
            bodyStack.Children.Add(BuildInlineEditor(comment));
        else
        {
            bodyStack.Children.Add(BuildRichText(comment));
            var chipRows = BuildChipRows(comment.RichText);
            if (chipRows != null) bodyStack.Children.Add(chipRows);
        }

        outer.Children.Add(bodyStack);

        // Whole-card click selection (non-editing, outside interactive controls). The
        // press/release delta test keeps drags and text selection from firing it; a
        // press within the system double-click time near the previous one counts as
        // a double press. Canceled/Exited clear the arm so a lost release can't fire
        // a stale click.
        Point? press = null;
        // These locals are captured by this body's handlers only, so each comment body keeps its
        // own press and double-press state.
        int pressClickCount = 0;
        DateTime lastPressAt = DateTime.MinValue;
        Point lastPress = default;
        // Registered with handledEventsToo so that presses which child controls, such as the
        // selectable RichTextBlock, mark as handled still arm or disarm the click.
        outer.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, e) =>
        {
            var p = e.GetCurrentPoint(outer);
            if (!p.Properties.IsLeftButtonPressed || IsInsideButton(e.OriginalSource, outer))
            {
                press = null;
                return;
            }
            var now = DateTime.UtcNow;
            // Example: with a 500 ms system double-click time, a second press 200 ms after the
            // first and accepted by Selects at count 1 against the previous press point sets the
            // click count to 2.
            bool secondPress = (now - lastPressAt).TotalMilliseconds <= DoubleClickTime
                && Ixdalor.Features.Comments.Core.CommentCardClick.Selects(
                    lastPress.X, lastPress.Y, p.Position.X, p.Position.Y, 1);
            pressClickCount = secondPress ? 2 : 1;
            lastPressAt = now;
            lastPress = p.Position;
            press = p.Position;
            // Reset on every press so an earlier link click cannot suppress a later plain click.
            _pressOpenedLink = false;
        }), handledEventsToo: true);
        outer.AddHandler(UIElement.PointerReleasedEvent, new PointerEventHandler((_, e) =>
        {
            if (press is not { } start) return;
            press = null;
            var end = e.GetCurrentPoint(outer).Position;
            // The selection toggle fires only if the press was armed, no editor is open, no link
            // opened during this press, and Selects accepts the press-to-release distance for the
            // recorded click count.
            if (_isEditing || _pressOpenedLink
                || !Ixdalor.Features.Comments.Core.CommentCardClick.Selects(
                    start.X, start.Y, end.X, end.Y, pressClickCount))
                return;
            ToggleSelectionRequested?.Invoke(comment.Id);
        }), handledEventsToo: true);
        PointerEventHandler clearPress = (_, _) => press = null;
        outer.AddHandler(UIElement.PointerCanceledEvent, clearPress, handledEventsToo: true);
        outer.AddHandler(UIElement.PointerExitedEvent, clearPress, handledEventsToo: true);

        if (!isRoot)
        {
            // Reply bodies track hover so FillTrailingCluster can swap their markers for edit and
            // delete buttons; the root's actions are on the pill instead.
            outer.PointerEntered += (_, _) =>
            {
                _hoveredCommentId = comment.Id;
                FillTrailingCluster(trailing, comment, isRoot);
            };
            outer.PointerExited += (_, _) =>
            {
                // Cleared only if it still names this reply, so entering the next reply before
                // this exit arrives is not undone.
                if (_hoveredCommentId == comment.Id) _hoveredCommentId = null;
                FillTrailingCluster(trailing, comment, isRoot);
            };
        }

        return outer;
    }

    private FrameworkElement BuildResolvedBadge()
    {
        var stack = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            VerticalAlignment = VerticalAlignment.Center,
        };
        stack.Children.Add(new FontIcon
        {
            Glyph = "\uE73E",
            FontSize = LabelSm,
            Foreground = Brush("IxdalorGreen500Brush"),
        });
        stack.Children.Add(new TextBlock
        {
            Text = "Resolved",
            FontSize = LabelSm,
            FontWeight = Microsoft.UI.Text.FontWeights.Bold,
            Foreground = Brush("IxdalorTextSecondaryBrush"),
        });
        return stack;
    }

    /// <summary>
    /// The right-aligned header controls: a neutral reply-action cluster on hovered
    /// replies, otherwise the private marker and unread badge.
    /// </summary>
    private StackPanel BuildTrailingCluster(Ixdalor.Features.Comments.Core.Comment comment, bool isRoot)
    {
        var panel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 5,
            VerticalAlignment = VerticalAlignment.Center,
        };
        FillTrailingCluster(panel, comment, isRoot);
        return panel;
    }

    private void FillTrailingCluster(
        StackPanel panel, Ixdalor.Features.Comments.Core.Comment comment, bool isRoot)
    {
        panel.Children.Clear();
        // Requires a known viewer who authored this reply; a root comment is never an owned reply
        // here.
        bool ownedReply = !isRoot && _viewerId is { } v && v == comment.CreatedById;
        // The hover buttons replace the privacy and unread markers entirely, and are withheld
        // while any comment is being edited.
        if (ownedReply && !_isEditing && _hoveredCommentId == comment.Id)
        {
            panel.Children.Add(ReplyActionButton("\uE70F", "Edit reply", () => BeginEdit(comment)));
            panel.Children.Add(ReplyActionButton("\uE74D", "Delete reply", () => ConfirmDelete(comment.Id, isRoot: false)));
            return;
        }
        if (comment.IsPrivate)
            panel.Children.Add(BuildPrivacyCluster(comment));
        // The unread dot follows the privacy cluster when both apply.
        if (Ixdalor.Features.Comments.Core.UnreadBadge.IsUnread(comment, _viewerId, _locallySeen))
        {
            panel.Children.Add(new Ellipse
            {
                Width = 6, Height = 6,
                Fill = Brush("IxdalorBlue500Brush"),
                VerticalAlignment = VerticalAlignment.Center,
            });
        }
    }

    private Button ReplyActionButton(string glyph, string tooltip, Action action)
    {
        var button = new Button
        {
            Content = new FontIcon
            {
                Glyph = glyph,
                FontSize = LabelSm,
                Foreground = Brush("IxdalorTextSecondaryBrush"),
            },
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(2),
            VerticalAlignment = VerticalAlignment.Center,
        };
        ToolTipService.SetToolTip(button, tooltip);
        button.Click += (_, _) => action();
        return button;
    }

    /// <summary>Overlapping member avatars + "+N people" for a private comment.</summary>
    private FrameworkElement BuildPrivacyCluster(Ixdalor.Features.Comments.Core.Comment comment)
    {
        // Members beyond the two shown faces. Example: 5 members gives 3 and "+3 people", 3
        // members gives "+1 person", and 2 or fewer gives zero or less, so no count text appears.
        var extra = comment.ChannelMembers.Count - 2;
        var stack = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            VerticalAlignment = VerticalAlignment.Center,
        };

        stack.Children.Add(new FontIcon
        {
            Glyph = "\uE72E",
            FontSize = LabelXs,
            Foreground = Brush("IxdalorBlue300Brush"),
            VerticalAlignment = VerticalAlignment.Center,
        });

        var faces = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center,
        };
        foreach (var member in comment.ChannelMembers.Take(2))
        {
            var face = new AvatarView
            {
                AvatarSize = LabelMd,
                Margin = new Thickness(0, 0, -5, 0),  // tight overlap
            };
            face.SetUser(member.DisplayName, member.ProfilePictureUrl);
            faces.Children.Add(face);
        }
        stack.Children.Add(faces);

        if (extra > 0)
        {
            stack.Children.Add(new TextBlock
            {
                Text = $"+{extra} " + (extra == 1 ? "person" : "people"),
                FontSize = LabelXs,
                Foreground = Brush("IxdalorTextSecondaryBrush"),
                VerticalAlignment = VerticalAlignment.Center,
            });
        }

        // The tooltip lists every member, including the two shown as faces.
        ToolTipService.SetToolTip(stack,
            "Private comment — visible to " + string.Join(", ", comment.ChannelMembers.Select(m => m.DisplayName)));
        return stack;
    }

    // ── Currency line ──

    private FrameworkElement BuildCurrencyLine(Ixdalor.Features.Comments.Core.CommentCurrencyStatus currency)
    {
        // Only Outdated gets the yellow "older version" text; any other status that is not Current
        // falls back to the muted "may be outdated" line.
        var isOutdated = currency == Ixdalor.Features.Comments.Core.CommentCurrencyStatus.Outdated;
        var brush = isOutdated ? Brush("IxdalorYellow400Brush") : Brush("IxdalorTextMutedBrush");

        var stack = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
        };
        stack.Children.Add(new FontIcon
        {
            Glyph = "\uE81C",
            FontSize = LabelXs,
            Foreground = brush,
        });
        stack.Children.Add(new TextBlock
        {
            Text = isOutdated ? "For an older version of this file" : "Comment may be outdated",
            FontSize = LabelXs,
            Foreground = brush,
        });
        return stack;
    }

    // ── Rich text rendering ──

    private RichTextBlock BuildRichText(Ixdalor.Features.Comments.Core.Comment comment)
    {
        // Text and mentions flow in the first paragraph; each list follows as paragraphs of its own.
        var rtb = new RichTextBlock { TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true, FontFamily = rtbFont };
        // Because every top-level text and mention block goes into this first paragraph, inline
        // text that follows a list in the data still renders above every list.
        var para = new Microsoft.UI.Xaml.Documents.Paragraph();
        AppendInlineFlow(para, comment.RichText);
        rtb.Blocks.Add(para);
        AppendListParagraphs(rtb, comment.RichText);
        return rtb;
    }

    private void AppendInlineFlow(Microsoft.UI.Xaml.Documents.Paragraph para, IReadOnlyList<CommentBlock> blocks)
    {
        // prev is the last emitted text or mention. Skipped blocks such as lists or attachments do
        // not reset it, so NeedsSpace compares the inline neighbours on either side of a skipped
        // block.
        CommentBlock prev = null;
        foreach (var block in blocks)
        {
            if (block is not CommentBlock.Text && block is not CommentBlock.Mention)
                continue;
            if (prev != null && CommentInlineFlow.NeedsSpace(prev, block))
                para.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run { Text = " " });
            foreach (var inline in InlinesFor(block))
                para.Inlines.Add(inline);
            prev = block;
        }
    }

    private void AppendListParagraphs(RichTextBlock rtb, IReadOnlyList<CommentBlock> blocks)
    {
        // Counts ordered lists across the whole comment, and unordered lists do not advance it.
        // Example: ordered, bullet, ordered renders "1.", "•", "2.". Each list is one paragraph
        // with one marker, and its items flow inline after that marker.
        int index = 1;
        foreach (var block in blocks)
        {
            if (block is not CommentBlock.ListBlock list) continue;
            var para = new Microsoft.UI.Xaml.Documents.Paragraph();
            var marker = new Microsoft.UI.Xaml.Documents.Run
            {
                Text = list.Ordered ? $"{index}.  " : "•  ",
                Foreground = Brush("IxdalorTextMutedBrush"),
            };
            para.Inlines.Add(marker);
            AppendInlineFlow(para, list.Items);
            rtb.Blocks.Add(para);
            if (list.Ordered) index++;
        }
    }

    /// <summary>
    /// Mentions become one bold run. Plain text is split into link and non-link segments. Text that
    /// already has an href, or code-styled text, becomes a single inline without bare-URL
    /// detection.
    /// </summary>
    private IEnumerable<Microsoft.UI.Xaml.Documents.Inline> InlinesFor(CommentBlock block)
    {
        switch (block)
        {
            case CommentBlock.Mention mention:
                yield return new Microsoft.UI.Xaml.Documents.Run
                {
                    Text = CommentInlineFlow.MentionToken(mention.Author),
                    FontSize = LabelSm,
                    FontWeight = Microsoft.UI.Text.FontWeights.Bold,
                    Foreground = Brush("IxdalorBlue300Brush"),
                };
                yield break;
            case CommentBlock.Text text:
                if (text.Href == null && !text.Style.Code)
                {
                    // Plain text gets bare-URL linkification, runs of text only.
                    foreach (var segment in CommentLinkRules.LinkSegments(text.Content))
                        yield return StyledInline(segment.Text, segment.Url?.ToString(), text.Style);
                    yield break;
                }
                yield return StyledInline(text.Content, text.Href, text.Style);
                yield break;
            default:
                yield break;
        }
    }

    private Microsoft.UI.Xaml.Documents.Inline StyledInline(string content, string href, CommentTextStyle style)
    {
        // The href becomes a Hyperlink only when CommentLinkRules.SafeUrl returns a Uri; otherwise
        // the content renders as a normal run and the href is dropped.
        if (href != null && CommentLinkRules.SafeUrl(href) is { } url)
        {
            var link = new Microsoft.UI.Xaml.Documents.Hyperlink
            {
                NavigateUri = url,
                UnderlineStyle = Microsoft.UI.Xaml.Documents.UnderlineStyle.Single,
            };
            // The release handler on the body checks this flag to skip the selection toggle for
            // the same press.
            link.Click += (_, _) => _pressOpenedLink = true;
            // The hyperlink run keeps only the code font and size; the bold, italic, strikethrough
            // and underline style flags are not applied to links.
            link.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run
            {
                Text = content,
                FontSize = style.Code ? MonoMd : LabelSm,
                Foreground = Brush("IxdalorBlue300Brush"),
                FontFamily = style.Code ? new FontFamily("Consolas") : rtbFont,
            });
            return link;
        }
        var run = new Microsoft.UI.Xaml.Documents.Run
        {
            Text = content,
            FontSize = style.Code ? MonoMd : LabelSm,
            FontWeight = style.Bold ? Microsoft.UI.Text.FontWeights.Bold : Microsoft.UI.Text.FontWeights.Medium,
            FontStyle = style.Italic ? Windows.UI.Text.FontStyle.Italic : Windows.UI.Text.FontStyle.Normal,
            Foreground = Brush("IxdalorTextSecondaryBrush"),
            FontFamily = style.Code ? new FontFamily("Consolas") : rtbFont,
        };
        // The decorations are OR-ed together, so strikethrough and underline can both apply.
        if (style.Strikethrough)
            run.TextDecorations |= Windows.UI.Text.TextDecorations.Strikethrough;
        if (style.Underline)
            run.TextDecorations |= Windows.UI.Text.TextDecorations.Underline;
        return run;
    }

    // ── Chips: timecode, annotation, attachments, SRI ──

    private Border BuildTimecodeChip(string label, bool emphasized = false)
    {
        // The emphasized variant, which adds a border and light text, is the one overlaid on the
        // inline editor.
        return new Border
        {
            Background = Brush("IxdalorBlue900Brush"),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(5, 1, 5, 1),
            BorderThickness = new Thickness(emphasized ? 1 : 0),
            BorderBrush = emphasized ? Brush("IxdalorBlue700Brush") : null,
            VerticalAlignment = VerticalAlignment.Center,
            Child = new TextBlock
            {
                Text = label,
                FontFamily = new FontFamily("Consolas"),
                FontSize = LabelSm,
                Foreground = emphasized ? Brush("IxdalorNeutral0Brush") : Brush("IxdalorBlue300Brush"),
            },
        };
    }

    private Border BuildAnnotationBadge()
    {
        var stack = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
        };
        stack.Children.Add(new FontIcon
        {
            Glyph = "\uEE56",
            FontSize = LabelMd,
            Foreground = Brush("CommentBoldMagentaBrush"),
        });
        stack.Children.Add(new TextBlock
        {
            Text = "Annotation",
            FontSize = LabelMd,
            Foreground = Brush("CommentBoldMagentaBrush"),
        });
        return new Border
        {
            Background = Brush("CommentMagentaChipBackgroundBrush"),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(4, 0, 4, 0),
            Height = 16,
            VerticalAlignment = VerticalAlignment.Center,
            Child = stack,
            IsTabStop = true,
            UseSystemFocusVisuals = true,
        };
    }

    /// <summary>Attachment + SRI chips, one row each, stacked under the body.</summary>
    private FrameworkElement BuildChipRows(IReadOnlyList<CommentBlock> blocks)
    {
        // Chips are collected in block order with one row per attachment or SRI reference; other
        // block types are ignored, and null tells the caller to add nothing.
        var chips = new List<(string glyph, string label)>();
        foreach (var block in blocks)
        {
            switch (block)
            {
                case CommentBlock.Attachment attachment:
                    chips.Add(("\uE723", attachment.Value.Filename));
                    break;
                case CommentBlock.SriReference sri:
                    // The SRI label joins the display name with the file size formatted by
                    // TransferFormat.Bytes.
                    chips.Add(("\uE71B", $"{sri.DisplayName} · {Ixdalor.Features.Transfers.TransferFormat.Bytes(sri.FileSize)}"));
                    break;
            }
        }
        if (chips.Count == 0) return null;

        var panel = new StackPanel { Orientation = Orientation.Vertical, Spacing = 3 };
        foreach (var (glyph, label) in chips)
        {
            var inner = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 4,
            };
            inner.Children.Add(new FontIcon
            {
                Glyph = glyph,
                FontSize = LabelXs,
                Foreground = Brush("IxdalorTextSecondaryBrush"),
                VerticalAlignment = VerticalAlignment.Center,
            });
            inner.Children.Add(new TextBlock
            {
                Text = label,
                FontSize = LabelXs,
                Foreground = Brush("IxdalorTextSecondaryBrush"),
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
            panel.Children.Add(new Border
            {
                Background = Brush("IxdalorBlueGray800Brush"),
                CornerRadius = new CornerRadius(5),
                Padding = new Thickness(6, 3, 6, 3),
                HorizontalAlignment = HorizontalAlignment.Left,
                Child = inner,
            });
        }
        return panel;
    }

    // ── Replies expander ──

    private void ApplyRepliesCollapse()
    {
        // With no replies the host is already collapsed. An existing expander is removed first so
        // repeated calls do not stack expanders.
        if (_thread == null || _thread.Replies.Count == 0) return;
        // Remove old expander if present
        var existingExpander = RepliesHost.Children.OfType<FrameworkElement>()
            .FirstOrDefault(c => c.Tag as string == "expander");
        if (existingExpander != null)
            RepliesHost.Children.Remove(existingExpander);

        // After the expander is removed, only reply bodies remain, in the same order as
        // _thread.Replies.
        var bodies = RepliesHost.Children.OfType<FrameworkElement>().ToList();
        if (_isRepliesExpanded)
        {
            foreach (var body in bodies)
                body.Visibility = Visibility.Visible;
            // The expanded state still gets an expander, labelled "Hide replies", with a hidden
            // count of zero.
            RepliesHost.Children.Add(BuildRepliesExpander(hiddenCount: 0));
            return;
        }

        // Collapse to the default preview: leading replies that fit the height threshold.
        double consumed = 0;
        int shown = 0;
        // Greedy fill with 10 px gaps. Example at the 180 threshold with heights 80, 60 and 50: 80
        // is shown; 80+10+60=150 is shown; 150+10+50=210 exceeds 180, so two replies show and the
        // expander reads "1 more reply". The first reply always shows, even when it is taller than
        // 180 on its own.
        for (var i = 0; i < bodies.Count; i++)
        {
            const double spacing = 10.0;  // spacing between reply bodies
            var h = ReplyBodyHeight(bodies[i]);
            var next = consumed + (shown == 0 ? 0 : spacing) + h;
            if (shown > 0 && next > RepliesCollapseThreshold) break;
            consumed = next;
            shown++;
        }
        if (shown == 0) shown = 1;

        // Hiding a trailing run, rather than arbitrary bodies, is what ReportRendered and the
        // expander's unread check depend on.
        for (var i = 0; i < bodies.Count; i++)
            bodies[i].Visibility = i < shown ? Visibility.Visible : Visibility.Collapsed;

        // The hidden count comes from the thread's reply count minus the replies shown.
        if (shown < _thread.Replies.Count)
            RepliesHost.Children.Add(BuildRepliesExpander(hiddenCount: _thread.Replies.Count - shown));
    }

    private double ReplyBodyHeight(FrameworkElement body)
    {
        // Before load, and for collapsed bodies, ActualHeight is 0, so the body is measured
        // instead. When the host has no width yet, the measure uses an unbounded width and the
        // text does not wrap.
        if (body != null && body.Visibility == Visibility.Visible && body.ActualHeight > 0)
            return body.ActualHeight;
        // Hidden bodies have no measured size — measure against the host width.
        var width = RepliesHost.ActualWidth;
        body.Measure(new Size(width > 0 ? width : double.PositiveInfinity, double.PositiveInfinity));
        return body.DesiredSize.Height;
    }

    private FrameworkElement BuildRepliesExpander(int hiddenCount)
    {
        var stack = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            Margin = new Thickness(32, 0, 0, 0),
        };
        // The chevron and label follow _isRepliesExpanded; hiddenCount only feeds the collapsed
        // label and the unread check.
        stack.Children.Add(new FontIcon
        {
            Glyph = _isRepliesExpanded ? "\uE70E" : "\uE70D",
            FontSize = LabelXs,
            Foreground = Brush("IxdalorTextSecondaryBrush"),
            VerticalAlignment = VerticalAlignment.Center,
        });
        stack.Children.Add(new TextBlock
        {
            Text = _isRepliesExpanded
                ? "Hide replies"
                : $"{hiddenCount} more {(hiddenCount == 1 ? "reply" : "replies")}",
            FontSize = LabelSm,
            FontWeight = Microsoft.UI.Text.FontWeights.Bold,
            Foreground = Brush("IxdalorTextSecondaryBrush"),
            VerticalAlignment = VerticalAlignment.Center,
        });
        // Unread dot when any hidden reply is unread.
        if (!_isRepliesExpanded && _thread != null
            && _thread.Replies.Skip(_thread.Replies.Count - hiddenCount)
                .Any(r => UnreadBadge.IsUnread(r, _viewerId, _locallySeen)))
        {
            // The hidden replies are the trailing hiddenCount ones, so Skip selects them. Example:
            // 5 replies with 2 shown gives hiddenCount 3, and Skip(2) checks replies 3 to 5.
            stack.Children.Add(new Ellipse
            {
                Width = 6, Height = 6,
                Fill = Brush("IxdalorBlue500Brush"),
                VerticalAlignment = VerticalAlignment.Center,
            });
        }

        var button = new Button
        {
            Content = stack,
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Left,
            Tag = "expander",
        };
        // The click does not flip the state here; it changes only when SetRepliesExpanded is
        // called with the new value.
        button.Click += (_, _) => ToggleRepliesExpandedRequested?.Invoke(this, _thread.Id);
        return button;
    }

    // ── Avatar spine ──

    private void DrawSpine()
    {
        // Draws a 1 px vertical line on the SpineLayer canvas, from the bottom of the first avatar
        // to the vertical centre of the last, at the first avatar's horizontal centre. Example: a
        // first 24 px avatar at (0,0) and the last at y=100 give startY 24, endY 112 and x 11.5.
        SpineLayer.Children.Clear();
        if (_rootAvatars.Count < 2) return;

        // Exceptions raised while transforming an avatar (for example, one not yet in the visual
        // tree) are swallowed and leave the layer empty.
        try
        {
            var first = _rootAvatars.First();
            var last = _rootAvatars.Last();

            var firstTransform = first.TransformToVisual(SpineLayer);
            var lastTransform = last.TransformToVisual(SpineLayer);

            var firstPos = firstTransform.TransformPoint(new Point(0, 0));
            var lastPos = lastTransform.TransformPoint(new Point(0, 0));

            var startY = firstPos.Y + first.ActualHeight;
            var endY = lastPos.Y + last.ActualHeight / 2;
            var x = firstPos.X + first.ActualWidth / 2 - 0.5;

            // No line is drawn unless the last avatar's centre is below the first avatar's bottom.
            if (endY > startY)
            {
                var line = new Rectangle
                {
                    Width = 1,
                    Height = endY - startY,
                    Fill = Brush("IxdalorBlueGray400Brush"),
                };
                Canvas.SetLeft(line, x);
                Canvas.SetTop(line, startY);
                SpineLayer.Children.Add(line);
            }
        }
        catch
        {
        }
    }

    // ── Action pill ──

    private FrameworkElement BuildActionPill()
    {
        // Every pill action targets the root, which is captured when the pill is built. The button
        // order is reply, edit, resolve or unresolve, then delete; edit and delete appear only for
        // the root's author.
        var root = _thread.Root;
        var isOwner = _viewerId is { } v && v == root.CreatedById;

        var buttons = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
        };

        if (CanReply)
        {
            buttons.Children.Add(PillButton("\uE90A", "Reply", BeginReply));
        }

        if (isOwner)
        {
            buttons.Children.Add(PillButton("\uE70F", "Edit comment", () => BeginEdit(root)));
        }

        if (CanResolve)
        {
            buttons.Children.Add(PillButton(root.IsResolved ? "\uE7A7" : "\uE73E",
                root.IsResolved ? "Unresolve" : "Resolve",
                () => SetResolvedRequested?.Invoke(root.Id, !root.IsResolved)));
        }

        if (isOwner)
        {
            buttons.Children.Add(PillButton("\uE74D", "Delete comment (and its replies)",
                () => ConfirmDelete(root.Id, isRoot: true)));
        }

        var pill = new Border
        {
            Background = Brush("CommentGlassPillBackgroundBrush"),
            BorderBrush = Brush("CommentGlassPillBorderBrush"),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(13),
            Padding = new Thickness(8, 4, 8, 4),
            Child = buttons,
        };

        // The pill tracks its own hover so moving from the card onto it keeps the highlight and
        // the pill alive; the exit is deferred just like the card's.
        pill.PointerEntered += (_, _) => { _isPillHovering = true; RefreshHoverState(); };
        pill.PointerExited += (_, _) => { _isPillHovering = false; ScheduleHoverRefresh(); };
        return pill;
    }

    private Button PillButton(string glyph, string tooltip, Action action)
    {
        var button = new Button
        {
            Content = new FontIcon
            {
                Glyph = glyph,
                FontSize = LabelMd,
                Foreground = Brush("IxdalorBlueGray100Brush"),
            },
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Width = 24,
            Height = 24,
            Padding = new Thickness(0),
        };
        ToolTipService.SetToolTip(button, tooltip);
        // Clears the pill hover before acting, so actions that refresh the hover state, such as
        // BeginReply, see it already off.
        button.Click += (_, _) => { _isPillHovering = false; action(); };
        return button;
    }

    // ── Delete ──

    private async void ConfirmDelete(Guid commentId, bool isRoot)
    {
        // ContentDialog needs the card's XamlRoot to show. Close is the default button, so
        // pressing Enter cancels.
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = isRoot ? "Delete comment?" : "Delete reply?",
            Content = isRoot
                ? "This will permanently delete this comment and all of its replies."
                : "This will permanently delete this reply.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
        };
        var result = await dialog.ShowAsync();
        // Only the Primary result raises DeleteRequested; the card removes nothing itself and
        // waits for a later Bind.
        if (result == ContentDialogResult.Primary)
            DeleteRequested?.Invoke(commentId);
    }

    // ── Inline editing ──

    private void BeginEdit(Ixdalor.Features.Comments.Core.Comment comment)
    {
        // The draft starts from the comment's rich text. The full rebuild swaps in the editor and
        // the editing chrome; an open reply editor is left as it is.
        _isEditing = true;
        _editingCommentId = comment.Id;
        _editDraft = new Ixdalor.Features.Comments.Core.CommentEditDraft(comment.RichText);
        RebuildCard();
    }

    private void CancelEdit()
    {
        _isEditing = false;
        _editingCommentId = null;
        _editDraft = null;
        RebuildCard();
    }

    private async void SaveEdit(Guid commentId)
    {
        // When there is no subscriber, ok is false and the editor stays open; a false result from
        // the handler likewise keeps the draft for another try.
        if (!_editDraft.CanSave) return;
        var blocks = _editDraft.Blocks();
        var ok = SaveEditRequested is { } saveEdit && await saveEdit(commentId, blocks);
        if (ok) CancelEdit();
    }

    /// <summary>
    /// Editor capped near the viewport; Enter commits and Escape cancels. An optional
    /// timecode chip sits over the editor's leading edge.
    /// </summary>
    private FrameworkElement BuildRichEditor(
        Ixdalor.Features.Comments.Core.AttributedText initialValue,
        string chipLabel,
        string placeholder,
        Action<Ixdalor.Features.Comments.Core.AttributedText> onChanged,
        Action onCommit,
        Action onCancel)
    {
        // The editor height is capped by CommentEditorSizing.Cap applied to the height of the
        // nearest scroll viewport.
        var editor = new CommentTextEditor
        {
            Placeholder = placeholder,
            MaxEditorHeight = Ixdalor.Features.Comments.Core.CommentEditorSizing.Cap(ViewportHeight()),
        };
        editor.SetValue(initialValue);
        editor.Edited += () => onChanged(editor.Value);
        // The delegates return true to report the key as handled.
        editor.SubmitRequested = () => { onCommit(); return true; };
        editor.EscapeRequested = () => { onCancel(); return true; };

        if (chipLabel == null)
            return editor;
        var chip = BuildTimecodeChip(chipLabel, emphasized: true);
        // The chip ignores hit-testing so clicks reach the editor. It is measured so the editor
        // can reserve its width plus 8 px before the text; a 60 px chip reserves 68 px.
        chip.IsHitTestVisible = false;
        chip.HorizontalAlignment = HorizontalAlignment.Left;
        chip.VerticalAlignment = VerticalAlignment.Top;
        chip.Margin = new Thickness(4, 4, 0, 0);
        chip.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        editor.LeadingExclusionWidth = chip.DesiredSize.Width + 8;
        // A single-cell Grid overlays the chip on the editor's top-left corner.
        return new Grid { Children = { editor, chip } };
    }

    /// <summary>Height of the nearest enclosing scroll viewport — the editor cap's viewport term.</summary>
    private double ViewportHeight()
    {
        // Walks the visual parents; the first ScrollViewer with a nonzero height wins, and 88 is
        // returned when none is found or none has been laid out.
        DependencyObject node = this;
        while (node != null)
        {
            if (node is ScrollViewer sv && sv.ActualHeight > 0)
                return sv.ActualHeight;
            node = VisualTreeHelper.GetParent(node);
        }
        return 88;
    }

    /// <summary>True when a pointer press came from inside an interactive button.</summary>
    private static bool IsInsideButton(object source, DependencyObject root)
    {
        // Walks from the pressed element up to the comment body. Any ButtonBase disarms the click,
        // but a Hyperlink is not a ButtonBase, which is why link clicks are tracked with
        // _pressOpenedLink instead.
        var node = source as DependencyObject;
        while (node != null && node != root)
        {
            if (node is ButtonBase)
                return true;
            node = VisualTreeHelper.GetParent(node);
        }
        return false;
    }

    private FrameworkElement BuildInlineEditor(Ixdalor.Features.Comments.Core.Comment comment)
    {
        var root = new StackPanel
        {
            Orientation = Orientation.Vertical,
            Spacing = 8,
        };

        var saveButton = PrimaryButton("Save");

        // A timecode chip appears only when the comment has a start time; the end time may be
        // null.
        var chipLabel = (comment.StartTimeMs is { } start)
            ? Ixdalor.Features.Comments.Core.CommentTimecode.RangeLabel(start, comment.EndTimeMs)
            : null;
        FrameworkElement editor = BuildRichEditor(
            _editDraft.Attributed,
            chipLabel: chipLabel,
            placeholder: "Edit comment",
            onChanged: value =>
            {
                // Every keystroke copies the editor's value into the draft and re-evaluates
                // whether Save is allowed.
                _editDraft.Attributed = value;
                saveButton.IsEnabled = _editDraft.CanSave;
            },
            onCommit: () => SaveEdit(comment.Id),
            onCancel: CancelEdit);
        // The initial enabled state comes from the untouched draft.
        saveButton.IsEnabled = _editDraft.CanSave;
        saveButton.Click += (_, _) => SaveEdit(comment.Id);

        root.Children.Add(editor);
        root.Children.Add(EditorButtonsRow(SecondaryButton("Cancel", CancelEdit), saveButton));
        return root;
    }

    private FrameworkElement BuildReplyEditor()
    {
        var stack = new StackPanel { Orientation = Orientation.Vertical, Spacing = 4 };
        var sendButton = PrimaryButton("Send");

        FrameworkElement editor = BuildRichEditor(
            _replyDraft.Attributed,
            chipLabel: null,
            placeholder: "Add a reply",
            onChanged: value =>
            {
                _replyDraft.Attributed = value;
                // Send is enabled only while the draft is not empty; SendReply repeats the check
                // for Enter submits.
                sendButton.IsEnabled = !_replyDraft.IsEmpty;
            },
            onCommit: () => SendReply(),
            onCancel: CloseReply);
        sendButton.IsEnabled = !_replyDraft.IsEmpty;
        sendButton.Click += (_, _) => SendReply();

        stack.Children.Add(editor);
        stack.Children.Add(EditorButtonsRow(SecondaryButton("Cancel", CloseReply), sendButton));
        return stack;
    }

    private static StackPanel EditorButtonsRow(Button cancel, Button primary)
        => new()
        {
            Orientation = Orientation.Horizontal,
            Spacing = 4,
            HorizontalAlignment = HorizontalAlignment.Right,
            Children = { cancel, primary },
        };

    private Button SecondaryButton(string text, Action action)
    {
        var btn = new Button
        {
            Content = new TextBlock { Text = text, FontSize = LabelMd, Foreground = Brush("IxdalorNeutral0Brush") },
            Background = Brush("IxdalorBlueGray700Brush"),
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(16, 0, 16, 0),
            Height = 24,
        };
        btn.Click += (_, _) => action();
        return btn;
    }

    private Button PrimaryButton(string text)
    {
        return new Button
        {
            Content = new TextBlock { Text = text, FontSize = LabelMd, Foreground = Brush("IxdalorNeutral0Brush") },
            Background = Brush("IxdalorBlue500Brush"),
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(16, 0, 16, 0),
            Height = 24,
        };
    }

    // ── Reply editor ──

    private void BeginReply()
    {
        // Does nothing while a reply editor is already open. It starts a fresh draft and rebuilds
        // only the chrome and editor host, not the comment bodies; the hover refresh then drops
        // the tint and pill state.
        if (_isReplying) return;
        _isReplying = true;
        _replyDraft = new Ixdalor.Features.Comments.Core.ComposerDraft();
        ApplyCardChrome();
        ReplyEditorBorder.Child = BuildReplyEditor();
        RefreshHoverState();
    }

    private void CloseReply()
    {
        // Closing discards the draft text; reopening starts empty.
        _isReplying = false;
        _replyDraft = null;
        ReplyEditorBorder.Child = null;
        ApplyCardChrome();
        RefreshHoverState();
    }

    private async void SendReply()
    {
        if (_replyDraft.IsEmpty) return;
        var blocks = _replyDraft.Blocks();
        // Replies are always sent against the root's id. With no subscriber or a false result, the
        // editor stays open with the text intact.
        var ok = SendReplyRequested is { } sendReply && await sendReply(_thread.Root.Id, blocks);
        if (ok) CloseReply();
    }

    // ── Helpers ──

    private void ReportRendered()
    {
        if (_thread == null) return;
        // The root is always reported. Replies are reported only once the card is loaded: all of
        // them when expanded, otherwise the first N, where N is the number of visible bodies. This
        // works because the collapse hides only a trailing run.
        var ids = new List<Guid> { _thread.Root.Id };
        if (IsLoaded)
        {
            if (_isRepliesExpanded)
                ids.AddRange(_thread.Replies.Select(r => r.Id));
            else
            {
                // Only replies currently rendered (visible, not the expander row).
                var bodies = RepliesHost.Children.OfType<FrameworkElement>()
                    .Where(c => c.Tag as string != "expander"
                                && c.Visibility == Visibility.Visible).ToList();
                for (var i = 0; i < bodies.Count && i < _thread.Replies.Count; i++)
                    ids.Add(_thread.Replies[i].Id);
            }
        }
        RenderedReported?.Invoke(ids);
    }

    private Microsoft.UI.Xaml.Media.Brush Brush(string key)
    {
        // Looks in the control's own resources first, then the application's; a missing key or a
        // non-brush value yields a transparent brush instead of an exception.
        if (Resources.TryGetValue(key, out var local) && local is Microsoft.UI.Xaml.Media.Brush localBrush)
            return localBrush;
        if (Application.Current.Resources.TryGetValue(key, out var app) && app is Microsoft.UI.Xaml.Media.Brush appBrush)
            return appBrush;
        return new SolidColorBrush(Colors.Transparent);
    }

    private static string RelativeTime(DateTimeOffset when)
    {
        // Each unit is truncated by the int cast. Examples: 90 minutes gives "1h", 10 days "1w",
        // 29 days "4w", 45 days "1mo" (months count as 30 days) and 400 days "1y"; a future
        // timestamp has negative elapsed time and gives "now".
        var elapsed = DateTimeOffset.UtcNow - when.ToUniversalTime();
        if (elapsed.TotalSeconds < 60) return "now";
        if (elapsed.TotalMinutes < 60) return $"{(int)elapsed.TotalMinutes}m";
        if (elapsed.TotalHours < 24) return $"{(int)elapsed.TotalHours}h";
        if (elapsed.TotalDays < 7) return $"{(int)elapsed.TotalDays}d";
        if (elapsed.TotalDays < 30) return $"{(int)(elapsed.TotalDays / 7)}w";
        if (elapsed.TotalDays < 365) return $"{(int)(elapsed.TotalDays / 30)}mo";
        return $"{(int)(elapsed.TotalDays / 365)}y";
    }
}

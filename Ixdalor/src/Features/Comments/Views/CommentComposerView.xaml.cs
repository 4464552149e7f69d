/*
 * Code-behind for a comment composer that keeps a bound view model and the session's annotation
 * draft in step with the recipient pills, typeahead popups, editor chips, draw toolbar, status
 * line and send button. Bind subscribes to the view model, its session and its DraftCleared event.
 * Specific property changes go to narrow render methods, and anything else falls back to a full
 * Render. Editor callbacks copy the text into the view model's draft and re-render, and the two
 * dialogs share one _showingDialog flag. A dispatcher timer created on Loaded refreshes the
 * timecode chip every 500 ms while playhead tracking is on.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using CommunityToolkit.Mvvm.Input;
using Ixdalor.Core.Components;
using Microsoft.UI.Xaml;
using Ixdalor.Core.Subscription;
using Ixdalor.Features.Comments.Core;
using Windows.System;
using Application = Microsoft.UI.Xaml.Application;
using PointerRoutedEventArgs = Microsoft.UI.Xaml.Input.PointerRoutedEventArgs;
using Visibility = Microsoft.UI.Xaml.Visibility;

namespace Ixdalor.Features.Comments.Views;

/// <summary>
/// The comment composer: recipient pills, the editor with its live timecode
/// chip, the draw toolbar, and the send button. Wires
/// <see cref="CommentComposerViewModel"/> and the session's
/// <see cref="AnnotationDraft"/> to the view.
/// </summary>
public sealed partial class CommentComposerView
{
    // Draw-mode tool buttons: kind, glyph and tooltip.
    private static readonly (AnnotationToolKind Kind, string Glyph, string Label)[] Tools =
    [
        (AnnotationToolKind.Rect, "\uE739", "Rectangle"),
        (AnnotationToolKind.Line, "\uE738", "Line"),
        (AnnotationToolKind.Arrow, "\uE742", "Arrow"),
        (AnnotationToolKind.Ellipse, "\uEA3A", "Ellipse"),
        (AnnotationToolKind.Freehand, "\uE70F", "Freehand"),
    ];

    /// <summary>
    /// Window for the second Escape, used by OnEditorEscape and TryEscapeRepeat: a press 0.8 s
    /// after the last one clears the draft, while one 1.2 s after only blurs again.
    /// </summary>
    private static readonly TimeSpan EscapeClearGrace = TimeSpan.FromSeconds(1);
    /// <summary>
    /// One shared brush used wherever a pill border, tool background or colour dot border is
    /// unselected.
    /// </summary>
    private static readonly SolidColorBrush TransparentBrush = new(Microsoft.UI.Colors.Transparent);

    /// <summary>
    /// The annotation draft this view is subscribed to, kept so ObserveAnnotationDraft can
    /// unsubscribe it when the session replaces it.
    /// </summary>
    private AnnotationDraft? _observedDraft;
    /// <summary>
    /// Id of the pill highlighted by a first Backspace; a second Backspace on the same id removes
    /// it, and typing or a remove click resets it to null.
    /// </summary>
    private Guid? _pillPendingRemoval;
    /// <summary>
    /// Shared by both dialog methods so a second ContentDialog is not opened while one is already
    /// showing.
    /// </summary>
    private bool _showingDialog;
    private CommentComposerViewModel? _viewModel;
    /// <summary>
    /// Created lazily on the first Loaded and kept across unload and reload.
    /// </summary>
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _playheadTimer;
    private bool _playheadTrackingActive;
    /// <summary>
    /// MinValue puts the first Escape far outside the grace window, so it always blurs rather than
    /// clears.
    /// </summary>
    private DateTimeOffset _lastEscape = DateTimeOffset.MinValue;

    /// <summary>
    /// Rebuilds the recipient pills ahead of the text box, which always stays
    /// the trailing element, then shows the "Everyone" placeholder while no
    /// one is picked and the box is empty.
    /// </summary>
    private void RenderRecipients()
    {
        // Nothing is rendered until Bind has supplied a view model.
        var vm = _viewModel;
        if (vm is null) return;

        // Walks backwards so RemoveAt never shifts an unvisited index; RecipientBox is skipped so
        // it keeps its text and focus.
        for (var i = RecipientFlow.Children.Count - 1; i >= 0; i--)
        {
            if (!ReferenceEquals(RecipientFlow.Children[i], RecipientBox))
                RecipientFlow.Children.RemoveAt(i);
        }

        // Inserting at 0, 1, 2… keeps pills in recipient order ahead of the box: with recipients A
        // and B, A lands at 0, B at 1 and the box moves to 2.
        var index = 0;
        foreach (var member in vm.Recipients)
            RecipientFlow.Children.Insert(index++, BuildPill(member));

        // The placeholder needs both an empty recipient list (IsEveryone) and an empty search box.
        var showPlaceholder = vm.IsEveryone && RecipientBox.Text.Length == 0;
        EveryonePlaceholder.Visibility = showPlaceholder ? Visibility.Visible : Visibility.Collapsed;
    }

    private FrameworkElement BuildPill(NetworkMemberResult member)
    {
        // A pill awaiting a second Backspace gets a 1-px accent border; others get a zero-width
        // transparent one.
        var pendingRemoval = _pillPendingRemoval == member.User.Id;

        var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        var avatar = new AvatarView { AvatarSize = 18 };
        avatar.SetUser(member.User.DisplayName, member.User.ProfilePictureUrl);
        content.Children.Add(avatar);
        content.Children.Add(new TextBlock
        {
            Text = member.User.DisplayName,
            Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["IxdalorLabelSm"],
            VerticalAlignment = VerticalAlignment.Center,
        });
        if (member.HasAccessToContext == false)
        {
            var lock_ = new FontIcon { Glyph = "\uED1A", FontSize = 10 };
            lock_.Foreground = Brush("IxdalorYellow400Brush");
            ToolTipService.SetToolTip(lock_, "Can't view this file");
            content.Children.Add(lock_);
        }
        // The user id in Tag is what OnRemoveRecipientClicked reads back; the style comes from
        // this control's own Resources, not the application's.
        var remove = new Button
        {
            Style = (Style)Resources["ComposerIconButton"],
            Padding = new Thickness(2),
            Content = new FontIcon { Glyph = "\uE711", FontSize = 9 },
            Tag = member.User.Id,
        };
        remove.Click += OnRemoveRecipientClicked;
        content.Children.Add(remove);

        return new Border
        {
            CornerRadius = new CornerRadius(10),
            Padding = new Thickness(4, 1, 2, 1),
            Background = Brush("IxdalorBlueGray900Brush"),
            BorderThickness = new Thickness(pendingRemoval ? 1 : 0),
            BorderBrush = pendingRemoval ? Brush("IxdalorBlue300Brush") : TransparentBrush,
            Child = content,
        };
    }

    private void OnRemoveRecipientClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Clears any Backspace highlight before removing, so no stale pending id outlives the
        // removal.
        if (sender is Button { Tag: Guid id })
        {
            _pillPendingRemoval = null;
            _viewModel?.RemoveRecipient(id);
        }
    }

    private void OnRecipientTextChanged(object sender, TextChangedEventArgs e)
    {
        // Any typing cancels a pending Backspace removal, and the query is pushed to the view
        // model before the pills and placeholder are redrawn.
        _pillPendingRemoval = null;
        if (_viewModel is { } vm) vm.RecipientQuery = RecipientBox.Text;
        RenderRecipients();
    }

    /// <summary>
    /// Mutes the "Everyone" placeholder while the box is focused and shows it
    /// in the accent colour otherwise.
    /// </summary>
    private void OnRecipientFocusChanged(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Any focused state (keyboard, pointer or programmatic) counts as focused, so the
        // placeholder turns muted whenever the box holds focus.
        var brush = Brush(RecipientBox.FocusState != FocusState.Unfocused
            ? "IxdalorTextMutedBrush"
            : "IxdalorBlue300Brush");
        EveryoneIcon.Foreground = brush;
        EveryoneText.Foreground = brush;
    }

    private void OnRecipientKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (_viewModel is not { } vm) return;

        switch (e.Key)
        {
            case VirtualKey.Back:
            {
                // Backspace only acts on pills when the box is empty and at least one recipient
                // exists; otherwise it edits text as usual.
                if (RecipientBox.Text.Length > 0 || vm.Recipients.Count == 0) break;
                var id = vm.Recipients[vm.Recipients.Count - 1].User.Id;
                // Two-step removal of the last pill: the first press highlights it, and a second
                // press on the same pill removes it.
                if (_pillPendingRemoval == id)
                {
                    _pillPendingRemoval = null;
                    vm.RemoveRecipient(id);
                }
                else
                {
                    _pillPendingRemoval = id;
                    RenderRecipients();
                }
                // Marked handled so the Backspace used for pill removal goes no further.
                e.Handled = true;
                break;
            }
            case VirtualKey.Escape:
                // Escape is consumed only when there is typeahead output or text to clear;
                // otherwise it passes on to other handlers.
                if (vm.RecipientResults.Count > 0 || RecipientBox.Text.Length > 0)
                {
                    RecipientBox.Text = string.Empty;
                    vm.DismissRecipientTypeahead();
                    e.Handled = true;
                }
                break;
            // PlacePopup opens the popup above its anchor, so the last row is the one nearest the
            // box and Up lands there first.
            case VirtualKey.Up when RecipientPopup.IsOpen && RecipientResultsHost.Children.Count > 0:
                (RecipientResultsHost.Children[RecipientResultsHost.Children.Count - 1] as Microsoft.UI.Xaml.Controls.Control)?.Focus(FocusState.Keyboard);
                e.Handled = true;
                break;
            // Tab goes straight to the editor instead of following the default tab order.
            case VirtualKey.Tab:
                Editor.FocusEditor();
                e.Handled = true;
                break;
        }
    }

    private void OnRecipientResultKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (sender is not Microsoft.UI.Xaml.Controls.Button current) return;
        var children = RecipientResultsHost.Children;
        // IndexOf returns -1 when the sender is not one of this host's rows, and such key presses
        // are ignored.
        var index = children.IndexOf(current);
        if (index < 0) return;

        switch (e.Key)
        {
            case VirtualKey.Up:
                // Up on the first row does nothing but is still handled, so focus stays on that
                // row.
                if (index > 0)
                    (children[index - 1] as Microsoft.UI.Xaml.Controls.Control)?.Focus(FocusState.Keyboard);
                e.Handled = true;
                break;
            case VirtualKey.Down:
                // Down past the last row returns focus to the search box, which sits just below
                // the popup.
                if (index < children.Count - 1)
                    (children[index + 1] as Microsoft.UI.Xaml.Controls.Control)?.Focus(FocusState.Keyboard);
                else
                    RecipientBox.Focus(FocusState.Keyboard);
                e.Handled = true;
                break;
            // Escape from a row clears the search, dismisses the typeahead and hands focus back to
            // the box.
            case VirtualKey.Escape:
                RecipientBox.Text = string.Empty;
                _viewModel?.DismissRecipientTypeahead();
                RecipientBox.Focus(FocusState.Programmatic);
                e.Handled = true;
                break;
        }
    }

    private void OnRecipientPopupClosed(object sender, object e)
    {
        // Any closing of the popup, including light dismiss, also dismisses the typeahead in the
        // view model.
        _viewModel?.DismissRecipientTypeahead();
    }

    private void RenderRecipientSpinner()
    {
        // Comparing with true turns a missing view model into false, so the spinner hides when
        // unbound.
        var searching = _viewModel?.IsSearchingRecipients == true;
        RecipientSpinner.IsActive = searching;
        RecipientSpinner.Visibility = searching ? Visibility.Visible : Visibility.Collapsed;
    }

    private void RenderRecipientResults()
    {
        // With no view model the list is empty, which clears the rows and closes the popup.
        var results = _viewModel?.RecipientResults ?? Array.Empty<NetworkMemberResult>();
        FillResults(RecipientResultsHost, results, OnRecipientResultClicked, showAccessBadge: true, onKeyDown: OnRecipientResultKeyDown);
        PlacePopup(RecipientPopup, RecipientAnchor, results.Count > 0);
    }

    private void RenderMentionResults()
    {
        var results = _viewModel?.MentionResults ?? Array.Empty<NetworkMemberResult>();
        FillResults(MentionResultsHost, results, OnMentionResultClicked, showAccessBadge: false);
        PlacePopup(MentionPopup, Editor, results.Count > 0);
    }

    private void FillResults(StackPanel host, IReadOnlyList<NetworkMemberResult> results,
        Microsoft.UI.Xaml.RoutedEventHandler onClick, bool showAccessBadge, Microsoft.UI.Xaml.Input.KeyEventHandler? onKeyDown = null)
    {
        // Rows are rebuilt from scratch on each call; only recipient rows get the keyboard handler
        // for arrow navigation.
        host.Children.Clear();
        foreach (var member in results)
        {
            host.Children.Add(NetworkMemberRow.Build(
                member,
                onClick,
                showAccessBadge,
                onKeyDown,
                false,
                true));
        }
    }

    private void OnRecipientResultClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The clicked row's Tag holds the member. Clearing the box also raises
        // OnRecipientTextChanged, which resets the query, and focus returns to the box for the
        // next search.
        if (sender is Microsoft.UI.Xaml.Controls.Button { Tag: NetworkMemberResult member })
        {
            RecipientBox.Text = string.Empty;
            _viewModel?.AddRecipient(member);
            RecipientPopup.IsOpen = false;
            RecipientBox.Focus(FocusState.Programmatic);
        }
    }

    private void OnMentionResultClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is not Microsoft.UI.Xaml.Controls.Button { Tag: NetworkMemberResult member }) return;
        if (_viewModel is not { } vm) return;
        // The editor is reloaded from vm.Draft.Attributed after PickMention, so it shows whatever
        // PickMention did to the draft.
        vm.PickMention(member);
        Editor.SetValue(vm.Draft.Attributed);
        MentionPopup.IsOpen = false;
        Editor.FocusEditor();
    }

    private void PlacePopup(Microsoft.UI.Xaml.Controls.Primitives.Popup popup, Microsoft.UI.Xaml.FrameworkElement anchor, bool open)
    {
        if (!open)
        {
            popup.IsOpen = false;
            return;
        }
        // Without a FrameworkElement child there is nothing to measure, so the popup is left as it
        // is.
        if (popup.Child is not Microsoft.UI.Xaml.FrameworkElement panel) return;

        // Measuring with unbounded space gives the panel's natural height before it opens.
        panel.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
        var topLeft = anchor.TransformToVisual(this).TransformPoint(new Windows.Foundation.Point(0, 0));
        popup.HorizontalOffset = topLeft.X;
        // The popup sits above the anchor with a 4-px gap: an anchor top at y = 300 with a 120-px
        // panel gives a VerticalOffset of 176.
        popup.VerticalOffset = topLeft.Y - panel.DesiredSize.Height - 4;
        popup.IsOpen = true;
    }

    /// <summary>
    /// Shows the private-comments upsell when the view model asks for it and
    /// opens billing on accept.
    /// </summary>
    private async Task ShowUpsellIfRequestedAsync()
    {
        // Runs only when the view model asks for it, no dialog is already open and the control is
        // in a visual tree, since ContentDialog needs a XamlRoot.
        if (_viewModel is not { ShowEntitlementUpsell: true } vm || _showingDialog || XamlRoot is null) return;
        _showingDialog = true;
        try
        {
            var result = await new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = "Private comments are a paid feature",
                Content = "Send comments to specific people instead of everyone with file access. Receiving and replying to private comments is always free.",
                PrimaryButtonText = "View Billing",
                CloseButtonText = "Not Now",
                DefaultButton = ContentDialogButton.Primary,
            }.ShowAsync();
            // Primary is the "View Billing" button; "Not Now" and dismissal do nothing further.
            if (result == ContentDialogResult.Primary)
                UpgradeRouter.OpenBilling(UpgradeRouter.Source.PrivateComments);
        }
        finally
        {
            // The finally block resets both flags even if ShowAsync throws. If resetting the
            // request raises a change notification, this method returns at once because the flag
            // is now false.
            _showingDialog = false;
            vm.ShowEntitlementUpsell = false;
        }
    }

    /// <summary>
    /// Asks whether mentioned people missing from the recipients should be
    /// added, then resolves the pending offer.
    /// </summary>
    private async Task ResolveMentionOfferAsync()
    {
        // Runs only with a non-empty offer, no other dialog showing and a XamlRoot available.
        if (_viewModel is not { } vm || vm.PendingMentionOffer.Count == 0 || _showingDialog || XamlRoot is null) return;
        // Display names are joined with commas, for example two people give "Ana, Ben".
        var names = string.Join(", ", vm.PendingMentionOffer.Select(m => m.DisplayName));
        _showingDialog = true;
        try
        {
            var result = await new ContentDialog
            {
                XamlRoot = XamlRoot,
                Title = "Add mentioned people?",
                Content = names + " won't see this private comment unless you add them as recipients.",
                PrimaryButtonText = "Add & Send",
                CloseButtonText = "Send Without Adding",
            }.ShowAsync();
            // Only the primary button counts as accepting; the close button or Escape resolves the
            // offer with false.
            vm.ResolveMentionOffer(result == ContentDialogResult.Primary);
        }
        finally
        {
            _showingDialog = false;
        }
    }

    public CommentComposerView()
    {
        // The editor's callbacks are assigned as single delegates for submit and escape and
        // subscribed as events for the rest. The draw toolbar is built once here because the tool
        // list and palette are static.
        InitializeComponent();
        Editor.Placeholder = "Add a comment";
        Editor.MinEditorHeight = 22;
        Editor.MaxEditorHeight = 88;
        Editor.Edited += OnEditorEdited;
        Editor.SubmitRequested = OnEditorSubmit;
        Editor.EscapeRequested = OnEditorEscape;
        Editor.FocusChanged += OnEditorFocusChanged;
        Editor.ScrolledPastFirstLine += OnEditorScrolledPastFirstLine;
        BuildDrawToolbar();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    public void Bind(CommentComposerViewModel viewModel)
    {
        // Rebinding the same instance is a no-op, so handlers are never subscribed twice.
        if (ReferenceEquals(_viewModel, viewModel)) return;

        // Handlers are detached from the old view model before switching, so it can no longer
        // drive this view.
        if (_viewModel is not null)
        {
            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            _viewModel.Session.PropertyChanged -= OnSessionPropertyChanged;
            _viewModel.DraftCleared -= OnDraftCleared;
        }

        _viewModel = viewModel;
        _viewModel.PropertyChanged += OnViewModelPropertyChanged;
        _viewModel.Session.PropertyChanged += OnSessionPropertyChanged;
        _viewModel.DraftCleared += OnDraftCleared;
        // The editor is loaded from the new draft before the full Render, so chips and send state
        // match its text.
        Editor.SetValue(_viewModel.Draft.Attributed);
        Render();
    }

    private void OnDraftCleared()
    {
        // The editor is emptied directly rather than reloaded from the draft.
        Editor.SetValue(AttributedText.Empty);
        Render();
    }

    public void FocusInput()
    {
        Editor.FocusEditor();
    }

    private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // The timer is created once; ApplyPlayheadTimerState starts it if tracking was switched on
        // before the control loaded.
        _playheadTimer ??= DispatcherQueue.CreateTimer();
        _playheadTimer.Interval = TimeSpan.FromMilliseconds(500);
        _playheadTimer.Tick += OnPlayheadTick;
        ApplyPlayheadTimerState();
    }

    private void OnUnloaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Stopping and unsubscribing here means no ticks arrive while the control is out of the
        // tree; the timer object is reused on the next Loaded.
        if (_playheadTimer is null) return;
        _playheadTimer.Stop();
        _playheadTimer.Tick -= OnPlayheadTick;
    }

    /// <summary>
    /// Turns the live playhead refresh of the timecode chip on or off.
    /// </summary>
    public void SetPlayheadTrackingActive(bool active)
    {
        // Setting the same value again changes nothing.
        if (_playheadTrackingActive == active) return;
        _playheadTrackingActive = active;
        ApplyPlayheadTimerState();
    }

    private void ApplyPlayheadTimerState()
    {
        // Before Loaded there is no timer; the requested state is kept in _playheadTrackingActive
        // and applied on Loaded.
        if (_playheadTimer is not { } timer) return;

        if (_playheadTrackingActive)
        {
            timer.Start();
            // Renders at once so the chip does not wait up to 500 ms for the first tick.
            RenderTimecodeChip();
            return;
        }
        timer.Stop();
    }

    private void OnPlayheadTick(Microsoft.UI.Dispatching.DispatcherQueueTimer sender, object args)
    {
        RenderTimecodeChip();
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Properties with a dedicated renderer are handled narrowly, and any other name triggers a
        // full Render. The dialog methods are started without awaiting because this handler is
        // synchronous.
        switch (e.PropertyName)
        {
            case nameof(CommentComposerViewModel.RecipientResults):
                RenderRecipientResults();
                break;
            case nameof(CommentComposerViewModel.MentionResults):
                RenderMentionResults();
                break;
            case nameof(CommentComposerViewModel.IsSearchingRecipients):
                RenderRecipientSpinner();
                break;
            case nameof(CommentComposerViewModel.Recipients):
            case nameof(CommentComposerViewModel.IsEveryone):
                RenderRecipients();
                break;
            case nameof(CommentComposerViewModel.ShowEntitlementUpsell):
                _ = ShowUpsellIfRequestedAsync();
                break;
            case nameof(CommentComposerViewModel.PendingMentionOffer):
                _ = ResolveMentionOfferAsync();
                break;
            default:
                Render();
                break;
        }
    }

    private void OnSessionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Session property names are matched as strings; a selection change resets the composer, a
        // new annotation draft is re-subscribed, and a marker change relabels the chip.
        if (e.PropertyName == "SelectedSri")
            _viewModel?.ResetForSelectionChange();
        if (e.PropertyName == "AnnotationDraft")
            ObserveAnnotationDraft();
        if (e.PropertyName == "ComposingMarker")
            RenderTimecodeChip();
    }

    private void Render()
    {
        if (_viewModel is not { } vm) return;

        RenderRecipients();
        RenderTimecodeChip();

        // Draw mode swaps the draw button for the annotation chip and toolbar, and the toolbar
        // highlight is refreshed only while it is visible.
        var drawing = vm.IsDrawingAnnotation;
        AnnotationChip.Visibility = drawing ? Visibility.Visible : Visibility.Collapsed;
        DrawButton.Visibility = drawing ? Visibility.Collapsed : Visibility.Visible;
        DrawToolbar.Visibility = drawing ? Visibility.Visible : Visibility.Collapsed;
        if (drawing) RenderDrawToolbarSelection();

        // Runs after AnnotationChip's visibility is set; the call inside RenderTimecodeChip saw
        // the old value, so the exclusion width is recomputed here.
        UpdateChipRow();
        RenderStatus(vm);

        // CanSend drives both the enabled state and the button colour.
        SendButton.IsEnabled = vm.CanSend;
        SendButton.Background = Brush(vm.CanSend ? "IxdalorBlue500Brush" : "IxdalorBlueGray800Brush");
    }

    /// <summary>
    /// Shows the inline error, the hash failure, or the preparing spinner,
    /// in that order of precedence.
    /// </summary>
    private void RenderStatus(CommentComposerViewModel vm)
    {
        // The first matching arm wins: with InlineError set and IsPreparing true, the error shows
        // and the spinner stays hidden.
        var (text, brushKey, preparing) = vm switch
        {
            { InlineError: { } error } => (error, "IxdalorRed400Brush", false),
            { HashFailed: true } => ("Couldn't prepare this file for commenting.", "IxdalorRed400Brush", false),
            { IsPreparing: true } => ("Preparing file…", "IxdalorTextMutedBrush", true),
            _ => (null, "IxdalorTextMutedBrush", false),
        };

        StatusText.Text = text ?? string.Empty;
        StatusText.Foreground = Brush(brushKey);
        StatusText.Visibility = text is null ? Visibility.Collapsed : Visibility.Visible;
        HashSpinner.IsActive = preparing;
        HashSpinner.Visibility = preparing ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Labels the chip with the composing marker when there is one, else with
    /// the current playhead; hides it when neither is known.
    /// </summary>
    private void RenderTimecodeChip()
    {
        if (_viewModel is not { } vm) return;

        var marker = vm.Session.ComposingMarker;
        // A composing marker takes priority over the playhead. The end time is passed only for
        // ranges, and a null playhead leaves the label null, so the chip hides.
        var label = marker is null
            ? vm.CurrentPlayheadMilliseconds() is { } playhead ? CommentTimecode.Label(playhead) : null
            : CommentTimecode.RangeLabel(
                marker.DisplayStartMilliseconds,
                marker.IsRange ? marker.DisplayEndMilliseconds : null);

        TimecodeChipText.Text = label ?? string.Empty;
        TimecodeChip.Visibility = label is null ? Visibility.Collapsed : Visibility.Visible;
        // The label's width changes with its text, so the editor's leading exclusion is measured
        // again.
        UpdateChipRow();
    }

    /// <summary>
    /// Keeps the editor's first line clear of the visible chips.
    /// </summary>
    private void UpdateChipRow()
    {
        // With neither chip visible, the editor's first line gets its full width back.
        if (TimecodeChip.Visibility != Visibility.Visible && AnnotationChip.Visibility != Visibility.Visible)
        {
            Editor.LeadingExclusionWidth = 0;
            return;
        }

        ChipStack.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
        // The chips' natural width plus an 8-px gap: chips measuring 96 px give an exclusion of
        // 104.
        Editor.LeadingExclusionWidth = ChipStack.DesiredSize.Width + 8;
    }

    private void OnEditorEdited()
    {
        if (_viewModel is not { } vm) return;
        // The editor's content is copied into the draft before DraftChanged, so the view model
        // sees the new text. Mention results are then redrawn whether or not their property
        // changed.
        vm.Draft.Attributed = Editor.Value;
        vm.DraftChanged();
        Render();
        RenderMentionResults();
    }

    private bool OnEditorSubmit()
    {
        // Returns true whether or not a view model is bound.
        _viewModel?.Send();
        return true;
    }

    /// <summary>
    /// A first Escape blurs the editor; a second one within the grace period
    /// clears the draft.
    /// </summary>
    private bool OnEditorEscape()
    {
        var now = DateTimeOffset.UtcNow;
        // A press at t = 0 blurs and records t; a press at t = 0.6 s clears, and resetting
        // _lastEscape to MinValue makes a third press start the cycle over.
        if (now - _lastEscape <= EscapeClearGrace)
        {
            _lastEscape = DateTimeOffset.MinValue;
            ClearDraft();
            return true;
        }

        _lastEscape = now;
        Blur();
        return true;
    }

    /// <summary>
    /// Clears the draft when called within the grace period of the last
    /// Escape; returns whether it did.
    /// </summary>
    public bool TryEscapeRepeat()
    {
        // Uses the same window as OnEditorEscape but does not blur when outside it; it returns
        // false and leaves _lastEscape unchanged.
        if (DateTimeOffset.UtcNow - _lastEscape > EscapeClearGrace) return false;
        _lastEscape = DateTimeOffset.MinValue;
        ClearDraft();
        return true;
    }

    private void ClearDraft()
    {
        _viewModel?.ClearDraft();
    }

    public void Blur()
    {
        // The session is told that the input lost focus before focus moves onto this control,
        // which takes it away from the editor.
        _viewModel?.Session.SetComposerInputFocused(false);
        Focus(FocusState.Programmatic);
    }

    private void OnEditorFocusChanged(bool focused)
    {
        if (_viewModel is not { } vm) return;
        vm.Session.SetComposerInputFocused(focused);
        // ComposerActivated runs only when the editor gains focus, not when it loses it.
        if (focused) vm.ComposerActivated();
    }

    private void OnEditorScrolledPastFirstLine(bool scrolledPast)
    {
        // The chips are hidden by opacity, not by collapsing, so their layout width and the
        // editor's exclusion stay unchanged.
        ChipStack.Opacity = scrolledPast ? 0 : 1;
    }

    private void BuildDrawToolbar()
    {
        // Each tool button carries its AnnotationToolKind in Tag, and each colour dot carries its
        // palette string, for the click handlers and RenderDrawToolbarSelection.
        foreach (var (kind, glyph, label) in Tools)
        {
            var button = new Button
            {
                Style = (Style)Resources["ComposerIconButton"],
                Tag = kind,
                Content = new FontIcon { Glyph = glyph, FontSize = 12 },
            };
            ToolTipService.SetToolTip(button, label);
            button.Click += OnToolClicked;
            ToolButtons.Children.Add(button);
        }

        foreach (var color in AnnotationDraft.Palette)
        {
            var dot = new Button
            {
                Width = 16,
                Height = 16,
                Padding = new Thickness(0),
                CornerRadius = new CornerRadius(8),
                BorderThickness = new Thickness(2),
                BorderBrush = TransparentBrush,
                Background = SolidBrushFrom(color),
                Tag = color,
            };
            dot.Click += OnColorClicked;
            ColorDots.Children.Add(dot);
        }
    }

    private void RenderDrawToolbarSelection()
    {
        // Nothing is highlighted when the session has no annotation draft.
        if (_viewModel?.Session.AnnotationDraft is not { } draft) return;

        foreach (var child in ToolButtons.Children)
        {
            if (child is not Button { Tag: AnnotationToolKind kind } button) continue;
            var selected = kind == draft.Tool;
            button.Background = selected ? Brush("IxdalorBlueGray900Brush") : TransparentBrush;
            if (button.Content is FontIcon icon)
                icon.Foreground = Brush(selected ? "IxdalorBlue300Brush" : "IxdalorTextSecondaryBrush");
        }

        foreach (var child in ColorDots.Children)
        {
            if (child is Button { Tag: string color } dot)
                dot.BorderBrush = color == draft.Color ? new SolidColorBrush(Microsoft.UI.Colors.White) : TransparentBrush;
        }
    }

    private void ObserveAnnotationDraft()
    {
        // The previous draft is unsubscribed before the new one is taken; a null draft leaves
        // nothing observed.
        if (_observedDraft is not null)
            _observedDraft.PropertyChanged -= OnAnnotationDraftChanged;

        _observedDraft = _viewModel?.Session.AnnotationDraft;

        if (_observedDraft is not null)
            _observedDraft.PropertyChanged += OnAnnotationDraftChanged;
    }

    private void OnAnnotationDraftChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to the stroke being drawn are skipped, so they do not redraw the toolbar and
        // composer.
        if (e.PropertyName == "StrokeInProgress") return;
        RenderDrawToolbarSelection();
        Render();
    }

    private void OnToolClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is not Button { Tag: AnnotationToolKind kind }) return;
        if (_viewModel?.Session.AnnotationDraft is not { } draft) return;
        // The toolbar is re-highlighted straight after setting the tool, without waiting for a
        // draft notification.
        draft.Tool = kind;
        RenderDrawToolbarSelection();
    }

    private void OnColorClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (sender is not Button { Tag: string color }) return;
        if (_viewModel?.Session.AnnotationDraft is not { } draft) return;
        draft.Color = color;
        RenderDrawToolbarSelection();
    }

    private void OnDrawClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Focus returns to the editor after entering draw mode.
        _viewModel?.EnterDrawMode();
        Editor.FocusEditor();
    }

    private void OnDiscardDrawClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        _viewModel?.ExitDrawModeDiscarding();
        // A full Render after discarding hides the toolbar and annotation chip again.
        Render();
    }

    private void OnSendClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        _viewModel?.Send();
    }

    private static Brush SolidBrushFrom(string cssHex) =>
        new SolidColorBrush(AnnotationShapeRenderer.Color(cssHex));

    private static Brush Brush(string key) =>
        (Brush)Application.Current.Resources[key];
}

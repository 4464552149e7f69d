/*
 * Turns typed or pasted text into removable email chips, keeping them in step with a bound
 * IEmailPillHost. The host owns the committed pills and the pending input text. This control
 * copies that text both ways through one TextBox and asks the host to commit when a separator is
 * typed, text is pasted, Enter or Tab is pressed, or focus leaves the box. When the host raises
 * EmailPills, the chip Borders in Flow are rebuilt from scratch. An optional
 * IRecipientSuggestionHost fills a popup list, and this control tracks the keyboard highlight
 * there by user id. Most handlers do nothing until Bind has supplied a host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Core.Components;
using Ixdalor.Features.Comments.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.System;

namespace Ixdalor.Features.Invites
{
    /// <summary>
    /// Token-style email input: each committed address renders as a removable chip inside a
    /// wrapping flow, with a trailing text box for typing the next one.
    ///
    /// The chips are plain Borders rather than templated controls, so they keep their own
    /// 26px height.
    /// </summary>
    public sealed partial class EmailPillInput : UserControl
    {
        private const string RemoveGlyph = "\uE711";
        /// <summary>
        /// The only child of Flow that survives Rebuild; Rebuild finds it by reference, removes
        /// every other child and inserts chips ahead of it.
        /// </summary>
        private readonly TextBox _input;
        /// <summary>
        /// Null until Bind runs; the input handlers check it and return early while it is null.
        /// </summary>
        private IEmailPillHost _vm;
        /// <summary>
        /// Optional; every read goes through a null-conditional or a null check, so the control
        /// also works with no suggestion host.
        /// </summary>
        private IRecipientSuggestionHost _suggest;
        // Which dropdown row is highlighted; ENTER/TAB pick from it.
        private Guid? _highlightedSuggestionId;
        /// <summary>
        /// Makes sure OnSuggestionPopupClosed is attached once, even when BindSuggestions is called
        /// again with a different host.
        /// </summary>
        private bool _popupClosedBound;
        /// <summary>
        /// Set around each programmatic write to the TextBox or to the host's EmailInput, so
        /// OnTextChanged and OnViewModelChanged ignore the echo of that write instead of writing it
        /// back.
        /// </summary>
        private bool _syncing;
        /// <summary>
        /// Id of the chip marked by a first Backspace or Delete press. It is cleared by typing, by
        /// Bind, and by the second press that removes the chip.
        /// </summary>
        private string _armedRemovalId;

        /// <summary>
        /// The constructor copies the initial value into the TextBox; a value assigned later
        /// reaches the box only when Rebuild runs with no chips.
        /// </summary>
        public string Placeholder { get; set; } = "Enter emails, add a comma or space to separate";

        /// <summary>
        /// Raised only by Enter, and only when no suggestion is highlighted and the box is blank or
        /// holds just whitespace.
        /// </summary>
        public event Action Submit;

        public EmailPillInput()
        {
            InitializeComponent();

            // Strip the Fluent TextBox chrome (border, backgrounds, min-height) through its
            // lightweight styling resources.
            var transparent = new SolidColorBrush(Colors.Transparent);
            // Height 26 matches the chip Borders, so text and chips line up on a wrapped row.
            _input = new TextBox
            {
                BorderThickness = new Thickness(0),
                Background = transparent,
                MinWidth = 200,
                Height = 26,
                MinHeight = 0,
                Padding = new Thickness(0),
                VerticalAlignment = VerticalAlignment.Center,
                VerticalContentAlignment = VerticalAlignment.Center,
                PlaceholderText = Placeholder,
                Foreground = (Brush)Application.Current.Resources["IxdalorTextPrimaryBrush"],
                // A small optical nudge down centers the glyphs against the chips.
                RenderTransform = new TranslateTransform { Y = 4 },
            };
            // Overrides on this TextBox's own Resources change only this box; its template reads
            // these keys for border, background states and minimum height.
            _input.Resources["TextControlBorderThemeThickness"] = new Thickness(0);
            _input.Resources["TextControlBorderThemeThicknessFocused"] = new Thickness(0);
            _input.Resources["TextControlBackground"] = transparent;
            _input.Resources["TextControlBackgroundPointerOver"] = transparent;
            _input.Resources["TextControlBackgroundFocused"] = transparent;
            // The minimum-height key is given a double, written 0d, so the value is not stored as
            // an int.
            _input.Resources["TextControlThemeMinHeight"] = 0d;
            _input.TextChanged += OnTextChanged;
            _input.KeyDown += OnInputKeyDown;
            _input.Paste += OnInputPaste;
            _input.LostFocus += OnInputLostFocus;
            // The template's named parts exist only once the TextBox has loaded, so the
            // clear-button search waits for Loaded.
            _input.Loaded += (_, _) => HideDeleteButton();
            // The input is added before any chips; Rebuild puts chips at indices 0 to n-1, so the
            // input always stays last.
            Flow.Children.Add(_input);

            // Clicking anywhere in the card drops the caret into the inline input.
            Tapped += (_, _) => _input.Focus(FocusState.Programmatic);
        }

        // The TextBox template's clear button would sit inside the flow; hide it without
        // collapsing so the template's visual states still find it.
        private void HideDeleteButton()
        {
            var deleteButton = FindDescendantByName(_input, "DeleteButton");
            // When the template has no part with that name, the box is left as it is.
            if (deleteButton != null)
            {
                deleteButton.Width = 0;
                deleteButton.MinWidth = 0;
                deleteButton.Opacity = 0;
                deleteButton.IsHitTestVisible = false;
            }
        }

        /// <summary>
        /// Depth-first, pre-order search: each child is checked before its own descendants, earlier
        /// siblings before later ones, and the first match wins.
        /// </summary>
        private static FrameworkElement FindDescendantByName(DependencyObject root, string name)
        {
            var count = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);
                if (child is FrameworkElement element && element.Name == name)
                {
                    return element;
                }
                var found = FindDescendantByName(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Binding the same instance again does nothing. A new instance takes over the
        /// PropertyChanged subscription, its EmailInput is copied into the box, any armed chip and
        /// highlight are cleared, and the chips are rebuilt. The vm argument must not be null,
        /// because it is subscribed to at once.
        /// </summary>
        public void Bind(IEmailPillHost vm)
        {
            if (ReferenceEquals(_vm, vm))
            {
                return;
            }
            if (_vm != null)
            {
                _vm.PropertyChanged -= OnViewModelChanged;
            }
            _vm = vm;
            _vm.PropertyChanged += OnViewModelChanged;
            // _syncing keeps OnTextChanged from writing the same text straight back to the host.
            _syncing = true;
            _input.Text = _vm.EmailInput;
            _syncing = false;
            _armedRemovalId = null;
            _highlightedSuggestionId = null;
            Rebuild();
        }

        public void FocusInput()
        {
            _input.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Binding the same host again does nothing. A new host replaces the old one's
        /// PropertyChanged subscription; the popup Closed handler is attached only once.
        /// </summary>
        public void BindSuggestions(IRecipientSuggestionHost host)
        {
            if (ReferenceEquals(_suggest, host))
            {
                return;
            }
            if (_suggest != null)
            {
                _suggest.PropertyChanged -= OnSuggestChanged;
            }
            _suggest = host;
            _suggest.PropertyChanged += OnSuggestChanged;
            if (!_popupClosedBound)
            {
                SuggestionPopup.Closed += OnSuggestionPopupClosed;
                _popupClosedBound = true;
            }
        }

        /// <summary>
        /// Property names other than these two are ignored.
        /// </summary>
        private void OnSuggestChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IRecipientSuggestionHost.Suggestions):
                    RenderSuggestions();
                    break;
                case nameof(IRecipientSuggestionHost.IsSearchingSuggestions):
                    RenderSuggestionSpinner();
                    break;
            }
        }

        private void RenderSuggestions()
        {
            // A missing host and an empty list are handled the same way: no rows, and the popup
            // closes below.
            var results = _suggest?.Suggestions ?? Array.Empty<NetworkMemberResult>();

            // Drop a highlight whose row is no longer in the list.
            if (_highlightedSuggestionId is Guid id && results.All(r => r.User.Id != id))
            {
                _highlightedSuggestionId = null;
            }

            // All rows are rebuilt on every call, so a highlight change means a full redraw of the
            // list.
            SuggestionHost.Children.Clear();
            foreach (var result in results)
            {
                var highlighted = result.User.Id == _highlightedSuggestionId;
                SuggestionHost.Children.Add(NetworkMemberRow.Build(result, OnSuggestionClicked, true, null, highlighted, false));
            }

            if (results.Count == 0)
            {
                SuggestionPopup.IsOpen = false;
                return;
            }

            if (_highlightedSuggestionId is Guid highlightedId)
            {
                // This index is valid because a highlight missing from results was cleared above;
                // ElementAtOrDefault still guards the lookup.
                var index = IndexOfSuggestion(results, highlightedId);
                (SuggestionHost.Children.ElementAtOrDefault(index) as FrameworkElement)?.StartBringIntoView();
            }

            SuggestionPopup.HorizontalOffset = 0;
            // The popup sits 4 px below the control's current height, so rows of wrapped chips
            // push the list down.
            SuggestionPopup.VerticalOffset = ActualHeight + 4;
            SuggestionPopup.IsOpen = true;
        }

        private void RenderSuggestionSpinner()
        {
            var searching = _suggest?.IsSearchingSuggestions ?? false;
            SearchSpinner.IsActive = searching;
            SearchSpinner.Visibility = searching ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnSuggestionClicked(object sender, RoutedEventArgs e)
        {
            // Only a Button whose Tag holds a NetworkMemberResult is acted on.
            if (sender is Button { Tag: NetworkMemberResult member })
            {
                PickSuggestion(member);
            }
        }

        /// <summary>
        /// The highlight is cleared before the host is told. Setting IsOpen to false raises Closed,
        /// which then runs OnSuggestionPopupClosed as well.
        /// </summary>
        private void PickSuggestion(NetworkMemberResult member)
        {
            _highlightedSuggestionId = null;
            _suggest?.PickSuggestion(member);
            SuggestionPopup.IsOpen = false;
            _input.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Returns true only when the highlight moved, so the caller marks the key as handled. With
        /// three rows and no highlight, Down picks row 0 and Up returns false. From row 0, Up gives
        /// -1 and clears the highlight. From row 2, Down gives 3, which Math.Min holds at 2.
        /// </summary>
        private bool MoveSuggestionHighlight(int delta)
        {
            var results = _suggest?.Suggestions;
            if (results == null || results.Count == 0)
            {
                return false;
            }

            var current = _highlightedSuggestionId is Guid id ? IndexOfSuggestion(results, id) : -1;
            int? next;
            if (current == -1)
            {
                next = delta > 0 ? 0 : null;
            }
            else
            {
                next = current + delta;
            }
            if (next == null)
            {
                return false;
            }

            // Moving above the first row clears the highlight; moving past the last row stays on it.
            _highlightedSuggestionId = next < 0 ? null : results[Math.Min(next.Value, results.Count - 1)].User.Id;
            RenderSuggestions();
            return true;
        }

        private NetworkMemberResult HighlightedSuggestion
        {
            get
            {
                if (_highlightedSuggestionId is not Guid id)
                {
                    return null;
                }
                // The stored id is looked up in the current list, so an id whose row is gone gives
                // null.
                return _suggest?.Suggestions.FirstOrDefault(r => r.User.Id == id);
            }
        }

        private static int IndexOfSuggestion(IReadOnlyList<NetworkMemberResult> results, Guid id)
        {
            for (int i = 0; i < results.Count; i++)
            {
                if (results[i].User.Id == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs however the popup closes, so a highlight never outlives its list.
        /// </summary>
        private void OnSuggestionPopupClosed(object sender, object e)
        {
            _highlightedSuggestionId = null;
            _suggest?.DismissSuggestions();
        }

        private void OnViewModelChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(IEmailPillHost.EmailPills):
                    Rebuild();
                    break;
                case nameof(IEmailPillHost.EmailInput):
                    // The text is copied only for changes this control did not start, and only
                    // when it differs from the box, to avoid a needless rewrite.
                    if (!_syncing && _vm != null && _input.Text != _vm.EmailInput)
                    {
                        _syncing = true;
                        _input.Text = _vm.EmailInput;
                        _syncing = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirrors each edit into the host, then commits when the last character is a separator.
        /// </summary>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (_syncing || _vm == null)
            {
                return;
            }
            // Any edit cancels a pending Backspace removal, and Rebuild redraws that chip without
            // its outline.
            if (_armedRemovalId != null)
            {
                _armedRemovalId = null;
                Rebuild();
            }
            var text = _input.Text;
            _syncing = true;
            _vm.EmailInput = text;
            _syncing = false;

            // A trailing separator commits what has been typed so far.
            if (text.Length > 0)
            {
                var last = text[text.Length - 1];
                if ((last == ',' || last == ';' || char.IsWhiteSpace(last)) && EmailParsing.ContainsValidEmail(text))
                {
                    _vm.CommitEmails();
                }
            }
        }

        private void OnInputKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (_vm == null)
            {
                return;
            }

            switch (e.Key)
            {
                case VirtualKey.Down:
                    // When no highlight moves, the key is left unhandled and keeps its normal
                    // effect in the TextBox.
                    if (MoveSuggestionHighlight(1))
                    {
                        e.Handled = true;
                    }
                    break;
                case VirtualKey.Up:
                    if (MoveSuggestionHighlight(-1))
                    {
                        e.Handled = true;
                    }
                    break;
                case VirtualKey.Escape:
                    // Escape is handled only when there is something to dismiss, either rows or an
                    // error; otherwise the key goes on unhandled.
                    if (_suggest != null && (_suggest.Suggestions.Count > 0 || _suggest.SuggestionError != null))
                    {
                        _highlightedSuggestionId = null;
                        _suggest.DismissSuggestions();
                        e.Handled = true;
                    }
                    break;
                // Enter follows this order: pick the highlighted suggestion, else commit non-blank
                // text, else raise Submit. It is always marked handled.
                case VirtualKey.Enter:
                    var enterPick = HighlightedSuggestion;
                    if (enterPick != null)
                    {
                        PickSuggestion(enterPick);
                    }
                    else if (_input.Text.Trim().Length > 0)
                    {
                        _vm.CommitEmails();
                    }
                    else
                    {
                        Submit?.Invoke();
                    }
                    e.Handled = true;
                    break;
                case VirtualKey.Tab:
                    // Tab is taken only when there is text. With an empty or whitespace box it
                    // moves focus as usual, even if a suggestion is highlighted.
                    if (_input.Text.Trim().Length > 0)
                    {
                        var tabPick = HighlightedSuggestion;
                        if (tabPick != null)
                        {
                            PickSuggestion(tabPick);
                        }
                        else
                        {
                            _vm.CommitEmails();
                        }
                        e.Handled = true;
                    }
                    break;
                case VirtualKey.Back:
                case VirtualKey.Delete:
                    // Only acts when the box is empty, so Backspace and Delete still edit typed
                    // text normally.
                    if (_input.Text.Length == 0 && _vm.LastPill is EmailPill last)
                    {
                        ArmOrRemoveLastPill(last);
                        e.Handled = true;
                    }
                    break;
            }
        }

        // First press marks the last chip; a second press on the same chip removes it.
        private void ArmOrRemoveLastPill(EmailPill last)
        {
            if (_armedRemovalId == last.Id)
            {
                _armedRemovalId = null;
                _vm?.RemoveEmailPill(last.Email);
                return;
            }
            _armedRemovalId = last.Id;
            Rebuild();
        }

        private async void OnInputPaste(object sender, TextControlPasteEventArgs e)
        {
            if (_vm == null)
            {
                return;
            }
            // Marked handled before the first await, so the TextBox does not paste by itself; the
            // splice is done here instead.
            e.Handled = true;

            string pasted;
            try
            {
                var content = Clipboard.GetContent();
                if (!content.Contains(StandardDataFormats.Text))
                {
                    return;
                }
                pasted = await content.GetTextAsync();
            }
            catch
            {
                return;
            }
            // The await lets other events run first, so the host is checked again.
            if (string.IsNullOrEmpty(pasted) || _vm == null)
            {
                return;
            }

            var text = _input.Text;
            var start = Math.Clamp(_input.SelectionStart, 0, text.Length);
            var length = Math.Clamp(_input.SelectionLength, 0, text.Length - start);
            var merged = text.Substring(0, start) + pasted + text.Substring(start + length);

            // The merged text is written under _syncing, so the box is not updated before the
            // commit. Afterwards it gets whatever text the host leaves, and the caret moves to the
            // end.
            _syncing = true;
            _vm.EmailInput = merged;
            _syncing = false;
            _vm.CommitEmails();
            if (_input.Text != _vm.EmailInput)
            {
                _syncing = true;
                _input.Text = _vm.EmailInput;
                _syncing = false;
            }
            _input.SelectionStart = _input.Text.Length;
            _input.SelectionLength = 0;
        }

        private void OnInputLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the box for a suggestion row must not commit the half-typed text.
            if (_suggest?.Suggestions is { Count: > 0 })
            {
                return;
            }
            // Text that is empty or only whitespace is left uncommitted.
            if (_vm != null && _input.Text.Trim().Length > 0)
            {
                _vm.CommitEmails();
            }
        }

        // The placeholder shows only while there are no chips; once there is one the box
        // narrows so the row hugs its content.
        private void Rebuild()
        {
            // Remove every child except the input, found by reference.
            for (int i = Flow.Children.Count - 1; i >= 0; i--)
            {
                if (!ReferenceEquals(Flow.Children[i], _input))
                {
                    Flow.Children.RemoveAt(i);
                }
            }
            // With no host, Flow holds just the input, and the placeholder and width keep their
            // earlier values.
            if (_vm == null)
            {
                return;
            }

            var index = 0;
            foreach (var pill in _vm.EmailPills)
            {
                // Inserting at rising indices keeps the host's order and leaves the input after
                // the last chip.
                Flow.Children.Insert(index++, MakeChip(pill));
            }

            var hasChips = _vm.EmailPills.Count > 0;
            _input.PlaceholderText = hasChips ? string.Empty : Placeholder;
            _input.MinWidth = hasChips ? 80 : 200;
        }

        private Border MakeChip(EmailPill pill)
        {
            // The armed chip is drawn with a 1 px red border; every other chip has none.
            var armed = pill.Id == _armedRemovalId;

            var row = new StackPanel
            {
                Orientation = Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                Spacing = 4,
                VerticalAlignment = VerticalAlignment.Center,
            };
            // Uses the address when there is no display name, and passes the same string to the
            // avatar.
            var display = pill.DisplayName ?? pill.Email;
            var avatar = new AvatarView
            {
                AvatarSize = 18,
                VerticalAlignment = VerticalAlignment.Center,
            };
            avatar.SetUser(display, pill.ProfilePictureUrl);
            row.Children.Add(avatar);
            row.Children.Add(new TextBlock
            {
                Text = display,
                Style = (Style)Application.Current.Resources["IxdalorLabelMd"],
                Foreground = (Brush)Application.Current.Resources["IxdalorTextPrimaryBrush"],
                VerticalAlignment = VerticalAlignment.Center,
            });

            var remove = new Border
            {
                Background = new SolidColorBrush(Colors.Transparent),
                Padding = new Thickness(4, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Child = new FontIcon
                {
                    Glyph = RemoveGlyph,
                    FontSize = 10,
                    Foreground = (Brush)Application.Current.Resources["IxdalorTextMutedBrush"],
                    VerticalAlignment = VerticalAlignment.Center,
                },
            };
            // Removes by the address the chip captured; the chips are redrawn only when the host
            // raises EmailPills.
            remove.Tapped += (_, _) => _vm?.RemoveEmailPill(pill.Email);
            row.Children.Add(remove);

            // A corner radius of 13, half the height of 26, gives the chip fully rounded ends.
            // Only the border thickness depends on the armed state.
            return new Border
            {
                Height = 26,
                CornerRadius = new CornerRadius(13),
                Padding = new Thickness(6, 0, 4, 0),
                Background = (Brush)Application.Current.Resources["IxdalorBlueGray700Brush"],
                BorderThickness = new Thickness(armed ? 1 : 0),
                BorderBrush = (Brush)Application.Current.Resources["IxdalorRed400Brush"],
                Child = row,
            };
        }
    }
}

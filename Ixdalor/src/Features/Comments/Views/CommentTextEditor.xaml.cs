using System.Text;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Ixdalor.Features.Comments.Core;
using UiColors = Microsoft.UI.Colors;
using Color = Windows.UI.Color;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;

namespace Ixdalor.Features.Comments.Views;

/// <summary>
/// Borderless comment compose editor.
/// Enter submits; Shift+Enter inserts a line break; plain-text paste; a URL pasted over
/// selected text turns that text into a link.
/// </summary>
public sealed partial class CommentTextEditor : UserControl
{
    private bool _applyingValue;
    private AttributedText _value = AttributedText.Empty;
    private double _leadingExclusionWidth;

    /// <summary>Tracks whether the document holds links — without them, reading the value
    /// skips the per-character link scan.</summary>
    private bool _hasLinks;

    public CommentTextEditor()
    {
        InitializeComponent();

        Editor.TextChanged += OnTextChanged;
        Editor.Paste += OnPaste;
        Editor.KeyDown += OnEditorKeyDown;
        Editor.GotFocus += (_, _) => FocusChanged?.Invoke(true);
        Editor.LostFocus += (_, _) => FocusChanged?.Invoke(false);
        Editor.Loaded += OnEditorLoaded;

        MinEditorHeight = 22;
        MaxEditorHeight = 88;
        UpdatePlaceholder();
    }

    /// <summary>Current authored value (plain text + links).</summary>
    public AttributedText Value => _value;

    /// <summary>Fired on every user-driven change.</summary>
    public event Action? Edited;

    /// <summary>Return pressed (no Shift) — the host routes to submit or accept.</summary>
    public Func<bool>? SubmitRequested { get; set; }

    /// <summary>Escape pressed.</summary>
    public Func<bool>? EscapeRequested { get; set; }

    /// <summary>Editor focus changed.</summary>
    public event Action<bool>? FocusChanged;

    /// <summary>The editor content has been scrolled past its first visual line,
    /// or is back at top. Fired from the internal ScrollViewer's ViewChanged.
    /// </summary>
    public event Action<bool>? ScrolledPastFirstLine;

    /// <summary>Placeholder shown when empty.</summary>
    public string Placeholder
    {
        get => PlaceholderText.Text;
        set
        {
            PlaceholderText.Text = value;
            UpdatePlaceholder();
        }
    }

    /// <summary>Smallest height (one line).</summary>
    public double MinEditorHeight { get; set; }

    /// <summary>Height cap before the inner content scrolls.</summary>
    public double MaxEditorHeight { get; set; }

    /// <summary>Left indent, in pixels, applied to every paragraph and to the placeholder.</summary>
    public double LeadingExclusionWidth
    {
        get => _leadingExclusionWidth;
        set
        {
            // Changes smaller than half a pixel are ignored, so a layout that jitters slightly
            // does not cause the whole document to be reformatted.
            if (Math.Abs(_leadingExclusionWidth - value) < 0.5)
            {
                return;
            }

            _leadingExclusionWidth = value;
            ApplyLeadingExclusion();
        }
    }

    /// <summary>Load an authored value into the editor.</summary>
    public void SetValue(AttributedText value)
    {
        // A null value is treated as empty.
        value ??= AttributedText.Empty;
        // Loading a value equal to the current one is a no-op. This keeps the caret and selection
        // from being reset, for example when a host echoes back the Value it just read.
        if (value.Equals(_value))
        {
            return;
        }

        _value = value;
        LoadValue(value);
    }

    /// <summary>Focus the editing surface.</summary>
    public void FocusEditor() => Editor.Focus(FocusState.Programmatic);

    // --- value <-> document ---------------------------------------------------------------

    private void LoadValue(AttributedText value)
    {
        // Marks this as a programmatic change so OnTextChanged ignores the TextChanged events that
        // SetText and the formatting raise. Without this, loading a value would re-read it and
        // fire Edited.
        _applyingValue = true;
        try
        {
            var doc = Editor.Document;
            var text = new StringBuilder();
            var linkSpans = new List<(int Start, int Length, Uri Url)>();
            foreach (var run in value.Runs)
            {
                // LF becomes the document's CR paragraph mark.
                var s = run.Text.Replace("\n", "\r");
                // A link that SafeUrl rejects (returns null) is loaded as plain text with no
                // formatting.
                var url = run.Link is { } uri
                    ? CommentLinkRules.SafeUrl(uri.AbsoluteUri)
                    : null;
                if (url != null)
                {
                    linkSpans.Add((text.Length, s.Length, url));
                }

                text.Append(s);
            }

            doc.SetText(TextSetOptions.None, text.ToString());
            _hasLinks = linkSpans.Count > 0;
            // Links are formatted in reverse order, although the positions in linkSpans were all
            // measured on the plain text before any formatting was applied.
            for (var i = linkSpans.Count - 1; i >= 0; i--)
            {
                var (start, length, url) = linkSpans[i];
                if (length == 0)
                {
                    continue;
                }

                var range = doc.GetRange(start, start + length);
                range.CharacterFormat.ForegroundColor = LinkColor;
                range.CharacterFormat.Underline = UnderlineType.Single;
                // The link field value is stored wrapped in double quotes. StripFieldQuotes
                // removes those quotes when ReadValue turns the document back into runs.
                range.Link = "\"" + url.AbsoluteUri + "\"";
            }

            // Caret at end.
            var end = DocumentLength(doc);
            doc.Selection.SetRange(end, end);
            ApplyLeadingExclusion();
        }
        finally
        {
            _applyingValue = false;
        }

        UpdatePlaceholder();
        UpdateHeight();
    }

    private AttributedText ReadValue()
    {
        var doc = Editor.Document;
        doc.GetText(TextGetOptions.None, out var raw);

        // RichEdit always reports a trailing paragraph mark we never typed.
        if (raw.EndsWith("\r", StringComparison.Ordinal))
        {
            raw = raw[..^1];
        }

        // If no link has been applied, the whole text is converted in one step and the
        // per-character LinkAt calls are skipped. _hasLinks is only ever set back to false by
        // LoadValue.
        if (!_hasLinks)
        {
            return raw.Length == 0
                ? AttributedText.Empty
                : AttributedText.Plain(raw.Replace("\r", "\n"));
        }

        var runs = new List<InlineRun>();

        // One pass over maximal ranges that share the same link.
        var index = 0;
        while (index < raw.Length)
        {
            // Each run grows until the link field differs, so consecutive characters that share
            // one link become a single InlineRun. Checking each character this way costs one
            // GetRange call per character.
            var link = LinkAt(doc, index);
            var end = index + 1;
            while (end < raw.Length && LinkAt(doc, end) == link)
            {
                end++;
            }

            var slice = raw[index..end].Replace("\r", "\n");
            // URLs read back from the document go through SafeUrl again. A link whose URL it
            // rejects (returns null) ends up as a plain run.
            var url = link == null ? null : CommentLinkRules.SafeUrl(StripFieldQuotes(link));
            runs.Add(new InlineRun(slice, url));
            index = end;
        }

        return AttributedText.FromRuns(runs);
    }

    private static string? LinkAt(RichEditTextDocument doc, int position)
    {
        var raw = doc.GetRange(position, position + 1).Link;
        return string.IsNullOrEmpty(raw) ? null : raw;
    }

    /// <summary>Document link fields arrive quoted: "url".</summary>
    private static string StripFieldQuotes(string raw) => raw.Trim().Trim('"');

    private static int DocumentLength(RichEditTextDocument doc)
    {
        // GetText returns the document's own representation (CR paragraph marks), so its
        // length is the character count the range/selection APIs expect.
        doc.GetText(TextGetOptions.None, out var text);
        return text.Length;
    }

    // --- events ---------------------------------------------------------------------------

    private void OnTextChanged(object sender, RoutedEventArgs e)
    {
        if (_applyingValue)
        {
            return;
        }

        _value = ReadValue();
        UpdatePlaceholder();
        UpdateHeight();
        Edited?.Invoke();
    }

    /// <summary>
    /// Editor-level paste: when the clipboard holds plain text, handle it as one
    /// unstyled insert (so pasted text never inherits the caret's link formatting);
    /// every other format — an image, a file, HTML —
    /// is deliberately dropped and the event marked handled so RichEditBox never
    /// sees it: images in a comment field are not allowed.
    /// </summary>
    private async void OnPaste(object sender, TextControlPasteEventArgs e)
    {
        var content = Clipboard.GetContent();
        // Any clipboard content without plain text is swallowed, and nothing is inserted.
        if (!content.Contains(StandardDataFormats.Text))
        {
            e.Handled = true;
            return;
        }

        // The event is marked handled before the await, because RichEditBox checks Handled as soon
        // as the handler returns to its first await.
        e.Handled = true;
        string clipboard;
        try
        {
            clipboard = await content.GetTextAsync();
        }
        catch
        {
            // If the clipboard text cannot be read, the paste is dropped silently. The editor and
            // value stay unchanged.
            return;
        }

        var selection = Editor.Document.Selection;
        var selected = selection.Text ?? string.Empty;

        var pastedUrl = CommentLinkRules.PastedUrl(clipboard);
        var selectedWasUrl = CommentLinkRules.PastedUrl(selected) != null;

        // Suppresses OnTextChanged while the paste is applied. The value is read once and Edited
        // is raised once afterwards, instead of once for each change to the document.
        _applyingValue = true;
        try
        {
            // A URL pasted over selected non-URL text links that text; anything else is
            // inserted as plain text.
            if (pastedUrl != null && !string.IsNullOrWhiteSpace(selected) && !selectedWasUrl)
            {
                selection.CharacterFormat.ForegroundColor = LinkColor;
                selection.CharacterFormat.Underline = UnderlineType.Single;
                selection.Link = "\"" + pastedUrl.AbsoluteUri + "\"";
                // Collapsing to the end puts the caret after the linked text.
                selection.Collapse(false);
                _hasLinks = true;
            }
            else
            {
                // CRLF is converted first, so that a Windows line ending becomes one paragraph
                // mark rather than two.
                selection.SetText(TextSetOptions.None, clipboard.Replace("\r\n", "\r").Replace("\n", "\r"));
                selection.Collapse(false);
            }
        }
        finally
        {
            _applyingValue = false;
        }

        _value = ReadValue();
        UpdatePlaceholder();
        UpdateHeight();
        Edited?.Invoke();
    }

    private void OnEditorKeyDown(object sender, KeyRoutedEventArgs e)
    {
        switch (e.Key)
        {
            case VirtualKey.Enter:
                // Shift+Enter, or a submit handler that is missing or returns false, lets
                // RichEditBox insert a line break.
                if (!ShiftDown() && (SubmitRequested?.Invoke() ?? false))
                {
                    e.Handled = true;
                }

                break;
            case VirtualKey.Escape:
                // If no handler is set, or the handler returns false, Escape is passed on to the
                // editor.
                if (EscapeRequested?.Invoke() ?? false)
                {
                    e.Handled = true;
                }

                break;
        }
    }

    private static bool ShiftDown() =>
        InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift)
            .HasFlag(CoreVirtualKeyStates.Down);

    // --- layout ---------------------------------------------------------------------------

    private ScrollViewer? _internalScrollViewer;

    private void OnEditorLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire more than once, for example when the control is re-added to the tree.
        // This guard prevents a second ViewChanged subscription.
        if (_internalScrollViewer != null)
        {
            return;
        }

        // Locate the editor's internal ScrollViewer by visual-tree walk and subscribe.
        _internalScrollViewer = FindDescendantScrollViewer(Editor);
        if (_internalScrollViewer != null)
        {
            _internalScrollViewer.ViewChanged += OnInternalScrollViewChanged;
        }
    }

    private void OnInternalScrollViewChanged(object? sender, ScrollViewerViewChangedEventArgs e)
    {
        // Fires when the editor content is scrolled past its first visual line
        // or back to the top.
        ScrolledPastFirstLine?.Invoke(_internalScrollViewer!.VerticalOffset > 0.5);
    }

    private static ScrollViewer? FindDescendantScrollViewer(DependencyObject root)
    {
        var count = VisualTreeHelper.GetChildrenCount(root);
        for (var i = 0; i < count; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            if (child is ScrollViewer sv)
            {
                return sv;
            }

            var nested = FindDescendantScrollViewer(child);
            if (nested != null)
            {
                return nested;
            }
        }

        return null;
    }

    private void UpdatePlaceholder()
    {
        // The placeholder follows the same leading indent as the text.
        PlaceholderText.Visibility = _value.IsEmpty ? Visibility.Visible : Visibility.Collapsed;
        PlaceholderText.Margin = new Thickness(_leadingExclusionWidth, 0, 0, 0);
    }

    private void UpdateHeight()
    {
        // Before the first layout, ActualWidth is 0, so the height is measured with unlimited
        // width.
        var width = Editor.ActualWidth > 0 ? Editor.ActualWidth : double.PositiveInfinity;
        // Clear the explicit Height so Measure reports the content's own height.
        Editor.Height = double.NaN;
        Editor.Measure(new Size(width, double.PositiveInfinity));
        var desired = Editor.DesiredSize.Height;
        Editor.Height = Math.Clamp(desired, MinEditorHeight, MaxEditorHeight);
        // The scroll bar is shown only when the content is taller than the cap, so the editor
        // stays borderless while it is still growing.
        ScrollViewer.SetVerticalScrollBarVisibility(
            Editor,
            desired > MaxEditorHeight ? ScrollBarVisibility.Auto : ScrollBarVisibility.Hidden);
    }

    /// <summary>
    /// Indent every paragraph of the document by <see cref="LeadingExclusionWidth"/>
    /// (pixels converted to points).
    /// </summary>
    private void ApplyLeadingExclusion()
    {
        var doc = Editor.Document;
        // The full document range, including the trailing paragraph mark, so that every paragraph
        // gets the indent.
        var range = doc.GetRange(0, DocumentLength(doc));

        // Converts pixels at 96 DPI to points at 72 per inch. For example, a width of 48 px gives
        // an indent of 36 pt.
        var indentPoints = (float)(_leadingExclusionWidth * 72 / 96);
        range.ParagraphFormat.SetIndents(indentPoints, 0, 0);
        UpdatePlaceholder();
    }

    /// <summary>Link text color.</summary>
    private static Color LinkColor => BrushColor("IxdalorBlue300Brush");

    /// <summary>Reads a theme brush color so the link color follows the active theme,
    /// falling back to steel blue.</summary>
    private static Color BrushColor(string key) =>
        Application.Current.Resources[key] is SolidColorBrush brush
            ? brush.Color
            : UiColors.SteelBlue;
}

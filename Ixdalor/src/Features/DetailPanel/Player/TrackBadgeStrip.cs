/*
 * Builds a horizontal row of track badges from a list of player tracks. Video tracks become
 * segments in one bordered capsule, and audio tracks become either a second capsule or one
 * collapsed chip when both would not fit in AvailableWidth. Callers set AvailableWidth and then
 * call Update, which stores the tracks, selection and list state and rebuilds every child from
 * scratch. Each segment is recorded by key so TryGetBadgeElement can locate it later. Taps are
 * only reported through TrackTapped and AudioListToggleRequested; the subscriber changes state and
 * calls Update again. HandCursorGrid wraps a single child and shows a hand cursor over it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// Status-badge strip. Video channels are individual segments in one shared capsule; the audio
/// tracks render either as their own capsule (after the video one) or as one collapsed chip with
/// a chevron that toggles the audio track list.
/// </summary>
public sealed class TrackBadgeStrip : StackPanel
{
    /// <summary>
    /// Set by BuildCollapsedAudio and reset to null on every rebuild; exposed through
    /// CollapsedAudioElement and used as the fallback target in TryGetBadgeElement.
    /// </summary>
    private FrameworkElement? _audioCollapsed;
    private FontIcon? _audioChevron;
    /// <summary>
    /// Selection from the latest Update; segments compare their key against it to pick the strong
    /// wash and to keep hover from overwriting that wash.
    /// </summary>
    private PlayerTrackKey? _selectedTrack;
    private bool _showAudioList;
    private PlayerTrackKey? _hoverTrack;
    private bool _hoverCollapsed;
    /// <summary>
    /// Maps each track key to the badge built in the current rebuild; cleared at the start of
    /// Rebuild and stripped of audio keys when audio collapses.
    /// </summary>
    private readonly Dictionary<PlayerTrackKey, FrameworkElement> _segments = new();
    private IReadOnlyList<PlayerTrack> _tracks = Array.Empty<PlayerTrack>();

    /// <summary>
    /// Width the hosting column can spare (set before each <see cref="Update"/>). When the
    /// audio capsule plus the video capsule would exceed it, the audio capsule collapses into
    /// the single expandable "A1-N" chip.
    /// </summary>
    public double AvailableWidth { get; set; }

    public TrackBadgeStrip()
    {
        Orientation = Orientation.Horizontal;
        // This spacing also enters the fit check in Rebuild as the gap between the video capsule
        // and the audio element.
        Spacing = 10;
    }

    public event Action<PlayerTrackKey>? TrackTapped;
    public event Action? AudioListToggleRequested;
    /// <summary>
    /// Result of the last rebuild's fit check; false whenever there are no audio tracks.
    /// </summary>
    public bool IsAudioCollapsed { get; private set; }
    public FrameworkElement? CollapsedAudioElement => _audioCollapsed;

    /// <summary>
    /// Looks the key up among badges from the current build; an audio track hidden inside the
    /// collapsed chip resolves to the chip, and any other miss returns null.
    /// </summary>
    public FrameworkElement? TryGetBadgeElement(PlayerTrackKey key)
    {
        if (_segments.TryGetValue(key, out var el)) return el;
        var t = _tracks.FirstOrDefault(x => x.Key == key);
        return t?.Role == PlayerTrackRole.Audio && IsAudioCollapsed ? _audioCollapsed : null;
    }

    /// <summary>
    /// There is no diffing: every call replaces all children, so hover washes on earlier badges are
    /// discarded.
    /// </summary>
    public void Update(IReadOnlyList<PlayerTrack> tracks, PlayerTrackKey? selectedTrack, bool showAudioList)
    {
        _tracks = tracks;
        _selectedTrack = selectedTrack;
        _showAudioList = showAudioList;
        Rebuild();
    }

    private void Rebuild()
    {
        // Clearing the map here keeps stale keys from pointing at detached elements from the
        // previous build.
        Children.Clear();
        _segments.Clear();
        _audioCollapsed = null;
        _audioChevron = null;

        // Sorted by Index so segments read in track order; tracks with any other role are not
        // shown.
        var videos = _tracks.Where(t => t.Role == PlayerTrackRole.Video).OrderBy(t => t.Index).ToList();
        var audio = _tracks.Where(t => t.Role == PlayerTrackRole.Audio).OrderBy(t => t.Index).ToList();

        FrameworkElement? videoCapsule = null;
        if (videos.Count > 0)
        {
            videoCapsule = BuildCapsule(videos);
            Children.Add(videoCapsule);
        }

        if (audio.Count > 0)
        {
            var fullAudioCapsule = BuildCapsule(audio);
            // Measured with unbounded size so the check uses the capsule's natural width,
            // independent of the current layout.
            fullAudioCapsule.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
            double videoWidth = 0;
            if (videoCapsule is not null)
            {
                videoCapsule.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
                // Spacing is added because the StackPanel inserts that gap between the video
                // capsule and whatever audio element follows it.
                videoWidth = videoCapsule.DesiredSize.Width + Spacing;
            }
            // An AvailableWidth of zero or less disables collapsing. Example: video 120 plus
            // spacing 10 gives 130, and audio 200 makes 330; with 300 available the audio
            // collapses, while with 400 it stays as a capsule.
            IsAudioCollapsed = AvailableWidth > 0 && videoWidth + fullAudioCapsule.DesiredSize.Width > AvailableWidth;
            if (IsAudioCollapsed)
            {
                // BuildCapsule registered the audio segments while building the measured capsule;
                // removing them makes TryGetBadgeElement fall back to the chip.
                foreach (var t in audio) _segments.Remove(t.Key);
                Children.Add(BuildCollapsedAudio(audio));
            }
            else
            {
                Children.Add(fullAudioCapsule);
            }
        }
        else
        {
            IsAudioCollapsed = false;
        }
    }

    /// <summary>
    /// Lays out the segments in a bordered row with 1px dividers between them; each segment adds
    /// itself to _segments as a side effect.
    /// </summary>
    private Border BuildCapsule(IReadOnlyList<PlayerTrack> tracks)
    {
        var row = new StackPanel { Orientation = Orientation.Horizontal };
        for (int i = 0; i < tracks.Count; i++)
        {
            if (i > 0) row.Children.Add(new Microsoft.UI.Xaml.Shapes.Rectangle { Width = 1, Fill = Brush("IxdalorBlueGray500Brush") });
            row.Children.Add(BuildSegment(tracks[i]));
        }
        return new Border
        {
            Background = Brush("IxdalorBlueGray750Brush"),
            BorderBrush = Brush("IxdalorBlueGray500Brush"),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(4),
            Child = row,
        };
    }

    private FrameworkElement BuildSegment(PlayerTrack track)
    {
        bool ready = track.State == PlayerTrackState.Ready;
        var statusColor = StatusColor(ready);
        bool isSelected = _selectedTrack == track.Key;
        // Wash alpha is chosen in order: selected 0.28, muted 0.045, ready 0.09, otherwise 0.12. A
        // selected muted track therefore still gets 0.28.
        double baseWash = isSelected ? 0.28 : track.Muted ? 0.045 : ready ? 0.09 : 0.12;

        var label = new TextBlock
        {
            Text = track.Label,
            Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["IxdalorLabelSm"],
            Foreground = isSelected ? Brush("IxdalorNeutral0Brush") : Brush("IxdalorBlueGray100Brush"),
            Opacity = track.Muted ? 0.45 : 1,
            Margin = new Thickness(10, 6, 10, 9),
        };
        // 3px status line along the bottom edge (dims with the muted state).
        var underline = new Microsoft.UI.Xaml.Shapes.Rectangle
        {
            Height = 3,
            Fill = new SolidColorBrush(statusColor),
            Opacity = track.Muted ? 0.45 : 1,
            VerticalAlignment = VerticalAlignment.Bottom,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        var cell = new Grid { Background = new SolidColorBrush(WithAlpha(statusColor, baseWash)) };
        cell.Children.Add(label);
        cell.Children.Add(underline);
        var badge = new HandCursorGrid { Child = cell };
        var key = track.Key;
        // The tap is marked handled so it does not bubble further; the strip only reports the key
        // and waits for a new Update to show the selection.
        badge.Tapped += (_, e) => { e.Handled = true; TrackTapped?.Invoke(key); };
        // Hover wash replaces the resting one; the selected badge keeps its wash.
        badge.PointerEntered += (_, _) =>
        {
            _hoverTrack = key;
            // Unselected badges take a 0.17 hover wash.
            if (_selectedTrack != key) cell.Background = new SolidColorBrush(WithAlpha(statusColor, 0.17));
        };
        badge.PointerExited += (_, _) =>
        {
            if (_hoverTrack == key) _hoverTrack = null;
            // On exit, the baseWash captured at build time is restored.
            if (_selectedTrack != key) cell.Background = new SolidColorBrush(WithAlpha(statusColor, baseWash));
        };
        _segments[key] = badge;
        return badge;
    }

    /// <summary>
    /// Expand chip replacing the audio capsule when it won't fit ("A1-5" plus chevron inside the
    /// chip): all track indices, green only when every audio track is ready, one click toggles
    /// the audio list.
    /// </summary>
    private FrameworkElement BuildCollapsedAudio(IReadOnlyList<PlayerTrack> audio)
    {
        // Status is green only when every audio track is ready; a single track that is not ready
        // turns the chip red.
        bool ready = audio.All(t => t.State == PlayerTrackState.Ready);
        var statusColor = StatusColor(ready);
        // The chip counts as active when the audio list is shown or when the selected key belongs
        // to one of these audio tracks; an active chip keeps its strong wash on hover.
        bool active = _showAudioList || _selectedTrack is { } sel && audio.Any(t => t.Key == sel);
        double wash = active ? 0.28 : ready ? 0.09 : 0.12;

        // The label uses 1-based indices of the first and last sorted tracks, so indices 0 to 4
        // give "A1-5" and a lone index 2 gives "A3"; gaps in between are not shown. Rebuild only
        // calls this with a non-empty list.
        int first = audio[0].Index + 1, last = audio[^1].Index + 1;
        var label = new TextBlock
        {
            Text = first == last ? $"A{first}" : $"A{first}-{last}",
            Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["IxdalorLabelSm"],
            Foreground = active ? Brush("IxdalorNeutral0Brush") : Brush("IxdalorBlueGray100Brush"),
        };
        // Rotated 180 degrees while the list is shown; the 0.5 origin makes it turn around its
        // centre.
        var chevron = new FontIcon
        {
            Glyph = "\uE70D",
            FontSize = 8,
            Foreground = Brush("IxdalorBlueGray300Brush"),
            RenderTransformOrigin = new Windows.Foundation.Point(0.5, 0.5),
            RenderTransform = new RotateTransform { Angle = _showAudioList ? 180 : 0 },
        };
        _audioChevron = chevron;
        var content = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 5,
            Margin = new Thickness(10, 6, 10, 9),
            VerticalAlignment = VerticalAlignment.Center,
        };
        content.Children.Add(label);
        content.Children.Add(chevron);
        // 3px status line along the bottom edge.
        var underline = new Microsoft.UI.Xaml.Shapes.Rectangle
        {
            Height = 3,
            Fill = new SolidColorBrush(statusColor),
            VerticalAlignment = VerticalAlignment.Bottom,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        var cell = new Grid { Background = new SolidColorBrush(WithAlpha(statusColor, wash)) };
        cell.Children.Add(content);
        cell.Children.Add(underline);
        var chip = new HandCursorGrid
        {
            Background = Brush("IxdalorBlueGray750Brush"),
            BorderBrush = Brush("IxdalorBlueGray500Brush"),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(4),
            Child = cell,
        };
        // Only requests the toggle; _showAudioList changes through the next Update.
        chip.Tapped += (_, e) => { e.Handled = true; AudioListToggleRequested?.Invoke(); };
        chip.PointerEntered += (_, _) => { _hoverCollapsed = true; if (!active) cell.Background = new SolidColorBrush(WithAlpha(statusColor, 0.17)); };
        chip.PointerExited += (_, _) => { _hoverCollapsed = false; if (!active) cell.Background = new SolidColorBrush(WithAlpha(statusColor, wash)); };
        _audioCollapsed = chip;
        return chip;
    }

    /// <summary>Theme status colors (green/red).</summary>
    private static Color StatusColor(bool ready) =>
        ((SolidColorBrush)Microsoft.UI.Xaml.Application.Current.Resources[ready ? "IxdalorGreenMutedBrush" : "IxdalorRedMutedBrush"]).Color;

    /// <summary>
    /// Keeps the RGB channels and replaces alpha with the opacity scaled to 0-255, so 0.28 gives
    /// round(71.4), which is 71.
    /// </summary>
    private static Color WithAlpha(Color c, double opacity) =>
        Color.FromArgb((byte)Math.Round(opacity * 255), c.R, c.G, c.B);

    /// <summary>
    /// Reads an application resource by key and casts it, so each key passed here must name a
    /// Brush.
    /// </summary>
    private static Brush Brush(string key) => (Brush)Microsoft.UI.Xaml.Application.Current.Resources[key];
}

/// <summary>A clickable container showing the standard hand cursor over its whole bounds.</summary>
public sealed class HandCursorGrid : Grid
{
    public HandCursorGrid()
    {
        // ProtectedCursor applies the hand cursor over the grid's own bounds.
        ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.Hand);
    }

    /// <summary>The single wrapped content element.</summary>
    public UIElement? Child
    {
        get => Children.Count > 0 ? Children[0] : null;
        set
        {
            // Clearing first keeps the grid holding at most one element; assigning null leaves it
            // empty.
            Children.Clear();
            if (value is not null) Children.Add(value);
        }
    }
}

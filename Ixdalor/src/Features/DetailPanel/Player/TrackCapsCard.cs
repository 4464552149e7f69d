using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// The card a track badge opens: the track's label and state, what its stream carries (codec,
/// picture, rate, channels, depth, bitrate) and, for audio, a mute toggle. Rows with no value are
/// left out rather than shown as zero.
/// </summary>
public sealed class TrackCapsCard : UserControl
{
    private static Style LabelSm => (Style)Application.Current.Resources["IxdalorLabelSm"];
    private static Style LabelMd => (Style)Application.Current.Resources["IxdalorLabelMd"];

    private readonly StackPanel _rows = new() { Spacing = 4 };
    private PlayerTrack? _track;

    public TrackCapsCard()
    {
        Content = new Border
        {
            Child = _rows,
            Padding = new Thickness(12),
            CornerRadius = new CornerRadius(8),
            Background = Brush("IxdalorBlueGray900Brush"),
        };
    }

    public event Action<PlayerTrackKey>? MuteToggled;

    public void Update(PlayerTrack track, bool isRemoteSession)
    {
        _track = track;
        _rows.Children.Clear();
        _rows.Children.Add(Text($"{track.Label} · {track.State}", LabelMd, "IxdalorTextPrimaryBrush"));
        if (track.State == PlayerTrackState.Failed && track.FailureReason is { } reason)
        {
            _rows.Children.Add(Text(reason, LabelSm, "IxdalorStatusErrorTextBrush"));
        }

        // The received stream's caps first; a failed or local track shows what the file itself holds.
        var caps = track.Caps ?? track.StreamCaps ?? track.SourceCaps;
        if (caps is not null)
        {
            foreach (var (name, value) in Rows(caps))
            {
                _rows.Children.Add(Text($"{name}  {value}", LabelSm, "IxdalorTextSecondaryBrush"));
            }
        }

        if (isRemoteSession && track.SourceCaps is { Codec: { } sourceCodec } && caps != track.SourceCaps)
        {
            _rows.Children.Add(Text($"Source  {sourceCodec}", LabelSm, "IxdalorTextMutedBrush"));
        }

        if (track.Role == PlayerTrackRole.Audio)
        {
            var mute = new Button { Content = new TextBlock { Text = track.Muted ? "Unmute" : "Mute", Style = LabelSm }, Margin = new Thickness(0, 6, 0, 0) };
            mute.Click += (_, _) => { if (_track is { } t) MuteToggled?.Invoke(t.Key); };
            _rows.Children.Add(mute);
        }
    }

    private static IEnumerable<(string Name, string Value)> Rows(PlayerTrackCaps caps)
    {
        if (caps.Codec is { } codec) yield return ("Codec", codec);
        if (caps.Width is { } w && caps.Height is { } h) yield return ("Picture", $"{w}×{h}");
        if (caps.FrameRateNumerator is { } num && caps.FrameRateDenominator is { } den and > 0)
            yield return ("Frame rate", ((double)num / den).ToString("0.###", CultureInfo.InvariantCulture) + " fps");
        if (caps.SampleRate is { } rate) yield return ("Sample rate", $"{rate} Hz");
        if (caps.Channels is { } channels) yield return ("Channels", caps.ChannelLayout is { } layout ? $"{channels} ({layout})" : $"{channels}");
        else if (caps.ChannelLayout is { } layoutOnly) yield return ("Channels", layoutOnly);
        if (caps.BitDepth is { } depth) yield return ("Bit depth", $"{depth}-bit");
        if (caps.BitRate is { } bits) yield return ("Bitrate", (bits / 1000.0).ToString("0", CultureInfo.InvariantCulture) + " kb/s");
    }

    private static TextBlock Text(string text, Style style, string brushKey) =>
        new() { Text = text, Style = style, TextWrapping = TextWrapping.Wrap, Foreground = Brush(brushKey) };

    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
}

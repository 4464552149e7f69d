using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Features.DetailPanel.Player;

/// <summary>
/// The list the collapsed audio chip opens: one row per audio track with its label and state;
/// picking a row selects the track, its speaker button mutes or unmutes it.
/// </summary>
public sealed class AudioTrackListPanel : UserControl
{
    private static Style LabelSm => (Style)Application.Current.Resources["IxdalorLabelSm"];

    private readonly StackPanel _rows = new() { Spacing = 2 };

    public AudioTrackListPanel()
    {
        Content = new Border
        {
            Child = _rows,
            Padding = new Thickness(6),
            CornerRadius = new CornerRadius(8),
            Background = Brush("IxdalorBlueGray900Brush"),
        };
    }

    public event Action<PlayerTrackKey>? TrackSelected;
    public event Action<PlayerTrackKey>? MuteToggled;

    public void Update(IReadOnlyList<PlayerTrack> tracks)
    {
        _rows.Children.Clear();
        foreach (var track in tracks)
        {
            var key = track.Key;
            var pick = new Button
            {
                Content = new TextBlock { Text = $"{track.Label}  {track.State}", Style = LabelSm },
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left,
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
            };
            pick.Click += (_, _) => TrackSelected?.Invoke(key);
            var mute = new Button
            {
                Content = new FontIcon { Glyph = track.Muted ? "\uE74F" : "\uE767", FontSize = 11 },
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderThickness = new Thickness(0),
            };
            ToolTipService.SetToolTip(mute, track.Muted ? "Unmute" : "Mute");
            mute.Click += (_, _) => MuteToggled?.Invoke(key);

            var row = new Grid { ColumnSpacing = 4, Opacity = track.State == PlayerTrackState.Failed ? 0.5 : 1.0 };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(mute, 1);
            row.Children.Add(pick);
            row.Children.Add(mute);
            _rows.Children.Add(row);
        }
    }

    private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
}

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// Renders the Share tab's segmented control, so both tabs light up through one code path
/// instead of each reaching for the same two buttons and content elements.
/// </summary>
internal static class ShareTabUi
{
  /// <summary>
  /// One brush instance is shared by every button this renders, for both tabs.
  /// </summary>
  private static readonly Brush Transparent = new SolidColorBrush(Microsoft.UI.Colors.Transparent);

  /// <summary>The caption the link half starts out with, before its frame has resolved.</summary>
  public const string QrCaption = "Scan to open the upload on another device";

  /// <summary>
  /// The caption an item's own frame gets.
  /// </summary>
  /// <remarks>
  /// Names the link's workflow: "the upload" reads as a mistake once the link is a review or
  /// a download.
  /// </remarks>
  public static string QrCaptionFor(LinkType type) =>
    $"Scan to open the {LinkTypes.Slug(type)} on another device";

  /// <param name="qrActive">True for the QR tab.</param>
  public static void Render(bool qrActive, Button linkButton, Button qrButton, UIElement copyContent, UIElement qrView)
  {
    // Brushes are looked up in the application resources on each render, not cached.
    var segment = Brush("IxdalorBlueGray700Brush");
    var primary = Brush("IxdalorTextPrimaryBrush");
    var muted = Brush("IxdalorTextMutedBrush");

    // One flag drives both buttons and both content halves, so exactly one segment is lit and
    // exactly one half is visible.
    linkButton.Background = qrActive ? Transparent : segment;
    qrButton.Background = qrActive ? segment : Transparent;
    linkButton.Foreground = qrActive ? muted : primary;
    qrButton.Foreground = qrActive ? primary : muted;

    copyContent.Visibility = qrActive ? Visibility.Collapsed : Visibility.Visible;
    qrView.Visibility = qrActive ? Visibility.Visible : Visibility.Collapsed;
  }

  private static Brush Brush(string key) => (Brush)Application.Current.Resources[key];
}

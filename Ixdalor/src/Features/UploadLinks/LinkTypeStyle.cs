using Windows.UI;

namespace Ixdalor.Features.UploadLinks;

/// <summary>What tells a workflow link from its siblings on the Network screen.</summary>
public static class LinkTypeStyle
{
  /// <summary>The workflow's icon-font glyph.</summary>
  public static string Glyph(this LinkType type) => type switch
  {
    LinkType.Upload => "\uE898",
    LinkType.Download => "\uE896",
    _ => "\uE90A",
  };

  /// <summary>Full-strength ink for the tile's edge and glyph.</summary>
  public static Color Ink(this LinkType type) => type switch
  {
    // #00a3ff, #00ffe0, #ff3cbd
    LinkType.Upload => Color.FromArgb(0xFF, 0x00, 0xA3, 0xFF),
    LinkType.Download => Color.FromArgb(0xFF, 0x00, 0xFF, 0xE0),
    _ => Color.FromArgb(0xFF, 0xFF, 0x3C, 0xBD),
  };

  /// <summary>A wash of the ink for the tile's fill.</summary>
  /// <remarks>The ink itself at a low alpha.</remarks>
  public static Color Tint(this LinkType type) => type switch
  {
    LinkType.Upload => Color.FromArgb(0x24, 0x00, 0xA3, 0xFF),
    LinkType.Download => Color.FromArgb(0x1A, 0x00, 0xFF, 0xE0),
    _ => Color.FromArgb(0x24, 0xFF, 0x3C, 0xBD),
  };
}

using Ixdalor.Core.Components;
using System;
using System.Text;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// QR-code preparation for a link: the file name of the downloadable QR code
/// and the <see cref="QrCodeViewModel"/> for the link's page.
///
/// Kept separate from <see cref="UploadLinkSharing"/>, which needs no rendering.
/// </summary>
internal static class UploadLinkQrCodeNaming
{
    /// <summary>File name for the downloadable QR code: <c>&lt;name&gt;-ixdalor-&lt;type&gt;</c>.</summary>
    public static string DownloadFileName(string name, LinkType type = LinkType.Upload)
    {
        // Keep letters and digits of any script, plus hyphens, underscores and spaces.
        var cleaned = new StringBuilder(name.Length);
        foreach (var c in name)
            if (char.IsLetterOrDigit(c) || c is '-' or '_' or ' ')
                cleaned.Append(c);
        // Spaces and underscores both become hyphens, and runs of them collapse because empty
        // entries are dropped; "My  Q3_report!" gives "My-Q3-report". Existing hyphens stay, so "a
        // - b" gives "a---b".
        var parts = cleaned.ToString().Split([' ', '_'], StringSplitOptions.RemoveEmptyEntries);
        var slug = string.Join("-", parts);

        // A name with no kept characters falls back to the type slug, so an upload link named
        // "!!!" becomes "<slug>-link-ixdalor-<slug>".
        return $"{(slug.Length == 0 ? LinkTypes.Slug(type) + "-link" : slug)}-ixdalor-{LinkTypes.Slug(type)}";
    }

    /// <summary>The <see cref="QrCodeViewModel"/> for a link's page.</summary>
    public static QrCodeViewModel CreateForLink(string url, string name, LinkType type, IntPtr windowHandle) => new(url, DownloadFileName(name, type))
    {
        WindowHandle = windowHandle
    };
}

namespace Ixdalor.Features.Comments.Core;

using System.Text.RegularExpressions;

/// <summary>The shared safety policy for every comment link: only absolute http(s) URLs
/// with a host are accepted.</summary>
public static class CommentLinkRules
{
    private const string TrailingPunctuation = ".,;:!?\"'";

    private static readonly Regex UrlPattern = new(
        "https?://[^\\s]+",
        RegexOptions.IgnoreCase | RegexOptions.Compiled);

    public static Uri? SafeUrl(string? href)
    {
        // Relative or unparseable input, including null, yields null.
        if (!Uri.TryCreate(href, UriKind.Absolute, out var uri))
        {
            return null;
        }

        // Only http and https pass, so schemes such as javascript: or file: are rejected.
        var scheme = uri.Scheme.ToLowerInvariant();
        if (scheme != "http" && scheme != "https")
        {
            return null;
        }

        // Rejects absolute http URIs whose host is empty.
        return string.IsNullOrEmpty(uri.Host) ? null : uri;
    }

    /// <summary>A safe absolute URL that stands alone once trimmed — whitespace inside
    /// fails. Surrounding whitespace, such as a trailing newline, is ignored.</summary>
    public static Uri? PastedUrl(string pasteboardString)
    {
        var url = pasteboardString.Trim();
        // Rejects blank input and any text with inner whitespace, so a URL inside a sentence is
        // not taken as a link.
        if (url.Length == 0 || url.Any(char.IsWhiteSpace))
        {
            return null;
        }

        return SafeUrl(url);
    }

    /// <summary>One raw-string segment: linked when <see cref="Url" /> present.</summary>
    public readonly record struct LinkSegment(string Text, Uri? Url);

    /// <summary>Splits content into raw-text segments and safe link segments. Trailing
    /// punctuation is left out of a link; unsafe URL matches stay raw text.</summary>
    public static IReadOnlyList<LinkSegment> LinkSegments(string? content)
    {
        if (string.IsNullOrEmpty(content))
        {
            // Null or empty input gives one segment holding that same value, not an empty list.
            return new[] { new LinkSegment(content!, null) };
        }

        var segments = new List<LinkSegment>();
        var index = 0;
        foreach (Match match in UrlPattern.Matches(content))
        {
            var start = match.Index;
            var length = match.Length;
            while (length > 0 && TrailingPunctuation.IndexOf(content[start + length - 1]) >= 0)
            {
                length--;
            }

            var candidate = content.Substring(start, length);
            var url = SafeUrl(candidate);
            if (url is null)
            {
                // An unsafe match stays inside the surrounding raw text because index is not
                // advanced.
                continue;
            }

            if (start > index)
            {
                segments.Add(new LinkSegment(content.Substring(index, start - index), null));
            }

            segments.Add(new LinkSegment(candidate, url));
            // Resumes after the trimmed link, so the stripped punctuation lands in the next raw
            // segment.
            index = start + length;
        }

        if (index < content.Length)
        {
            segments.Add(new LinkSegment(content.Substring(index), null));
        }

        // With no safe links and no text left over, the whole content comes back as one raw
        // segment.
        return segments.Count == 0 ? new[] { new LinkSegment(content, null) } : segments;
    }
}

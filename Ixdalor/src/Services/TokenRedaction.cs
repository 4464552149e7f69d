using System;
using System.Text.RegularExpressions;

namespace Ixdalor.Services;

/// <summary>
/// Scrubs sensitive material from free-form text before it reaches a log.
/// Mirrors Qt's <c>Log::redactTokens</c> (peer repo <c>Qt/src/log.cpp</c>) so
/// WinUI cannot leak bearer tokens, access tokens, or session material that a
/// .NET exception message happens to echo.
///
/// Patterns (each is case-insensitive and matches the value plus any
/// immediately-following whitespace/punctuation up to a delimiter):
///   Bearer &lt;token&gt;          →  Bearer ***
///   access_token=&lt;token&gt;    →  access_token=***
///   accessToken=&lt;token&gt;     →  accessToken=***
///   session_bound_key=&lt;key&gt; →  session_bound_key=***
///   sessionBoundKey=&lt;key&gt;   →  sessionBoundKey=***
/// </summary>
public static class TokenRedaction
{
    // Bearer schemes word-boundary as well, so "Bearer" alone synthesis doesn't
    // survive. Value pattern stops at whitespace, comma, ampersand, quotes,
    // or JSON closing braces — anything that would mark the token ended.
    private static readonly Regex BearerPattern = new(
        @"(?i)\bBearer\s+[^\s,&""'\}\]]+",
        RegexOptions.Compiled);

    /// <summary>
    /// The value runs up to whitespace, comma, ampersand, a quote or a closing brace or bracket, so
    /// "access_token=abc&amp;x=1" keeps "&amp;x=1".
    /// </summary>
    private static readonly Regex AccessTokenQueryPattern = new(
        @"(?i)(access_token|accessToken|access_token_encrypted|session_bound_key|sessionBoundKey)=[^\s,&""'\}\]]+",
        RegexOptions.Compiled);

    /// <summary>
    /// Return a copy of <paramref name="text"/> with any known bearer/query
    /// token material replaced by the literal '***'. Safe to call on any
    /// string; untrusted input (e.g. raw server body, exception Messages from
    /// HTTP clients) always goes through this gate before it is logged.
    /// </summary>
    public static string Redact(string? text)
    {
        // Null returns an empty string and empty returns itself, so the result is never null.
        if (string.IsNullOrEmpty(text))
            return text ?? string.Empty;

        // The scheme is written back as "Bearer", so "bearer xyz" becomes "Bearer ***" and the
        // original casing is lost.
        var result = BearerPattern.Replace(text, "Bearer ***");
        // The "$1" keeps whichever field name matched, including its original casing, so
        // "sessionBoundKey=abc" becomes "sessionBoundKey=***".
        result = AccessTokenQueryPattern.Replace(result, "$1=***");
        return result;
    }
}

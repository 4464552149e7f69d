using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Ixdalor.Features.Invites;

/// <summary>
/// Pure address parsing for the share picker's token editor — no UI types, so the
/// whole commit policy (delimiters, quoted regions, angle addresses, dedupe, the
/// rejected remainder) is unit-testable.
/// </summary>
public static partial class EmailParsing
{
    /// <summary>What a commit produced: the addresses that became chips and the
    /// raw text that should remain in the field.</summary>
    public readonly record struct CommitResult(IReadOnlyList<string> NewValid, string Remainder)
    {
        /// <summary>The remainder with the trailing separator the field leaves
        /// after a rejection; empty stays empty.</summary>
        public string RemainderForField =>
            Remainder.Length == 0 ? Remainder : Remainder + " ";
    }

    public static bool IsValidEmail(string email) => EmailPattern().IsMatch(email);

    /// <summary>
    /// The commit move over raw field text: valid addresses and RFC 6068
    /// mailto: / angle prefixes are extracted for chips; syntactically invalid
    /// entries remain, in order, for the user to fix. Surrounding and trailing
    /// separators are consumed (no empty chips); duplicates against existing
    /// chips and within the text are suppressed case-insensitively.
    /// </summary>
    public static CommitResult Commit(string raw, IEnumerable<string> existing)
    {
        var seen = new HashSet<string>(existing, StringComparer.OrdinalIgnoreCase);
        var valid = new List<string>();
        var rejected = new List<string>();
        foreach (var part in SplitAddressList(raw))
        {
            var entry = part.Trim();
            if (entry.Length == 0)
            {
                continue;
            }

            // An entry holding an angle address is one entry, whatever its
            // display name holds.
            if (AngleAddress().IsMatch(entry))
            {
                var angle = ExtractAddress(entry);
                if (angle.Length > 0 && IsValidEmail(angle))
                {
                    AppendIfNew(angle, valid, seen);
                }
                else
                {
                    rejected.Add(entry);
                }

                continue;
            }

            foreach (var token in entry.Split(default(char[]), System.StringSplitOptions.RemoveEmptyEntries))
            {
                var address = ExtractAddress(token);
                if (address.Length == 0)
                {
                    // Only wrapper characters ("<" or ">") — not an entry to reject.
                    continue;
                }

                if (IsValidEmail(address))
                {
                    AppendIfNew(address, valid, seen);
                }
                else
                {
                    // The raw token is kept, not the stripped address, so the field shows exactly
                    // what the user typed.
                    rejected.Add(token);
                }
            }
        }

        // Rejects rejoin with ", "; two bad tokens "foo" and "bar" leave "foo, bar".
        return new CommitResult(valid, string.Join(", ", rejected));
    }

    /// <summary>Whether free text contains at least one address Commit could
    /// chip.</summary>
    public static bool ContainsValidEmail(string input) => Commit(input, Array.Empty<string>()).NewValid.Count > 0;

    /// <summary>
    /// Comma/semicolon/tab/line-break-delimited address list where double quotes open
    /// a region whose delimiters belong to the string.
    /// </summary>
    private static List<string> SplitAddressList(string value)
    {
        var parts = new List<string>();
        var fragment = new StringBuilder();
        bool insideQuotes = false;

        foreach (var c in value)
        {
            if (c == '"')
            {
                // An unmatched quote keeps the rest of the text in one fragment, delimiters
                // included.
                insideQuotes = !insideQuotes;
                fragment.Append(c);
            }
            else if (!insideQuotes && (
                c == '\t' || c == '\n' || c == '\r' || c == ',' || c == ';'))
            {
                parts.Add(fragment.ToString());
                fragment.Clear();
            }
            else
            {
                fragment.Append(c);
            }
        }

        // The final fragment is always added, so empty input still yields one empty part, which
        // Commit skips.
        parts.Add(fragment.ToString());
        return parts;
    }

    /// <summary>The address inside an optional <c>&lt;…&gt;</c>, else the token itself.</summary>
    private static string ExtractAddress(string token)
    {
        var candidate = token;
        var match = AngleAddress().Match(token);
        if (match.Success)
        {
            candidate = match.Groups[1].Value;
        }

        candidate = candidate.Trim();
        // An RFC 6068 mailto: prefix is dropped.
        if (candidate.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
        {
            // Seven characters is the length of "mailto:".
            candidate = candidate[7..];
        }

        return candidate.Trim();
    }

    private static void AppendIfNew(string email, List<string> valid, HashSet<string> seen)
    {
        if (seen.Add(email))
        {
            valid.Add(email);
        }
    }

    /// <summary>
    /// Only shape is checked: one @, no whitespace, and a dot after the @ with text on both sides.
    /// </summary>
    [GeneratedRegex(@"^[^\s@]+@[^\s@]+\.[^\s@]+$")]
    private static partial Regex EmailPattern();

    /// <summary>
    /// Only the first bracketed pair is used, and nested brackets do not match.
    /// </summary>
    [GeneratedRegex(@"<([^<>]*)>")]
    private static partial Regex AngleAddress();
}

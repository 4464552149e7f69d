using System.Text.Json;

namespace Ixdalor.Features.Billing.Core;

/// <summary>
/// The setup session a workspace opened for adding a card, held until <c>/billing/card/return</c>
/// comes back; needed because the deep link arrives with no memory of which session asked.
/// Stored as this JSON blob.
/// </summary>
public sealed record PendingCardSetup(string WorkspaceId, Uri Url, DateTimeOffset? ExpiresAt)
{
    /// <summary>
    /// Whether it is still worth replaying to the stored URL. A session that reports no expiry is
    /// treated as usable.
    /// </summary>
    public bool IsUsable(DateTimeOffset now) => ExpiresAt is not { } at || at > now;

    /// <summary>
    /// Serializes all three properties; a null ExpiresAt round-trips as never expiring.
    /// </summary>
    public string ToJson() => JsonSerializer.Serialize(this);

    public static PendingCardSetup FromJson(string json)
    {
        // Empty or whitespace input yields null rather than a parse failure.
        if (string.IsNullOrWhiteSpace(json)) return null;
        try
        {
            // A blob with an empty workspace id or no URL counts as nothing saved, same as bad
            // JSON.
            return JsonSerializer.Deserialize<PendingCardSetup>(json) is { WorkspaceId.Length: > 0 } saved
                && saved.Url is not null
                ? saved
                : null;
        }
        catch (JsonException)
        {
            return null;
        }
    }
}

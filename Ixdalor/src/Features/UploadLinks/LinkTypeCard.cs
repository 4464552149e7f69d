namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// One link type, as the picker shows it: the title is the type itself, the pitch one line, and
/// the capability line — which is where Dormant is felt — either lit or
/// carrying the reason it is dark. A reason, when present, is spoken in the control's own
/// <c>StatusTone</c>.
///
/// The carry flags the spec gives the tile ("Downloads Original Masters · Watermarks and clips
/// won't carry") are deliberately absent: the spec leaves them under Known discrepancies →
/// Product. There is no toggle and no API field behind them.
/// </summary>
public sealed record LinkTypeCard(LinkType Type, string Pitch, string Capabilities, string? DisabledReason = null)
{
    /// <summary>
    /// A card is available exactly when it carries no reason; an empty string still counts as a
    /// reason and leaves the card dark.
    /// </summary>
    public bool IsAvailable => DisabledReason is null;
}

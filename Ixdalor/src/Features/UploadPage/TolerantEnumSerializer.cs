namespace Ixdalor.Features.UploadPage;

/// <summary>
/// Reads a GraphQL enum value off a raw response leniently, as the comments' tolerant
/// serializers do: SCREAMING_CASE is matched to the member of the same name, and a value the
/// client does not know yet reads as the out-of-range -1 marker instead of failing the whole
/// answer. A missing value is null.
/// </summary>
public static class TolerantEnumSerializer<TEnum> where TEnum : struct, Enum
{
    public static TEnum? FromWire(string? wire)
    {
        if (wire is null)
        {
            return null;
        }

        // ENUMERATION_FAILED matches EnumerationFailed once the underscores are gone.
        return Enum.TryParse(wire.Replace("_", ""), ignoreCase: true, out TEnum value) && Enum.IsDefined(value)
            ? value
            : (TEnum)(object)(-1);
    }
}

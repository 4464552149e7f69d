using System.Globalization;

namespace Ixdalor.Features.UploadPage;

/// Formats byte counts the way a person reads them: the units step with the magnitude, so a
/// 900 MB install and a 1.4 GB install stay comparable at a glance.
public static class UploadByteCount
{
    /// <summary>
    /// Sizes of a megabyte and up keep one decimal place; bytes and kilobytes are whole numbers.
    /// For example, 1,400,000,000 formats as "1.4 GB" and 999,950 as "1.0 MB".
    /// </summary>
    public static string Size(long bytes) => Text(bytes, fractionDigits: 1);

    /// The same reading for a rate: "1 MB/s". A rate is always kept to a whole number, so the
    /// figure does not flicker through a decimal point on every redraw.
    public static string Rate(double bytesPerSecond) =>
        Text((long)Math.Round(bytesPerSecond, MidpointRounding.AwayFromZero), fractionDigits: 0) + "/s";

    private static string Text(long bytes, int fractionDigits)
    {
        // Negative counts read as zero. The loop stops at "TB", so larger values stay in terabytes
        // and can show more than three digits.
        double value = Math.Max(bytes, 0);
        int unit = 0;
        while (unit < Units.Length - 1 && value >= (Digits(unit, fractionDigits) == 0 ? 999.5 : 999.95))
        {
            value /= 1000.0;
            unit++;
        }

        // Decided by what is written, not by the unit: a value that rounds to four digits in
        // the current unit is reduced once more, so no boundary renders as "1000". The 999.5
        // bound belongs to the integer rendering and the 999.95 bound to the one-decimal
        // rendering, where 999.96 already formats as 1000.0.
        int digits = Digits(unit, fractionDigits);
        return value.ToString(digits == 0 ? "0" : "0.0", CultureInfo.InvariantCulture) + " " + Units[unit];
    }

    // "B" and "KB" readings take no decimal place; every larger unit keeps the fraction digits
    // asked for.
    private static int Digits(int unit, int fractionDigits) => unit < 2 ? 0 : fractionDigits;

    /// <summary>
    /// The steps are decimal, 1000 apiece, matching the divisor in the loop.
    /// </summary>
    private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB" };
}

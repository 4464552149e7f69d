using Ixdalor.Core.Logging;
using Windows.ApplicationModel.DataTransfer;

namespace Ixdalor.Core;

/// <summary>
/// Copy plain text to the clipboard, reporting failure instead of letting it escape.
///
/// A clipboard can be unavailable (another app holds it, or the platform denied it); the
/// failure is logged and reported to the caller rather than thrown.
/// </summary>
public static class ClipboardText
{
    /// <returns><see langword="true"/> when the text is on the clipboard.</returns>
    public static bool TryCopy(string text, string logCategory, string what)
    {
        // Every clipboard step sits inside the try, because opening the data package or setting
        // content can throw when another app holds the clipboard.
        try
        {
            var content = new DataPackage();
            content.SetText(text);
            Clipboard.SetContent(content);
            return true;
        }
        catch (Exception ex)
        {
            // Only the message is logged, and the caller gets false instead of an exception.
            IxdalorLog.Warn(logCategory, $"Copy {what} failed: {ex.Message}", nameof(TryCopy));
            return false;
        }
    }
}

using Ixdalor.Core;
using Ixdalor.Core.Logging;
using Ixdalor.GraphQL;
using Ixdalor.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// Sharing affordances for a link: copy the link, and tell the recipients.
///
/// Kept separate from <see cref="UploadLinkQrCodeNaming"/> because this one needs no
/// windowing/rendering — it is a clipboard write and mailed notifications.
/// </summary>
internal static class UploadLinkSharing
{
    const string LogCategory = "UploadLinkSharing";

    /// <summary>Copies the link's URL to the clipboard; true on success.</summary>
    public static bool TryCopyUrl(string url) => ClipboardText.TryCopy(url, LogCategory, "link");

    /// <summary>True when an upload notification was sent.</summary>
    public static async Task<bool> SendNotificationAsync(
        Guid linkId, IReadOnlyList<string> emails, string message)
    {
        // Both a GraphQL error payload and a thrown exception end as false, so callers only branch
        // on the bool.
        try
        {
            var result = await IxdalorGraphQL.Client.SendUploadNotification.ExecuteAsync(
                linkId, emails, message);
            if (result.Errors is { Count: > 0 })
            {
                // Only the first server error is logged; any others are dropped from the message.
                IxdalorLog.Warn(LogCategory,
                    $"sendUploadNotification failed for {linkId}: {result.Errors[0].Message}");
                return false;
            }

            // A response with no errors but missing data is treated as not sent.
            return result.Data?.UploadLinks.SendUploadNotification ?? false;
        }
        catch (Exception ex)
        {
            // Any failure is reported as false instead of thrown.
            IxdalorLog.Warn(LogCategory,
                $"sendUploadNotification raised for {linkId}: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Send the link notification. The addresses reported by the server are
    /// returned; null means the request failed.
    /// </summary>
    public static async Task<IReadOnlyList<string>?> SendLinkNotificationAsync(
        Guid linkId, IReadOnlyList<string> emails, string message)
    {
        try
        {
            // Same contract as the upload notification, except the result is the server's address
            // list rather than a flag.
            var result = await IxdalorGraphQL.Client.SendLinkNotification.ExecuteAsync(
                linkId, emails, message);
            if (result.Errors is { Count: > 0 })
            {
                IxdalorLog.Warn(LogCategory,
                    $"links.sendNotification failed for {linkId}: {result.Errors[0].Message}");
                // Null here means failure; an empty list is a successful call that reported no
                // addresses, so callers must not treat the two alike.
                return null;
            }

            // Missing data also yields null, which reads as a failed request.
            return result.Data?.Links.SendNotification;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory,
                $"links.sendNotification raised for {linkId}: {ex.Message}");
            return null;
        }
    }
}

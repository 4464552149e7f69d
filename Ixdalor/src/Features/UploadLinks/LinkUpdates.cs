/*
 * Builds the partial link update for one settings switch and posts the update mutation, folding
 * its outcome into one boolean. Setting maps each switch key to an attrs object with only that
 * field set, and throws on an unknown key. RunAsync logs GraphQL errors and thrown exceptions
 * under the caller's category and returns false for both, so a caller such as the detail panel
 * rolls back or reports without catching anything itself.
 */
using System;
using System.Threading.Tasks;
using Ixdalor.Core.Logging;
using Ixdalor.GraphQL;
using Ixdalor.Services;

namespace Ixdalor.Features.UploadLinks;

/// <summary>Posts the link update mutation and reports whether it carried.</summary>
internal static class LinkUpdates
{
  /// <summary>The update that sets a single switch.</summary>
  public static LinkUpdateAttrs Setting(LinkSettingsSwitchKey key, bool isOn) => key switch
  {
    LinkSettingsSwitchKey.Comment => new LinkUpdateAttrs { AllowComments = isOn },
    LinkSettingsSwitchKey.Download => new LinkUpdateAttrs { AllowDownloads = isOn },
    LinkSettingsSwitchKey.Upload => new LinkUpdateAttrs { AllowUploads = isOn },
    LinkSettingsSwitchKey.RequireFolderName => new LinkUpdateAttrs { RequireFolderName = isOn },
    LinkSettingsSwitchKey.KeepFolderStructure => new LinkUpdateAttrs { KeepFolderStructure = isOn },
    _ => throw new ArgumentOutOfRangeException(nameof(key), key, null),
  };

  /// <summary>True when the server carried the change.</summary>
  public static async Task<bool> RunAsync(Guid linkId, LinkUpdateAttrs attrs, string logCategory)
  {
    try
    {
      var result = await IxdalorGraphQL.Client.UpdateLink.ExecuteAsync(linkId, attrs);
      if (result.Errors is { Count: > 0 } errors)
      {
        IxdalorLog.Warn(logCategory, $"UpdateLink failed for {linkId}: {errors[0].Message}");
        return false;
      }
      // A response with no errors still counts as failed when it carries no updated link, so an
      // empty payload rolls back just like an error.
      return result.Data?.Links.Update is not null;
    }
    catch (Exception ex)
    {
      IxdalorLog.Warn(logCategory, $"UpdateLink raised for {linkId}: {ex.Message}");
      return false;
    }
  }
}

using Google.Protobuf;
using CodecRequirements.V1;
using Entity.Agent.V1;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;
using Ixdalor.Services;

namespace Ixdalor.Features.CodecRequirements;

/// <summary>
/// Reads codec requirements and hands the player a presentation of them,
/// and tells the helper to notify a user about them.
/// </summary>
public static class CodecRequirementsLoader
{
    private const string LogCategory = "CodecRequirements";

    /// <summary>
    /// The presentation of the setup steps, built by the native library from
    /// the steps, the agents involved, the computer's name and the times of
    /// the last check and of the start of the wait. Never null: when the
    /// native side gives no answer an answered presentation that moves on
    /// to open is returned.
    /// </summary>
    public static Presentation PresentSetupSteps(
        byte[] steps, string? sri, Guid? agentId, Guid? localAgentId,
        string? computerName, DateTimeOffset checkedAt, DateTimeOffset waitingSince)
    {
        var request = new PresentRequest
        {
            Viewer = Viewer.Windows,
            Sri = sri ?? string.Empty,
            AgentId = agentId?.ToString() ?? string.Empty,
            LocalAgentId = localAgentId?.ToString() ?? string.Empty,
            ComputerName = computerName ?? string.Empty,
            NowUnixMs = DateTimeOffset.Now.ToUnixTimeMilliseconds(),
            CheckedAtUnixMs = checkedAt.ToUnixTimeMilliseconds(),
            WaitingSinceUnixMs = waitingSince.ToUnixTimeMilliseconds(),
        };

        // When the steps are unreadable the request carries no answers and
        // is marked unknown instead.
        try
        {
            // The answers are set only when the steps parse, so a request never carries both
            // answers and the unknown mark.
            request.Answers = new Answers
            {
                Results = { CodecRequirementsVfsResult.Parser.ParseFrom(steps) },
            };
        }
        catch (InvalidProtocolBufferException e)
        {
            IxdalorLog.Warn(LogCategory, $"setup steps did not parse: {e.Message}");
            request.Unknown = true;
        }

        // The request goes to the native library as serialized bytes; a null result means no
        // answer came back.
        var bytes = NativeProxyPresentation.Read(
            request.ToByteArray(),
            NativeCodecRequirements.ixdalor_codec_present);
        if (bytes is null)
        {
            IxdalorLog.Warn(LogCategory, "codec presentation had no answer");
            // Answered with the next move set to open, so the player goes on instead of stalling
            // on the overlay.
            return new Presentation { Answered = true, Next = Next.Open };
        }

        // The native bytes are trusted to parse; a parse failure here propagates to the caller.
        return Presentation.Parser.ParseFrom(bytes);
    }

    /// <summary>
    /// Asks the helper to notify a user about the setup steps still missing.
    /// False when there is nothing to report or the helper's call failed,
    /// so the caller can say the notice did not go out.
    /// </summary>
    public static async Task<bool> NotifyAsync(
        HelperClient helper, string sri, IReadOnlyCollection<CodecRequirementVfs> requirements,
        string? requesterName, string? requesterComputerName)
    {
        // An empty list sends nothing and reports false, the same as a failed call.
        if (requirements.Count == 0) return false;

        try
        {
            await helper.NotifySetupAsync(
                sri, requirements, requesterName ?? string.Empty, requesterComputerName!);
            IxdalorLog.Info(LogCategory, $"notify user [{sri}] sent");
            return true;
        }
        catch (Exception ex)
        {
            IxdalorLog.Warn(LogCategory, $"notify user [{sri}] failed: {ex.Message}");
            return false;
        }
    }
}

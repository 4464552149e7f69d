using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Google.Protobuf;
using LinkReview.V1;
using Ixdalor.Core.Logging;
using Ixdalor.Core.Models;

namespace Ixdalor.Features.ReceivePage;

/// <summary>
/// The handoff's listing brain across the native seam: what a search
/// answers, what the location line asks, whether the way to a viewer
/// exists at all. The C# pane asks a question each time it moves and
/// shows the answer.
///
/// <para>When the native library or its symbol is missing, the
/// presenter answers nothing and the caller falls back to its local
/// reading.</para>
/// </summary>
internal static partial class NativeLinkReview
{
    private const string Dll = "ixdalor_player";

    [LibraryImport(Dll)]
    internal static partial nuint ixdalor_link_review_present(
        byte[] request, nuint requestLen, byte[] @out, nuint cap);
}

/// <summary>
/// Asks the native side how to present one handoff right now and reads
/// the answer. Every caller falls back to its local reading of the
/// same inputs when the answer is missing or unreadable.
/// </summary>
public static class LinkReviewPresenter
{
    private const string LogCategory = "ReceivePage";

    public static Presentation? Present(
        ReceivedLink link,
        bool signedIn,
        IReadOnlyList<string> path,
        IReadOnlyList<LinkFolderEntry> entries,
        string search,
        ViewMode? chosenView,
        string? selected,
        bool moreToRead,
        bool moreFailed,
        bool oneFile)
    {
        PresentRequest request = new()
        {
            LinkName = link.Name,
            SenderName = link.CreatorName ?? "",
            CanComment = link.CanComment,
            CanDownload = link.CanDownload,
            SignedIn = signedIn,
            Search = search,
            ChosenView = chosenView.GetValueOrDefault(),
            Selected = selected ?? "",
            MoreToRead = moreToRead,
            MoreFailed = moreFailed,
            OneFile = oneFile,
        };
        request.Path.AddRange(path);
        request.Entries.AddRange(entries.Select(entry => new LinkReview.V1.Entry
        {
            Name = entry.Name,
            Kind = WireKind(entry.Kind),
        }));
        try
        {
            // A null result means no usable answer came back; the caller then falls back to its
            // local reading.
            byte[]? bytes = NativeProxyPresentation.Read(
                request.ToByteArray(),
                (input, length, buffer, capacity) =>
                    NativeLinkReview.ixdalor_link_review_present(input, length, buffer, capacity));
            if (bytes is null)
            {
                IxdalorLog.Warn(LogCategory, "link review presentation: no answer");
                return null;
            }
            return Presentation.Parser.ParseFrom(bytes);
        }
        catch (Exception exception) when (exception is DllNotFoundException or
            EntryPointNotFoundException or InvalidProtocolBufferException)
        {
            IxdalorLog.Warn(LogCategory, $"link review presentation failed: {exception.Message}");
            return null;
        }
    }

    /// <summary>
    /// Any kind without its own wire value, including values added later, is sent as a plain file.
    /// </summary>
    private static EntryKind WireKind(LinkEntryKind kind) => kind switch
    {
        LinkEntryKind.Folder => EntryKind.Folder,
        LinkEntryKind.Video => EntryKind.Video,
        LinkEntryKind.Audio => EntryKind.Audio,
        LinkEntryKind.Image => EntryKind.Image,
        _ => EntryKind.File,
    };
}

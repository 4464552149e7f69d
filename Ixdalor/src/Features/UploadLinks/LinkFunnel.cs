using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using Ixdalor.Features.ReceivePage;

namespace Ixdalor.Features.UploadLinks;

/// <summary>
/// The link lifecycle as a funnel an operator can read. Each step a link takes between being made and landing is
/// one event with one shape: a name and a set of string properties. The steps are type chosen, shared, opened,
/// download started, download completed or failed, back to the app, and create-account clicked.
///
/// The package owns the names and the properties, so no surface can drift the vocabulary. It is pure data in and
/// out: the package builds each event and hands it to whatever transport the app has wired in through
/// <see cref="LinkFunnel.Sink"/>. Until a transport is wired, the sink ignores what it is given.
/// </summary>
public sealed record LinkFunnelEvent(
    string Name,
    IReadOnlyDictionary<string, string> Properties)
{
    /// <summary>
    /// The event with its properties extended by a <c>link_ref</c> fingerprint of the link's id. Without an id
    /// the event stays the event it was.
    /// </summary>
    public LinkFunnelEvent About(Guid? linkId) => linkId is { } id
        ? this with {Properties = new Dictionary<string, string>(Properties) {["link_ref"] = LinkFunnel.LinkRef(id)}}
        : this;
}

/// <summary>
/// Builds the funnel's events and sends them to <see cref="Sink"/>.
///
/// An event names the link's type, the surface and the step's own facts, such as the state a link was opened in
/// or whether the receiver was signed in; what it has no field for, it omits.
/// </summary>
public static class LinkFunnel
{
    /// <summary>How a link was shared — the <c>method</c> in every <c>link_shared</c> event.</summary>
    public enum ShareMethod { Copy, Email, Qr }

    /// <summary>Where the create-account prompt sat on whichever adaptation showed it.</summary>
    public enum AccountPlacement { Header, Aside }

    /// <summary>
    /// Where a link is now, as far as opening it could tell — the <c>link_state</c> in every <c>link_opened</c>
    /// event.
    /// </summary>
    public enum OpenedState { Ready, PasswordRequired, Expired, ComputerOffline, Gone, NotFound, LoadFailed }

    /// <summary>Where a funnel event goes. Nothing is wired yet; the caller that wires it supplies the transport.</summary>
    public static Action<LinkFunnelEvent> Sink { get; set; } = _ => { };

    /// <summary>The surface these events describe — the <c>surface</c> property on every one of them.</summary>
    public const string Surface = "langohr";

    /// <summary>
    /// Every builder only constructs its event, and nothing reaches the sink until a caller passes
    /// the event here. Sink is read at each call, so a transport wired later takes effect on the
    /// next send.
    /// </summary>
    public static void Send(LinkFunnelEvent linkEvent) => Sink(linkEvent);

    /// <summary>How far a receive page has come as an opened-state: the outcomes the funnel names.</summary>
    public static OpenedState OpenedStateOf(ReceiveState state) => state switch
    {
        ReceiveState.Ready => OpenedState.Ready,
        ReceiveState.PasswordRequired => OpenedState.PasswordRequired,
        ReceiveState.Expired => OpenedState.Expired,
        ReceiveState.ComputerOffline => OpenedState.ComputerOffline,
        ReceiveState.Gone => OpenedState.Gone,
        _ => throw new UnreachableException()
    };

    /// <summary>The member committed to a type: the <c>link_type_chosen</c> event.</summary>
    public static LinkFunnelEvent TypeChosen(LinkType type, LinkScope.Kind scope) =>
        Event("link_type_chosen", LinkTypes.Slug(type), new() {["scope"] = Name(scope)});

    /// <summary>
    /// A link made: the <c>link_created</c> event, with which of its settings were set. A switch the
    /// link's type has no use for is left out.
    /// </summary>
    public static LinkFunnelEvent Created(LinkCreateRequest request, LinkScope.Kind scope)
    {
        var properties = new Dictionary<string, string>
        {
            ["scope"] = Name(scope),
            ["password"] = Flag(!string.IsNullOrEmpty(request.Password)),
            ["expires"] = Flag(request.ExpiresAt is not null),
        };
        if (request.AllowComments is { } comments) properties["allow_comments"] = Flag(comments);
        if (request.AllowDownloads is { } downloads) properties["allow_downloads"] = Flag(downloads);
        if (request.AllowUploads is { } uploads) properties["allow_uploads"] = Flag(uploads);
        return Event("link_created", LinkTypes.Slug(request.Type), properties);
    }

    /// <summary>
    /// A share action: the <c>link_shared</c> event, with the recipient count when one is given.
    /// </summary>
    public static LinkFunnelEvent Shared(LinkType type, ShareMethod method, int? recipientCount = null)
    {
        // This event has no signed_in field; only the receiver-side events carry one.
        var properties = new Dictionary<string, string> {["method"] = Name(method)};
        if (recipientCount is { } count)
        {
            // The key is absent, not "0", when no count is given, so a missing count and a zero
            // count stay distinguishable.
            properties["recipient_count"] = Number(count);
        }

        return Event("link_shared", LinkTypes.Slug(type), properties);
    }

    /// <summary>A receiver landed on a link: the <c>link_opened</c> event with the state it was found in.</summary>
    public static LinkFunnelEvent Opened(ReceivedLink.Kind kind, OpenedState state, bool? signedIn) =>
        Event("link_opened", Name(kind), new()
        {
            ["signed_in"] = SignedIn(signedIn),
            ["link_state"] = Name(state)
        });

    /// <summary>
    /// A receiver landed on a link of a type this client does not handle: the same <c>link_opened</c> event, with
    /// the link's own name for its type and the <c>wrong_type</c> state.
    /// </summary>
    public static LinkFunnelEvent OpenedWrongType(string linkType, bool? signedIn) => Event(
        "link_opened",
        linkType.ToLowerInvariant(),
        new() {["signed_in"] = SignedIn(signedIn), ["link_state"] = "wrong_type"});

    /// <summary>A download began: the <c>link_download_started</c> event; retry marks a second attempt at it.</summary>
    public static LinkFunnelEvent DownloadStarted(
        ReceivedLink.Kind kind, bool? signedIn, int itemCount, long? totalBytes, bool retry)
    {
        // Unlike total_bytes, item_count and retry are always present.
        var properties = new Dictionary<string, string>
        {
            ["signed_in"] = SignedIn(signedIn),
            ["item_count"] = Number(itemCount),
            ["retry"] = Flag(retry)
        };
        if (totalBytes is { } total)
        {
            // The key is omitted when the size is unknown, rather than sent as zero.
            properties["total_bytes"] = Number(total);
        }

        // The type comes from the receiver's kind, so it shares a slug with the sender-side events
        // through LinkTypes.Slug.
        return Event("link_download_started", Name(kind), properties);
    }

    /// <summary>Every file came down: the <c>link_download_completed</c> event with its count, size and duration.</summary>
    public static LinkFunnelEvent DownloadCompleted(
        ReceivedLink.Kind kind, bool? signedIn, int fileCount, long bytes, TimeSpan duration) =>
        Event("link_download_completed", Name(kind), new()
        {
            ["signed_in"] = SignedIn(signedIn),
            ["file_count"] = Number(fileCount),
            ["bytes"] = Number(bytes),
            ["duration_ms"] = Number((long)duration.TotalMilliseconds)
        });

    /// <summary>A download failed: the <c>link_download_failed</c> event with how many files failed.</summary>
    public static LinkFunnelEvent DownloadFailed(
        ReceivedLink.Kind kind, bool? signedIn, int fileCount, int failedCount, long bytes) =>
        Event("link_download_failed", Name(kind), new()
        {
            ["signed_in"] = SignedIn(signedIn),
            ["file_count"] = Number(fileCount),
            ["failed_count"] = Number(failedCount),
            ["bytes"] = Number(bytes)
        });

    /// <summary>
    /// The receiver went back to the app: the <c>link_back_to_app_clicked</c> event, with whether a download was
    /// still running when it was pressed.
    /// </summary>
    public static LinkFunnelEvent BackToApp(ReceivedLink.Kind kind, bool? signedIn, bool downloadRunning) =>
        Event("link_back_to_app_clicked", Name(kind), new()
        {
            ["signed_in"] = SignedIn(signedIn),
            ["download_running"] = Flag(downloadRunning)
        });

    /// <summary>
    /// The receiver chose create-account: the <c>link_create_account_clicked</c> event, with where the prompt sat.
    /// </summary>
    public static LinkFunnelEvent CreateAccountClicked(AccountPlacement placement) => new(
        "link_create_account_clicked",
        new Dictionary<string, string> {["surface"] = Surface, ["placement"] = Name(placement)});

    /// <summary>An event about a link: the given properties plus the <c>link_type</c> and <c>surface</c> every <c>link_*</c> event carries.</summary>
    private static LinkFunnelEvent Event(string name, string linkType, Dictionary<string, string> properties)
    {
        // These keys are written after the caller's properties, so a caller-supplied link_type or
        // surface is always overwritten. The dictionary passed in is mutated and becomes the
        // event's properties, so callers must not reuse it.
        properties["link_type"] = linkType;
        properties["surface"] = Surface;
        return new LinkFunnelEvent(name, properties);
    }

    /// <summary>
    /// A link's id as the analytics stream stores it: the 64-bit FNV-1a hash of the lowercase id's UTF-8 bytes,
    /// written as 16 lowercase hex characters. A hash, so that the event does not carry the id itself.
    /// </summary>
    public static string LinkRef(Guid id)
    {
        // This is the 64-bit FNV offset basis, and the multiplier below is the 64-bit FNV prime.
        // The order of xor then multiply per byte is what makes this FNV-1a rather than FNV-1;
        // swapping them changes every link_ref already stored.
        var hash = 14695981039346656037UL;
        // Hashing the "D" form (hyphenated, no braces) lowercased keeps the fingerprint
        // independent of how the Guid is formatted elsewhere. ToLowerInvariant keeps it
        // independent of the current culture. The string is ASCII, so it is always 36 bytes.
        foreach (var b in Encoding.UTF8.GetBytes(id.ToString("D").ToLowerInvariant()))
        {
            // Unchecked wraparound is the FNV-1a hash.
            hash ^= b;
            // Under a checked build context the multiply would throw on overflow, so the
            // wraparound has to be requested explicitly here.
            unchecked { hash *= 0x100000001b3UL; }
        }

        // "x16" pads with leading zeros, so a small hash still yields 16 characters. For example,
        // a hash of 0xAB gives "00000000000000ab".
        return hash.ToString("x16", CultureInfo.InvariantCulture);
    }

    private static string Flag(bool value) => value ? "true" : "false";
    /// <summary>
    /// A null sign-in state is reported as "unknown", so every receiver event has a signed_in value
    /// of one of three strings.
    /// </summary>
    private static string SignedIn(bool? value) => value is { } signedIn ? Flag(signedIn) : "unknown";

    /// <summary>
    /// Invariant culture keeps digits free of group separators and locale forms, so 1234567 is
    /// always "1234567". Int counts widen to long here.
    /// </summary>
    private static string Number(long value) => value.ToString(CultureInfo.InvariantCulture);

    private static string Name(LinkScope.Kind scope) => scope switch
    {
        LinkScope.Kind.File => "file",
        LinkScope.Kind.Folder => "folder",
        LinkScope.Kind.Multi => "multi",
        _ => throw new UnreachableException()
    };

    /// <summary>The link's own name for its type — the one every surface sends, so none forks the vocabulary.</summary>
    private static string Name(ReceivedLink.Kind kind) => kind switch
    {
        ReceivedLink.Kind.Download => LinkTypes.Slug(LinkType.Download),
        ReceivedLink.Kind.Review => LinkTypes.Slug(LinkType.Review),
        _ => throw new UnreachableException()
    };

    /// <summary>
    /// These strings are the fixed vocabulary on the wire. Renaming an enum member must not change
    /// them, which is why they are spelled out rather than taken from ToString.
    /// </summary>
    private static string Name(ShareMethod method) => method switch
    {
        ShareMethod.Copy => "copy",
        ShareMethod.Email => "email",
        ShareMethod.Qr => "qr",
        _ => throw new UnreachableException()
    };

    private static string Name(AccountPlacement placement) => placement switch
    {
        AccountPlacement.Header => "header",
        AccountPlacement.Aside => "aside",
        _ => throw new UnreachableException()
    };

    /// <summary>
    /// NotFound and LoadFailed have no ReceiveState counterpart in OpenedStateOf, so they only
    /// arrive from callers that pass them directly.
    /// </summary>
    private static string Name(OpenedState state) => state switch
    {
        OpenedState.Ready => "ready",
        OpenedState.PasswordRequired => "password_required",
        OpenedState.Expired => "expired",
        OpenedState.ComputerOffline => "computer_offline",
        OpenedState.Gone => "gone",
        OpenedState.NotFound => "not_found",
        OpenedState.LoadFailed => "load_failed",
        _ => throw new UnreachableException()
    };
}

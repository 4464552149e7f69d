/*
 * Wraps a set of GraphQL operations for link pages: each public method builds a variables object,
 * sends it through ExecuteAsync to either the public or the authorized endpoint, then walks the
 * returned data with null-conditional lookups, turning missing required fields into
 * GraphQLException through Malformed. The only shared state is the two endpoint URIs and the
 * HttpClient fixed in the constructor, so calls are independent of one another. Job creation
 * methods return an InitializingJob that FetchInitializingJobAsync can re-read later, because both
 * parse through ParseInitializingJob. Review reads, comments and received-link items all share
 * PathArray, RequiredString and ParseDate for their conversions.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using Ixdalor.Core.Logging;
using Ixdalor.Features.ReceivePage;
using Ixdalor.Features.Transfers;
using Ixdalor.Features.UploadLinks;
using Ixdalor.Services;
using GraphQLJobFailureReason = Ixdalor.GraphQL.JobFailureReason;

namespace Ixdalor.Features.UploadPage;

/// <summary>
/// GraphQL calls behind the link pages: upload links, received download and
/// review links, review comments, and the jobs created from links. Reads go to
/// the public schema; comment writes and authorized uploads go to /api/graphql.
/// </summary>
public sealed class UploadLinkGraphQL
{
    /// <summary>Operation texts for reviewing a link in place.</summary>
    private static class LinkReviewOperations
    {
        /// <summary>
        /// Reads one page of a folder's entries under the given path; FetchLinkFolderPageAsync
        /// fills the pagination variable with the cursor and the page size.
        /// </summary>
        public const string Folder =
            "query LinkFolder($id: UUID!, $password: String, $path: [String!]!, $pagination: PaginationParams) {\r\n" +
            "  link(id: $id) {\r\n    id\r\n    entries(path: $path, password: $password, pagination: $pagination) {\r\n      edges { name kind size modifiedAt }\r\n      pageInfo { endCursor hasNextPage }\r\n    }\r\n  }\r\n}";

        /// <summary>
        /// Field list shared by top-level comments and their replies, so ParseLinkComment reads
        /// both with one set of rules; id, createdAt, updatedAt and text must come back or parsing
        /// throws.
        /// </summary>
        private const string CommentFields =
            "id parentId startTimeMs endTimeMs createdAt updatedAt resolvedAt\r\n" +
            "author { displayName profilePictureUrl }\r\ntext";
        /// <summary>
        /// Requests comments with one level of replies only; nested replies get no replies key, so
        /// ParseLinkComment gives them an empty list.
        /// </summary>
        public const string Comments =
            "query LinkComments($id: UUID!, $password: String, $path: [String!]!) {\r\n" +
            "  link(id: $id) {\r\n    id\r\n    comments(password: $password, path: $path) {\r\n      " + CommentFields +
            "\r\n      replies { " + CommentFields + " }\r\n    }\r\n  }\r\n}";

        /// <summary>
        /// Creates a top-level comment on a path; CreateLinkCommentAsync builds attrs with the rich
        /// text and the optional time range.
        /// </summary>
        public const string CreateComment =
            "mutation CreateLinkComment($id: UUID!, $password: String, $path: [String!]!, $attrs: CommentCreateAttrs!) {\r\n" +
            "  links {\r\n    createComment(id: $id, password: $password, path: $path, attrs: $attrs) {\r\n      " + CommentFields + "\r\n    }\r\n  }\r\n}";
        /// <summary>
        /// A reply addresses its parent comment by id, so unlike CreateComment it declares no path
        /// variable.
        /// </summary>
        public const string CreateReply =
            "mutation CreateLinkReply($id: UUID!, $password: String, $parentId: UUID!, $attrs: MessageCreateAttrs!) {\r\n" +
            "  links {\r\n    createReply(id: $id, password: $password, parentId: $parentId, attrs: $attrs) {\r\n      " + CommentFields + "\r\n    }\r\n  }\r\n}";
    }

    /// <summary>Page size for a folder read.</summary>
    private const int LinkFolderPageSize = 200;
    /// <summary>
    /// Tag for the warnings that ExecuteAsync and ReceivedLinkHoldsOneFileAsync write.
    /// </summary>
    private const string LogCategory = "UploadLinkGraphQL";

    // The public schema at /public/graphql and the authorized one at /api/graphql.
    private readonly Uri _publicEndpoint;
    /// <summary>
    /// Comment writes and the Authorized flavor use this endpoint; Endpoint(flavor) picks between
    /// the two.
    /// </summary>
    private readonly Uri _authorizedEndpoint;
    /// <summary>
    /// Supplied by the caller and not disposed here; every request in the class goes out through it
    /// in ExecuteAsync.
    /// </summary>
    private readonly HttpClient _http;

    // ── A link the user holds, read on its own terms. Review reads Download and
    // Review links; Upload links have a page of their own (FetchLinkAsync).
    public async Task<Ixdalor.Features.ReceivePage.LinkFolderPage> FetchLinkFolderPageAsync(
        Guid id, string? password, IReadOnlyList<string> path, string? cursor, CancellationToken ct = default)
    {
        // With no cursor the first page is requested as cursor "offset:0"; each request asks for
        // at most LinkFolderPageSize (200) entries.
        JsonNode data = await ExecuteAsync(_publicEndpoint, LinkReviewOperations.Folder,
            new JsonObject
            {
                ["id"]       = id.ToString(),
                ["password"] = password,
                ["path"]     = PathArray(path),
                ["pagination"] = new JsonObject
                {
                    ["cursor"] = cursor ?? "offset:0",
                    ["limit"]  = LinkFolderPageSize
                }
            }, ct);
        JsonNode? entries = data["link"]?["entries"];
        // A missing link or entries node is reported as a malformed response rather than as an
        // empty page.
        if (entries is null) throw Malformed("link.entries missing");

        var result = new List<LinkFolderEntry>();
        // A missing edges array throws, but an empty one yields a page with no entries.
        JsonArray? edges = entries["edges"]?.AsArray() ?? throw Malformed("entries.edges missing");
        foreach (JsonNode? edge in edges)
        {
            // A null element inside edges throws rather than being skipped, unlike the comment and
            // received-item readers.
            JsonNode node = edge ?? throw Malformed("null entry");
            // name and size are required per entry; kind goes through LinkFolderEntry.KindFrom
            // even when absent, and an absent or unparseable modifiedAt becomes null.
            result.Add(new LinkFolderEntry(
                RequiredString(node, "name"),
                LinkFolderEntry.KindFrom(node["kind"]?.GetValue<string>()),
                node["size"]?.GetValue<long>() ?? throw Malformed("entry.size missing"),
                ParseDate(node["modifiedAt"])));
        }
        // hasNextPage must be present; an absent pageInfo or flag throws.
        bool hasNextPage = entries["pageInfo"]?["hasNextPage"]?.GetValue<bool>() ?? throw Malformed("pageInfo missing");
        // endCursor is returned only while more pages remain, so a null cursor on the result marks
        // the last page; a non-null one is what the caller passes back as cursor. Example: with
        // hasNextPage false, the page carries null even if the server sent an endCursor.
        return new Ixdalor.Features.ReceivePage.LinkFolderPage(result, hasNextPage ? entries["pageInfo"]?["endCursor"]?.GetValue<string>() : null);
    }

    public async Task<LinkFolderEntry> FetchLinkOneFileAsync(Guid id, string? password, CancellationToken ct = default)
    {
        // Reuses the received-item reader, so the destination query runs first and the entries
        // query only when there is no destination.
        IReadOnlyList<ReceivedLinkItem> items = await FetchReceivedLinkItemsAsync(id, password, ct);
        // Throws unless exactly one item came back and its Kind is not the enum's default value;
        // zero items, two or more, or one item of default Kind all count as the link no longer
        // holding one file.
        if (items is not [var only] || only.Kind == default)
            throw Malformed("the link no longer holds one file");
        // The item reader carries no modified date, so the entry is built with null there.
        return new LinkFolderEntry(only.Name, LinkFolderEntry.KindOf(only.Kind), only.Size, null);
    }

    // ── Review comments, on whichever path is open. Reads and writes alike take the
    // link's password per call.
    public async Task<IReadOnlyList<LinkCommentRecord>> FetchLinkCommentsAsync(
        Guid id, string? password, IReadOnlyList<string> path, CancellationToken ct = default)
    {
        // The password goes with every read, as the comment on this section says, so a guarded
        // link needs it on each call.
        JsonNode data = await ExecuteAsync(_publicEndpoint, LinkReviewOperations.Comments,
            new JsonObject { ["id"] = id.ToString(), ["password"] = password, ["path"] = PathArray(path) }, ct);
        // A missing comments array throws; null top-level elements are skipped below, whereas a
        // null reply inside ParseLinkComment throws.
        JsonArray comments = data["link"]?["comments"]?.AsArray() ?? throw Malformed("link.comments missing");
        return comments.Where(node => node is not null).Select(node => ParseLinkComment(node!)).ToList();
    }

    public async Task<LinkCommentRecord> CreateLinkCommentAsync(
        Guid id, string? password, IReadOnlyList<string> path, JsonArray richText,
        int? startTimeMs, int? endTimeMs, CancellationToken ct = default)
    {
        // The time keys are added only when given, so a comment without a range sends neither key
        // instead of nulls; a start without an end sends startTimeMs alone.
        var attrs = new JsonObject { ["richText"] = richText };
        if (startTimeMs.HasValue) attrs["startTimeMs"] = startTimeMs.Value;
        if (endTimeMs.HasValue) attrs["endTimeMs"] = endTimeMs.Value;
        // Writes go to the authorized endpoint even though this link's reads use the public one.
        JsonNode data = await ExecuteAsync(_authorizedEndpoint, LinkReviewOperations.CreateComment,
            new JsonObject { ["id"] = id.ToString(), ["password"] = password, ["path"] = PathArray(path), ["attrs"] = attrs },
            ct);
        // The created comment is parsed with the same rules as a fetched one, so a response
        // lacking createdAt or text throws even though the server answered without errors.
        JsonNode node = data["links"]?["createComment"] ?? throw Malformed("links.createComment missing");
        return ParseLinkComment(node);
    }

    public async Task<LinkCommentRecord> CreateLinkReplyAsync(
        Guid id, string? password, Guid parentId, JsonArray richText, CancellationToken ct = default)
    {
        // Only the rich text is sent for a reply; replies carry no time range.
        JsonNode data = await ExecuteAsync(_authorizedEndpoint, LinkReviewOperations.CreateReply,
            new JsonObject
            {
                ["id"] = id.ToString(), ["password"] = password, ["parentId"] = parentId.ToString(),
                ["attrs"] = new JsonObject { ["richText"] = richText }
            }, ct);
        JsonNode node = data["links"]?["createReply"] ?? throw Malformed("links.createReply missing");
        return ParseLinkComment(node);
    }

    /// <summary>
    /// Wraps each path segment as a JSON string, order kept; an empty list gives an empty array.
    /// Example: ["Shots", "a.mov"] becomes a two-element string array.
    /// </summary>
    private static JsonArray PathArray(IReadOnlyList<string> path) =>
        new JsonArray(path.Select(name => (JsonNode?)JsonValue.Create(name)).ToArray());

    /// <summary>
    /// Converts one comment node and recurses into its replies with the same rules; an id or
    /// parentId that is not a GUID makes Guid.Parse throw FormatException, which is not wrapped in
    /// GraphQLException.
    /// </summary>
    private static LinkCommentRecord ParseLinkComment(JsonNode node)
    {
        Guid id = Guid.Parse(RequiredString(node, "id"));
        string? parent = node["parentId"]?.GetValue<string>();
        // A null or absent parentId gives a null ParentId; otherwise it must parse as a GUID.
        Guid? parentId = parent is null ? null : Guid.Parse(parent);
        // Both time bounds are optional and stay null when absent; a non-integer value makes
        // GetValue<int> throw.
        int? startTimeMs = node["startTimeMs"]?.GetValue<int>();
        int? endTimeMs = node["endTimeMs"]?.GetValue<int>();
        // createdAt and updatedAt must be present and parseable; resolvedAt may be absent or
        // unparseable and is then kept as null.
        DateTimeOffset createdAt = ParseDate(node["createdAt"]) ?? throw Malformed("comment.createdAt unreadable");
        DateTimeOffset updatedAt = ParseDate(node["updatedAt"]) ?? throw Malformed("comment.updatedAt unreadable");
        DateTimeOffset? resolvedAt = ParseDate(node["resolvedAt"]);
        // A missing author object leaves both the name and the picture null instead of failing.
        string? authorName = node["author"]?["displayName"]?.GetValue<string>();
        string? authorPicture = node["author"]?["profilePictureUrl"]?.GetValue<string>();
        string text = RequiredString(node, "text");
        JsonArray? replies = node["replies"]?.AsArray();
        // Absent replies become an empty list, so Replies is never null on the record.
        return new LinkCommentRecord(
            id, parentId, startTimeMs, endTimeMs, createdAt, updatedAt, resolvedAt,
            authorName, authorPicture, text,
            (replies ?? new JsonArray()).Select(reply => ParseLinkComment(reply ?? throw Malformed("null reply"))).ToList());
    }

    /// <summary>
    /// Endpoints are fixed once here and never change for the instance's life.
    /// </summary>
    public UploadLinkGraphQL(Uri apiBase, HttpClient http)
    {
        // A path starting with "/" replaces any path on apiBase, so a base ending in /v1/ still
        // yields /public/graphql at the host root.
        _publicEndpoint = new Uri(apiBase, "/public/graphql");
        _authorizedEndpoint = new Uri(apiBase, "/api/graphql");
        _http = http;
    }

    public async Task<LinkInfo> FetchLinkAsync(Guid id, CancellationToken ct = default)
    {
        JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.UploadLink,
            new JsonObject { ["id"] = id.ToString() }, ct);
        JsonNode? link = data["uploadLink"];
        if (link is null) throw Malformed("uploadLink missing");
        JsonNode node = link;
        // passwordRequired defaults to false and folderEntryStatus to "UNAVAILABLE" when absent;
        // soft deletion is returned as a flag here, not as null as in FetchJobLinkAsync. agent and
        // its displayName are required.
        return new LinkInfo(
            Guid.Parse(RequiredString(node, "id")),
            RequiredString(node, "name"),
            RequiredString(node["agent"] ?? throw Malformed("agent missing"), "displayName"),
            node["passwordRequired"]?.GetValue<bool>() ?? false,
            ParseDate(node["expiresAt"]),
            node["softDeletedAt"] is not null,
            node["folderEntryStatus"]?.GetValue<string>() ?? "UNAVAILABLE",
            node["creator"]?["displayName"]?.GetValue<string>(),
            node["destinationName"]?.GetValue<string>(),
            node["creator"]?["profilePictureUrl"]?.GetValue<string>());
    }

    /// <summary>The link's identity — the public link(id:) lookup the review
    /// surface follows a job to. Null when the link is soft-deleted.</summary>
    public async Task<JobLink?> FetchJobLinkAsync(Guid id, CancellationToken ct = default)
    {
        JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.JobLink,
            new JsonObject { ["id"] = id.ToString() }, ct);
        // A missing link node throws; only a present, soft-deleted link gives null.
        if (data["link"] is not { } link) throw Malformed("link missing");
        if (link["softDeletedAt"] is not null) return null;
        // An unrecognised or absent linkType becomes a null LinkType rather than an error; only
        // name is required.
        return new JobLink(RequiredString(link, "name"),
            (link["linkType"]?.GetValue<string>()) switch
            {
                "UPLOAD" => LinkType.Upload,
                "DOWNLOAD" => LinkType.Download,
                "REVIEW" => LinkType.Review,
                _ => null
            },
            link["creator"]?["displayName"]?.GetValue<string>());
    }

    /// <summary>A received Download or Review link, read from the public schema.</summary>
    public async Task<ReceivedLink> FetchReceivedLinkAsync(Guid id, CancellationToken ct = default)
    {
        JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.ReceivedLink,
            new JsonObject { ["id"] = id.ToString() }, ct);
        JsonNode link = data["link"] ?? throw Malformed("link missing");

        // linkType is required; the last arm catches any other value, UPLOAD included, and throws
        // NotReceivableException instead of the GraphQLException used for malformed data.
        ReceivedLink.Kind kind = RequiredString(link, "linkType") switch
        {
            "DOWNLOAD" => ReceivedLink.Kind.Download,
            "REVIEW"   => ReceivedLink.Kind.Review,
            // UPLOAD links cannot be received here: their filenames are supplied
            // by whoever used the link. This is a domain answer, not a fault, so
            // ShowLink can say so on the page rather than show a load failure.
            string other => throw new NotReceivableException(other)
        };

        // Any status other than SUCCESS or AGENT_OFFLINE, an absent one included, maps to
        // NotFound.
        ReceivedLink.Destination destination = link["folderEntryStatus"]?.GetValue<string>() switch
        {
            "SUCCESS"       => ReceivedLink.Destination.Reachable,
            "AGENT_OFFLINE" => ReceivedLink.Destination.ComputerOffline,
            _               => ReceivedLink.Destination.NotFound
        };

        // passwordRequired, canDownload and canComment must be present; unlike FetchLinkAsync
        // there is no default for passwordRequired.
        var received = new ReceivedLink(
            Id: Guid.Parse(RequiredString(link, "id")),
            LinkKind: kind,
            Name: RequiredString(link, "name"),
            CreatorName: link["creator"]?["displayName"]?.GetValue<string>(),
            ComputerName: RequiredString(link["agent"] ?? throw Malformed("agent missing"), "displayName"),
            ExpiresAt: ParseDate(link["expiresAt"]),
            IsRemoved: link["softDeletedAt"] is not null,
            PasswordRequired: link["passwordRequired"]?.GetValue<bool>() ?? throw Malformed("passwordRequired missing"),
            Target: destination,
            HoldsOneFile: null,   // resolved just below
            CreatorPictureUrl: link["creator"]?["profilePictureUrl"]?.GetValue<string>(),
            CanDownload: link["canDownload"]?.GetValue<bool>() ?? throw Malformed("canDownload missing"),
            CanComment: link["canComment"]?.GetValue<bool>() ?? throw Malformed("canComment missing"));

        // A single-file review link downloads into the viewer itself; a folder
        // review link's button downloads to disk. Download links never show the
        // button, so they skip this.
        if (kind == ReceivedLink.Kind.Review && received.State(DateTimeOffset.UtcNow) == ReceiveState.Ready)
            received = received with { HoldsOneFile = await ReceivedLinkHoldsOneFileAsync(id, null, ct) };

        // HoldsOneFile stays null for Download links, for review links not in the Ready state, and
        // when the extra query failed.
        return received;
    }

    /// <summary>The items a received link holds right now. A file link's
    /// destination is the one file; a folder link's entries are its immediate
    /// children — never the folder itself.</summary>
    public async Task<IReadOnlyList<ReceivedLinkItem>> FetchReceivedLinkItemsAsync(
        Guid id, string? password, CancellationToken ct = default)
    {
        // A non-null destination takes the first branch whatever its kind, and is returned alone
        // with an empty path.
        JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.ReceivedLinkDestination, new JsonObject
        {
            ["id"] = id.ToString(), ["password"] = password
        }, ct);
        if (data["link"]?["destination"] is { } file)
            return [ItemFrom(file, Array.Empty<string>())];

        // Only when destination is null does a second round trip read the entries; data is
        // reassigned, so the first response is dropped.
        data = await ExecuteAsync(_publicEndpoint, Operations.ReceivedLinkEntries, new JsonObject
        {
            ["id"] = id.ToString(), ["password"] = password
        }, ct);
        // A missing edges array throws and null edges are skipped. Each child gets a one-segment
        // path of its own name, e.g. entry "b.txt" gets ["b.txt"], the shape
        // CreateDownloadFromLinkAsync takes per path.
        JsonArray edges = data["link"]?["entries"]?["edges"]?.AsArray() ?? throw Malformed("entries missing");
        return edges.Where(edge => edge is not null)
                    .Select(edge => ItemFrom(edge!, [RequiredString(edge!, "name")])).ToList();
    }

    /// <summary>
    /// Kind falls back to an empty string and size to 0 when absent, so only name is required per
    /// item.
    /// </summary>
    private static ReceivedLinkItem ItemFrom(JsonNode entry, IReadOnlyList<string> path) => new(
        RequiredString(entry, "name"),
        ReceivedLinkItem.KindFrom(entry["kind"]?.GetValue<string>() ?? ""),
        entry["size"]?.GetValue<long>() ?? 0,
        path);

    /// <summary>Downloads the linked entries at the given paths into a fresh
    /// download job.</summary>
    public async Task<InitializingJob> CreateDownloadFromLinkAsync(
        Guid linkId, string? password, IReadOnlyList<IReadOnlyList<string>> paths, CancellationToken ct = default)
    {
        // Builds an array of string arrays, one per chosen entry, order preserved. Example: paths
        // [["a","b"],["c"]] send two inner arrays of two and one segment.
        var pathArray = new JsonArray();
        foreach (IReadOnlyList<string> path in paths)
        {
            var strings = new JsonArray();
            foreach (string name in path) strings.Add(name);
            pathArray.Add(strings);
        }
        JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.CreateDownloadFromLink,
            new JsonObject
            {
                ["linkId"] = linkId.ToString(), ["password"] = password, ["paths"] = pathArray
            }, ct);
        // The result may still be Pending; the public fragment set used here matches
        // InitializingJobPublic, so FetchInitializingJobAsync with PublicSchema reads the same
        // shape.
        JsonNode? job = data["jobs"]?["createDownloadFromLink"];
        if (job is null) throw Malformed("createDownloadFromLink missing");
        return ParseInitializingJob(job);
    }

    public async Task CancelDownloadFromLinkAsync(
        Guid jobId, Guid linkId, string? password, CancellationToken ct = default)
    {
        // The mutation's result is not read; failure surfaces only as an exception from
        // ExecuteAsync.
        await ExecuteAsync(_publicEndpoint, Operations.CancelDownloadFromLink, new JsonObject
        {
            ["jobId"] = jobId.ToString(), ["linkId"] = linkId.ToString(), ["password"] = password
        }, ct);
    }

    public async Task<bool> VerifyReceivedLinkPasswordAsync(Guid id, string? password, CancellationToken ct = default)
    {
        JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.VerifyReceivedLinkPassword, new JsonObject
        {
            ["id"] = id.ToString(), ["password"] = password
        }, ct);
        // Comparing with true turns an absent or null answer into false rather than an exception.
        return data["link"]?["verifyPassword"]?.GetValue<bool>() == true;
    }

    /// <summary>Records that the link was opened, over the given flavor's endpoint.</summary>
    public async Task RecordLinkOpenAsync(Guid id, string? password, Flavor flavor, CancellationToken ct = default)
    {
        // Endpoint follows the flavor; the result is not read.
        await ExecuteAsync(Endpoint(flavor), Operations.RecordLinkOpen, new JsonObject
        {
            ["id"] = id.ToString(), ["password"] = password
        }, ct);
    }

    /// <summary>Whether a received review link holds one file.</summary>
    public async Task<bool?> ReceivedLinkHoldsOneFileAsync(Guid id, string? password, CancellationToken ct = default)
    {
        // The catch filter rethrows an OperationCanceledException only when this call's token was
        // cancelled; any other failure, including a cancellation not caused by ct such as an
        // HttpClient timeout, is logged and returns null.
        try
        {
            JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.ReceivedLinkDestination, new JsonObject
            {
                ["id"] = id.ToString(), ["password"] = password
            }, ct);
            // True when a destination exists with any kind but FOLDER, an absent kind included;
            // false when there is no destination, the case where FetchReceivedLinkItemsAsync reads
            // entries instead.
            return data["link"]?["destination"] is { } destination
                && destination["kind"]?.GetValue<string>() != "FOLDER";
        }
        catch (Exception e) when (e is not OperationCanceledException || !ct.IsCancellationRequested)
        {
            // The holds-one-file bit decides the button's label, never whether a link
            // opens; the caller treats null as unknown, which keeps the button.
            IxdalorLog.Warn(LogCategory, $"received link {id} shape unread: {e.Message}");
            return null;
        }
    }

    public async Task<bool> VerifyPasswordAsync(Guid linkId, string password, CancellationToken ct = default)
    {
        JsonNode data = await ExecuteAsync(_publicEndpoint, Operations.VerifyPassword, new JsonObject
        {
            ["id"] = linkId.ToString(), ["password"] = password
        }, ct);
        // Same comparison as for received links, but against the uploadLink field: absent or null
        // means false.
        return data["uploadLink"]?["verifyPassword"]?.GetValue<bool>() == true;
    }

    /// <summary>Tells the server the link's destination is offline. The
    /// result needs no reading.</summary>
    public async Task NotifyLinkOfflineAsync(Guid linkId, CancellationToken ct = default)
    {
        // The result is not read; only transport or GraphQL errors surface.
        await ExecuteAsync(_publicEndpoint, Operations.NotifyLinkOffline, new JsonObject
        {
            ["id"] = linkId.ToString()
        }, ct);
    }

    /// <summary>Starts an upload job from an upload link. The authorized
    /// flavor also names the source agent.</summary>
    public async Task<InitializingJob> CreateJobAsync(
        Flavor flavor, Guid linkId, IReadOnlyList<SourceEntry> entries,
        string password, Guid? sourceAgentId, CancellationToken ct = default)
    {
        // Each entry becomes an object with filename and fileSize, in the order given; an empty
        // list sends an empty array.
        var entrySourcePaths = new JsonArray();
        foreach (SourceEntry entry in entries)
        {
            entrySourcePaths.Add(new JsonObject
            {
                ["filename"] = entry.Filename, ["fileSize"] = entry.FileSize
            });
        }
        var variables = new JsonObject
        {
            ["entrySourcePaths"] = entrySourcePaths,
            ["uploadLinkId"] = linkId.ToString(),
            ["password"] = password
        };
        // sourceAgentId is added only for the Authorized flavor, whose mutation declares it; a
        // null id is sent as JSON null.
        if (flavor == Flavor.Authorized)
            variables["sourceAgentId"] = sourceAgentId?.ToString();

        // The flavor picks three things together: the endpoint, the operation text and the
        // response field read below.
        JsonNode data = await ExecuteAsync(Endpoint(flavor),
            flavor == Flavor.Authorized ? Operations.CreateFromUploadLinkAuthorized : Operations.CreateFromUploadLinkPublic,
            variables, ct);
        // The authorized mutation answers under createFromUploadLink2, the public one under
        // createFromUploadLink.
        JsonNode? job = data["jobs"]?[flavor == Flavor.Authorized ? "createFromUploadLink2" : "createFromUploadLink"];
        if (job is null) throw Malformed("createFromUploadLink missing");
        return ParseInitializingJob(job);
    }

    /// <summary>Fetches initialization progress or the created job's ticket
    /// map. The two shapes differ only in which job type the union's
    /// concrete type names; the parser reads both the same way.</summary>
    public async Task<InitializingJob> FetchInitializingJobAsync(
        Flavor flavor, Guid id, CancellationToken ct = default)
    {
        // The job types in the two fragment sets differ, PublicJob or Job, but
        // ParseInitializingJob accepts both.
        JsonNode data = await ExecuteAsync(Endpoint(flavor),
            flavor == Flavor.Authorized ? Operations.InitializingJobAuthorized : Operations.InitializingJobPublic,
            new JsonObject { ["id"] = id.ToString() }, ct);
        JsonNode? job = data["initializingJob"];
        if (job is null) throw Malformed("initializingJob missing");
        return ParseInitializingJob(job);
    }

    /// <summary>Cancels an initializing or created job. The authorized schema
    /// takes no link parameters; the public one needs the link and, when it is
    /// password-guarded, the password again.</summary>
    public async Task CancelJobAsync(
        Flavor flavor, Guid jobId, Guid linkId, string? password, CancellationToken ct = default)
    {
        // Authorized cancellation needs only the job id; the public one also sends the upload link
        // id and password.
        if (flavor == Flavor.Authorized)
        {
            await ExecuteAsync(_authorizedEndpoint, Operations.CancelJobAuthorized, new JsonObject
            {
                ["id"] = jobId.ToString()
            }, ct);
        }
        else
        {
            await ExecuteAsync(_publicEndpoint, Operations.CancelJobPublic, new JsonObject
            {
                ["jobId"] = jobId.ToString(),
                ["uploadLinkId"] = linkId.ToString(),
                ["password"] = password
            }, ct);
        }
    }

    /// <summary>
    /// Any value other than Authorized maps to the public endpoint.
    /// </summary>
    private Uri Endpoint(Flavor flavor) => flavor == Flavor.Authorized ? _authorizedEndpoint : _publicEndpoint;

    /// <exception cref="GraphQLException">A non-2xx status, a response
    /// carrying GraphQL errors, or one of unexpected shape. When the errors
    /// share one extension code it is surfaced on the exception so the caller
    /// can tell a password prompt from a hard failure.</exception>
    private async Task<JsonNode> ExecuteAsync(
        Uri endpoint, string query, JsonObject variables, CancellationToken ct)
    {
        // Standard GraphQL request body: the operation text plus its variables, posted as UTF-8
        // JSON.
        var body = new JsonObject { ["query"] = query, ["variables"] = variables };
        using var request = new HttpRequestMessage(HttpMethod.Post, endpoint)
        {
            Content = new StringContent(body.ToJsonString(), Encoding.UTF8, "application/json")
        };
        using HttpResponseMessage response = await _http.SendAsync(request, ct).ConfigureAwait(false);
        // The body is read before the status check, but on a non-2xx status only the code is
        // logged and thrown; the text is not used.
        string text = await response.Content.ReadAsStringAsync(ct).ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            IxdalorLog.Warn(LogCategory, $"GraphQL HTTP {(int)response.StatusCode} from {endpoint.AbsolutePath}");
            throw new GraphQLException($"HTTP {(int)response.StatusCode}");
        }

        // A body of JSON null parses to null and is reported as an empty response.
        JsonNode? document = JsonNode.Parse(text) ?? throw Malformed("empty response");
        // Only a non-empty errors array fails the call; any data sent alongside the errors is
        // discarded.
        if (document["errors"] is JsonArray { Count: > 0 } errors)
        {
            var messages = new List<string>();
            // Holds each error's extension code, null for errors without one. Example: two errors
            // both coded NOT_FOUND leave one entry, so Code is NOT_FOUND; one NOT_FOUND and one
            // uncoded error leave two, so Code is null.
            var codes = new HashSet<string?>();
            foreach (JsonNode? error in errors)
            {
                string? message = error?["message"]?.GetValue<string>();
                if (message is not null) messages.Add(message);
                codes.Add(error?["extensions"]?["code"]?.GetValue<string>());
            }
            // Messages are joined with ", "; if no error had a message the text is "GraphQL
            // error".
            throw new GraphQLException(
                messages.Count > 0 ? string.Join(", ", messages) : "GraphQL error",
                codes.Count == 1 ? codes.First() : null);
        }
        // A response without errors must still carry data or the call throws.
        return document["data"] ?? throw Malformed("missing data");
    }

    private static InitializingJob ParseInitializingJob(JsonNode payload)
    {
        // requested is the initializing job's own id; the created job's id is read separately from
        // state.
        Guid requested = Guid.Parse(RequiredString(payload, "id"));
        JsonNode state = payload["state"] ?? throw Malformed("state missing");
        // An absent __typename becomes "" and falls to the default arm, as do
        // InitializingJobPending and any name not listed.
        switch (state["__typename"]?.GetValue<string>() ?? "")
        {
            case "PublicJob":
            case "Job":
                Guid jobId = Guid.Parse(RequiredString(state, "id"));
                var entries = new List<JobEntry>();
                // A missing entries array gives an empty entry list; null entries are skipped, and
                // id, sourcePath and transferTicket are required while fileSize may be null.
                if (state["entries"] is JsonArray array)
                {
                    foreach (JsonNode? entry in array)
                    {
                        if (entry is null) continue;
                        entries.Add(new JobEntry(
                            Guid.Parse(RequiredString(entry, "id")),
                            RequiredString(entry, "sourcePath"),
                            RequiredString(entry, "transferTicket"),
                            entry["fileSize"]?.GetValue<long>()));
                    }
                }
                return new InitializingJob(requested, new InitializingState.Created(new CreatedJob(jobId, entries)));
            case "InitializingJobFailed":
                // The message falls back to error and then to a fixed text; IsTransferLimit is
                // true whenever transferLimit is present, whatever it holds.
                return new InitializingJob(requested, new InitializingState.Failed(
                    state["message"]?.GetValue<string>() ?? state["error"]?.GetValue<string>() ?? "Job initialization failed",
                    state["transferLimit"] is not null,
                    TolerantEnumSerializer<GraphQLJobFailureReason>.FromWire(state["reason"]?.GetValue<string>())));
            default:
                return new InitializingJob(requested, new InitializingState.Pending());
        }
    }

    /// <summary>
    /// Absent or JSON null throws Malformed naming the key; a value that is not a string makes
    /// GetValue&lt;string&gt; throw InvalidOperationException instead.
    /// </summary>
    private static string RequiredString(JsonNode node, string key) =>
        node[key]?.GetValue<string>() ?? throw Malformed($"{key} missing");

    private static DateTimeOffset? ParseDate(JsonNode? node)
    {
        string? raw = node?.GetValue<string>();
        // Absent, JSON null or unparseable values give null; TryParse uses the current culture and
        // assumes the local offset for a value without one.
        return raw is not null && DateTimeOffset.TryParse(raw, out DateTimeOffset parsed) ? parsed : null;
    }

    /// <summary>
    /// Every shape error shares this prefix, e.g. "Unexpected server response: link.entries
    /// missing", and carries no code, so IsNotFound is false.
    /// </summary>
    private static GraphQLException Malformed(string detail) =>
        new("Unexpected server response: " + detail);

    public enum Flavor
    {
        /// <summary>The public schema at /public/graphql.</summary>
        PublicSchema,

        /// <summary>The schema at /api/graphql.</summary>
        Authorized
    }

    /// <summary>
    /// FolderEntryStatus keeps the server's raw string, unlike ReceivedLink's mapped Destination.
    /// </summary>
    public sealed record LinkInfo(
        Guid Id, string Name, string AgentDisplayName, bool PasswordRequired, DateTimeOffset? ExpiresAt, bool IsSoftDeleted, string FolderEntryStatus,
        string? CreatorName = null, string? DestinationName = null, string? CreatorPictureUrl = null);

    /// <summary>One chosen entry as the API sees it: a name for the schema and
    /// a byte length for the quota check.</summary>
    public sealed record SourceEntry(string Filename, long FileSize);

    /// <summary>One entry of a created job: its id, source path, transfer
    /// ticket and size.</summary>
    public sealed record JobEntry(
        Guid Id, string SourcePath, string TransferTicket, long? FileSize);

    public sealed record CreatedJob(Guid Id, IReadOnlyList<JobEntry> Entries);

    /// <summary>Every concrete type inside the server's initializing-job
    /// union, fields included, so the overlay switches on the case rather
    /// than probing with nullable lookups.</summary>
    public abstract record InitializingState
    {
        protected InitializingState() { }

        /// <summary>Still initializing.</summary>
        public sealed record Pending : InitializingState;

        /// <summary>
        /// Carries the job id and its entries with transfer tickets, read from the PublicJob or Job
        /// case.
        /// </summary>
        public sealed record Created(CreatedJob Job) : InitializingState;

        /// <summary>
        /// The transfer limit is the one failure the user can fix by removing
        /// files. Reason is the server's cause when it set one.
        /// </summary>
        public sealed record Failed(string Message, bool IsTransferLimit, GraphQLJobFailureReason? Reason = null) : InitializingState;
    }

    /// <summary>
    /// Id is the initializing job's id from the payload; the created job's own id is in Created's
    /// Job.
    /// </summary>
    public sealed record InitializingJob(Guid Id, InitializingState State);

    /// <summary>
    /// A failed GraphQL call: a non-2xx status, GraphQL errors, or a response
    /// of unexpected shape. Code is the errors' shared extension code, if any.
    /// </summary>
    public sealed class GraphQLException : Exception
    {
        public const string NotFoundCode = "NOT_FOUND";

        public GraphQLException(string message, string? code = null) : base(message)
        {
            Code = code;
        }

        public string? Code { get; }

        /// <summary>
        /// True only when every error in the response carried NOT_FOUND as its code.
        /// </summary>
        public bool IsNotFound => Code == NotFoundCode;
    }

    /// <summary>A link that is genuinely there but cannot be received in this
    /// client, such as an UPLOAD link. Its own type so ShowLink can say
    /// "cannot be received here" rather than pretending the page failed to
    /// load.</summary>
    public sealed class NotReceivableException(string linkType)
        : Exception($"A {linkType} link cannot be received here")
    {
        /// <summary>
        /// Holds the raw linkType string from the server, e.g. "UPLOAD".
        /// </summary>
        public string LinkType { get; } = linkType;
    }

    /// <summary>Operation text per call site.</summary>
    private static class Operations
    {
        /// <summary>
        /// Fields read by FetchLinkAsync; agent is selected so AgentDisplayName can be required.
        /// </summary>
        public const string UploadLink =
            "query UploadLink($id: UUID!) {\r\n  uploadLink(id: $id) {\r\n" +
            "    id\r\n    name\r\n    passwordRequired\r\n    expiresAt\r\n" +
            "    softDeletedAt\r\n    folderEntryStatus\r\n" +
            "    agent { displayName }\r\n    creator { displayName profilePictureUrl }\r\n    destinationName\r\n  }\r\n}";

        public const string JobLink =
            "query JobLink($id: UUID!) {\r\n  link(id: $id) {\r\n" +
            "    name\r\n    linkType\r\n    softDeletedAt\r\n" +
            "    creator { displayName }\r\n  }\r\n}";

        // softDeletedAt included: the server still answers lookups for a
        // soft-deleted link, and a received link opened over it must say so.
        public const string ReceivedLink =
            "query ReceivedLink($id: UUID!) {\r\n  link(id: $id) {\r\n" +
            "    id\r\n    linkType\r\n    name\r\n    passwordRequired\r\n" +
            "    canDownload\r\n    canComment\r\n    expiresAt\r\n    softDeletedAt\r\n" +
            "    folderEntryStatus\r\n    agent { displayName }\r\n    creator { displayName profilePictureUrl }\r\n  }\r\n}";

        /// <summary>
        /// Used both to list a file link's item and to decide HoldsOneFile; destination takes the
        /// password.
        /// </summary>
        public const string ReceivedLinkDestination =
            "query ReceivedLinkDestination($id: UUID!, $password: String) {\r\n  link(id: $id) {\r\n" +
            "    id\r\n    destination(password: $password) { name kind size }\r\n  }\r\n}";

        /// <summary>
        /// Entries are requested without pagination arguments, unlike the review folder query.
        /// </summary>
        public const string ReceivedLinkEntries =
            "query ReceivedLinkEntries($id: UUID!, $password: String) {\r\n  link(id: $id) {\r\n" +
            "    id\r\n    entries(password: $password) { edges { name kind size } }\r\n  }\r\n}";

        public const string CreateDownloadFromLink =
            "mutation CreateDownloadFromLink($linkId: UUID!, $password: String, $paths: [[String!]!]!) {\r\n" +
            "  jobs {\r\n    createDownloadFromLink(linkId: $linkId, password: $password, paths: $paths) {\r\n" +
            InitializingJobFieldsPublic + "\r\n    }\r\n  }\r\n}";

        public const string CancelDownloadFromLink =
            "mutation CancelDownloadFromLink($jobId: UUID!, $linkId: UUID!, $password: String) {\r\n" +
            "  jobs {\r\n    cancelDownloadFromLink(jobId: $jobId, linkId: $linkId, password: $password) { id }\r\n  }\r\n}";

        // Both flavors declare the mutation.
        public const string RecordLinkOpen =
            "mutation RecordLinkOpen($id: UUID!, $password: String) {\r\n  links {\r\n" +
            "    recordOpen(id: $id, password: $password)\r\n  }\r\n}";

        /// <summary>
        /// Reads verifyPassword on link, where VerifyPassword below reads it on uploadLink.
        /// </summary>
        public const string VerifyReceivedLinkPassword =
            "query ReceivedLinkVerifyPassword($id: UUID!, $password: String!) {\r\n  link(id: $id) {\r\n" +
            "    id\r\n    verifyPassword(password: $password)\r\n  }\r\n}";

        public const string VerifyPassword =
            "query UploadLinkVerifyPassword($id: UUID!, $password: String!) {\r\n  uploadLink(id: $id) {\r\n" +
            "    id\r\n    verifyPassword(password: $password)\r\n  }\r\n}";

        public const string NotifyLinkOffline =
            "mutation NotifyLinkOffline($id: UUID!) {\r\n  uploadLinks { notifyLinkOffline(id: $id) }\r\n}";

        /// <summary>
        /// The public mutation has no sourceAgentId variable, which is why CreateJobAsync adds it
        /// only for the Authorized flavor.
        /// </summary>
        public const string CreateFromUploadLinkPublic =
            "mutation CreateFromUploadLinkPublic($entrySourcePaths: [BrowserFileEntry!]!, $uploadLinkId: UUID!, $password: String) {\r\n" +
            "  jobs {\r\n    createFromUploadLink(entrySourcePaths: $entrySourcePaths, uploadLinkId: $uploadLinkId, password: $password) {\r\n" +
            InitializingJobFieldsPublic + "\r\n    }\r\n  }\r\n}";

        // Authorized schema: createFromUploadLink2(uploadLinkId, password, entrySourcePaths, sourceAgentId).
        public const string CreateFromUploadLinkAuthorized =
            "mutation CreateFromUploadLinkAuthorized($entrySourcePaths: [BrowserFileEntry!]!, $uploadLinkId: UUID!, $password: String, $sourceAgentId: UUID) {\r\n" +
            "  jobs {\r\n    createFromUploadLink2(entrySourcePaths: $entrySourcePaths, uploadLinkId: $uploadLinkId, password: $password, sourceAgentId: $sourceAgentId) {\r\n" +
            InitializingJobFieldsAuthorized + "\r\n    }\r\n  }\r\n}";

        // Each query names every concrete type inside the union; the parser
        // reads either job type the same way.
        public const string InitializingJobPublic =
            "query InitializingJobPublic($id: UUID!) {\r\n  initializingJob(id: $id) {\r\n" +
            InitializingJobFieldsPublic + "\r\n  }\r\n}";

        public const string InitializingJobAuthorized =
            "query InitializingJobAuthorized($id: UUID!) {\r\n  initializingJob(id: $id) {\r\n" +
            InitializingJobFieldsAuthorized + "\r\n  }\r\n}";

        /// <summary>
        /// Differs from the authorized set only in naming PublicJob instead of Job for the created
        /// case.
        /// </summary>
        private const string InitializingJobFieldsPublic =
            "  id\r\n  state {\r\n    __typename\r\n" +
            "    ... on PublicJob { id entries { id sourcePath transferTicket fileSize } }\r\n" +
            "    ... on InitializingJobFailed { error reason message transferLimit { jobSize quota } }\r\n" +
            "    ... on InitializingJobPending { calculatingEntries }\r\n  }";

        private const string InitializingJobFieldsAuthorized =
            "  id\r\n  state {\r\n    __typename\r\n" +
            "    ... on Job { id entries { id sourcePath transferTicket fileSize } }\r\n" +
            "    ... on InitializingJobFailed { error reason message transferLimit { jobSize quota } }\r\n" +
            "    ... on InitializingJobPending { calculatingEntries }\r\n  }";

        /// <summary>
        /// Answers with the cancelled job's id, which CancelJobAsync does not read.
        /// </summary>
        public const string CancelJobPublic =
            "mutation CancelFromUploadLink($jobId: UUID!, $uploadLinkId: UUID!, $password: String) {\r\n" +
            "  jobs {\r\n    cancelFromUploadLink(jobId: $jobId, uploadLinkId: $uploadLinkId, password: $password) { id }\r\n  }\r\n}";

        public const string CancelJobAuthorized =
            "mutation CancelJob($id: UUID!) {\r\n  jobs { cancel(id: $id) { id } }\r\n}";
    }
}

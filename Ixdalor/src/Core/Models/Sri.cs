using System;
using System.Collections.Generic;

namespace Ixdalor.Core.Models;

/// <summary>
/// Typed access to the native SRI codec (identsri).
///
/// The rules every SRI type must keep out of managed code — the two-layer percent contract, the
/// strict/lax parse, the kind facts, the no-op-drop test — are single-sourced in the native
/// codec and reached here via the [NativeSri] P/Invoke. Callers must NOT reimplement any of
/// them; add a [NativeSri] function and a typed accessor here instead.
/// </summary>
public static class Sri
{
    /// <summary>
    /// Every producer-side SRI starts with this prefix, then the lowercased agent id, then the path
    /// separator; changing either constant breaks byte-for-byte agreement with SRIs the codec
    /// builds and parses.
    /// </summary>
    private const string Scheme = "srn:agent:";
    private const string PathSeparator = ":path:";

    /// <summary>Spells one in canonical form from an agent id and an already-canonical path. Every
    /// producer-side SRI in the client is born here, so all of them agree byte-for-byte.</summary>
    public static string Urn(Guid agentId, string path) =>
        Scheme + agentId.ToString().ToLowerInvariant() + PathSeparator + path;

    /// <summary>The canonical SRI for a path in an agent's one namespace, or <c>null</c> when the
    /// path isn't canonical absolute — the codec re-checks the UI's shape check, so no second
    /// definition of "canonical absolute" exists in managed code.</summary>
    public static string? TryBuild(Guid agentId, string path) =>
        NativeSri.Read((buf, cap) =>
            NativeSri.ixdalor_sri_build_path(agentId.ToString(), path, buf, cap));

    /// <summary>The canonical <see cref="Kind.Proxy"/> SRI for an opaque proxy id under an agent.
    /// The id must be URL-safe — validated by the codec — or the result is <c>null</c>.</summary>
    public static string? TryBuildProxy(Guid agentId, string proxyId) =>
        NativeSri.Read((buf, cap) =>
            NativeSri.ixdalor_sri_build_proxy(agentId.ToString(), proxyId, buf, cap));

    /// <summary>The kind of resource an SRI names.</summary>
    public enum Kind
    {
        /// <summary>
        /// These values mirror the codec's kind numbering only by name; TryParseAny maps each
        /// native kind explicitly, so reordering here changes no parse result but does change any
        /// stored integer.
        /// </summary>
        Path = 0,
        Proxy = 1,
        PhotoLibrary = 2,
        Photo = 3,
        PickedFolder = 4,
    }

    /// <summary>A parsed SRI of any kind. <c>Path</c> holds the canonical path for every kind but
    /// a proxy; <c>ProxyId</c> holds the opaque proxy id for a proxy SRI.</summary>
    public readonly record struct Parsed(Kind Kind, Guid AgentId, string? Path, string? ProxyId);

    /// <summary>The (agent, path) pair a path-SRI carries.</summary>
    public readonly record struct Parts(Guid AgentId, string Path);

    /// <summary>Strict parse of an SRI of <em>any</em> kind (C-018 §B); <c>null</c> when it
    /// doesn't parse. This is the native codec's single decoder.</summary>
    public static Parsed? TryParseAny(string? sri)
    {
        // Seeded with Invalid so a codec call that leaves the out value unset still reads as a
        // failed parse.
        NativeSri.Kind kind = NativeSri.Kind.Invalid;
        var parts = NativeSri.Read((buf, cap) =>
            NativeSri.ixdalor_sri_parts(sri, out kind, buf, cap));
        // Both checks are needed: a buffer can come back while the kind says the input didn't
        // parse.
        if (parts == null || kind == NativeSri.Kind.Invalid) return null;

        // The codec returns agent, path and proxy id joined by NUL, always three fields; any other
        // count or an unparseable agent id is treated as malformed rather than partly read.
        var fields = parts.Split('\0');
        if (fields.Length != 3 || !Guid.TryParse(fields[0], out var agentId)) return null;
        // A native kind with no managed counterpart yields null, so a kind added in the codec
        // stays invisible here until it is mapped.
        return kind switch
        {
            NativeSri.Kind.Proxy        => new Parsed(Kind.Proxy, agentId, null, fields[2]),
            NativeSri.Kind.Path         => new Parsed(Kind.Path, agentId, fields[1], null),
            NativeSri.Kind.PhotoLibrary => new Parsed(Kind.PhotoLibrary, agentId, fields[1], null),
            NativeSri.Kind.Photo        => new Parsed(Kind.Photo, agentId, fields[1], null),
            NativeSri.Kind.PickedFolder => new Parsed(Kind.PickedFolder, agentId, fields[1], null),
            _                           => null,
        };
    }

    /// <summary>The (agent, path) of any non-proxy SRI (strict parse); <c>null</c> for malformed
    /// input and for <c>srn:agent:{id}:proxy:{id}</c>, which is classified "not an SRI" rather than
    /// a half-answer — callers that accept proxies use <see cref="TryParseAny"/>.</summary>
    public static Parts? TryParse(string? sri) =>
        TryParseAny(sri) is { Kind: not Kind.Proxy, Path: { } p,
                              AgentId: var agent }
            ? new Parts(agent, p)
            : null;

    /// <summary>
    /// The raw proxy id of a well-formed proxy SRI, or <c>null</c> for a path SRI or malformed
    /// input (C-103 §C.2). The id is opaque and NOT percent-decoded: the native codec only
    /// slices, so a literal '%' survives exactly as in the caller's string.
    /// </summary>
    public static string? ProxyIdOf(string? sri) =>
        TryParseAny(sri) is { Kind: Kind.Proxy, ProxyId: { } id } ? id : null;

    /// <summary>
    /// True when <paramref name="path"/> is in the codec's single canonical form — segments
    /// arrive there only percent-encoded (C-018 §3). Every rule of it lives in identsri, so a
    /// second managed copy is impossible.
    /// </summary>
    public static bool IsCanonicalAbsolutePath(string? path) =>
        NativeSri.ixdalor_sri_is_canonical_absolute_path(path);

    /// <summary>
    /// The canonical non-empty inter-'/' segments of <paramref name="path"/>, as percent-encoded,
    /// in order — what a folder listing keys children by. Empty input yields none.
    /// </summary>
    public static string[] PathComponents(string path) =>
        NativeSri.Read((buf, cap) => NativeSri.ixdalor_sri_path_components(path, buf, cap))
            is { } fields ? fields.Split('\0') : [];

    /// <summary>
    /// The component-wise remainder of <paramref name="path"/> below <paramref name="root"/>
    /// (C-085 §B.4): inside-root prefix check, no raw-prefix bleed between sibling names. <c>null</c>
    /// when the path is outside the root.
    /// </summary>
    public static string[]? RelativeComponents(string path, string root)
    {
        // Only a true from the codec marks the path as inside the root; a null buffer alone does
        // not.
        bool under = false;
        var fields = NativeSri.Read((buf, cap) =>
            NativeSri.ixdalor_sri_relative_components(path, root, out under, buf, cap));
        // Outside the root is null, distinct from the empty array returned when the path equals
        // the root.
        if (!under) return null;
        // A null buffer while under the root means no remaining components, so an empty array is
        // returned.
        return fields is { } ? fields.Split('\0') : [];
    }

    /// <summary>The canonical absolute path of <paramref name="path"/>'s parent, encoded;
    /// <c>null</c> at the root or when the input isn't canonical absolute.</summary>
    public static string? ParentPath(string path) =>
        NativeSri.Read((buf, cap) => NativeSri.ixdalor_sri_parent_path(path, buf, cap));

    /// <summary>True when <paramref name="childPath"/> is one component directly under
    /// <paramref name="parentPath"/> — component-wise, so sibling names sharing a prefix don't
    /// alias (C-085 §C.3).</summary>
    public static bool IsImmediateChild(string parentPath, string childPath) =>
        NativeSri.ixdalor_sri_is_immediate_child(parentPath, childPath);

    /// <summary>
    /// Whether two SRIs name the same agent (C-099 §14.54 D2). This is the native codec's
    /// agent-id equality (<c>ixdalor_sri_same_agent</c>), not a managed guard that could drift
    /// from it. False when either SRI does not parse.
    /// </summary>
    public static bool SameAgent(string? a, string? b) => NativeSri.ixdalor_sri_same_agent(a, b);

    /// <summary>
    /// Whether two SRIs name the same destination (C-101 §2.10.4), as decided by the native codec
    /// (<c>ixdalor_sri_equal</c>). The clipboard's copy-versus-cut comparison.
    /// </summary>
    public static bool Equal(string? a, string? b) => NativeSri.ixdalor_sri_equal(a, b);

    /// <summary>
    /// Whether a set of drag sources is the destination itself or a proper descendant of any
    /// member (C-103 §C.3.8) — copying or moving one of them into itself would fail for the drag
    /// source (C-057 §12.3). The test is the native codec's.
    /// </summary>
    public static bool IsNoOpDrop(IReadOnlyList<string?> sources, string? destination)
    {
        // The codec needs a contiguous array and its length; an array input is passed as is, any
        // other list is copied once.
        var materialized = sources as string?[] ?? [.. sources];
        return NativeSri.ixdalor_sri_is_no_op_drop(
            materialized, (nuint)materialized.Length, destination);
    }
}

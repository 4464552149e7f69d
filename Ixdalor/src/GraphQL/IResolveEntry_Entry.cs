namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The full entry record used by the spotlight view and the breadcrumb.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResolveEntry_Entry
    {
        /// <summary>
        /// Filename (last path segment) shown in the client.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// File or folder.
        /// </summary>
        global::Ixdalor.GraphQL.EntryType EntryType { get; }

        /// <summary>
        /// Additional classification for macOS bundle-like folders.
        /// Null for ordinary files and folders.
        /// </summary>
        global::Ixdalor.GraphQL.BundleAssetType? BundleAssetType { get; }

        /// <summary>
        /// Agent-local full path to the file or folder.
        /// </summary>
        string FullPath { get; }

        /// <summary>
        /// Ixdalor Resource Identifier for the file or folder.
        /// </summary>
        string Sri { get; }

        /// <summary>
        /// Temporary JPEG thumbnail URL for files with image-like content.
        /// Null for folders and content without a usable thumbnail.
        /// </summary>
        string ThumbnailUrl { get; }

        /// <summary>
        /// Filesize in bytes.
        /// </summary>
        long FilesizeBytes { get; }

        /// <summary>
        /// Date the agent observed the source file last changing. Null for
        /// folders and providers that do not expose source modification time.
        /// </summary>
        global::System.DateTimeOffset? DateModified { get; }

        /// <summary>
        /// Path ancestors from the requesting agent's sync root down to
        /// this entry, in outside-in order. Excludes the entry itself.
        /// Used by the per-workspace breadcrumb to render the same nav
        /// the spotlight path bar uses; the first crumb owns the existing
        /// "presentation" glyph + agent name, subsequent crumbs are
        /// folders. The client maps `bundleAssetType` to breadcrumb icons
        /// when present so PSDs and asset bundles do not look like
        /// ordinary packages.
        /// 
        /// Empty when the requested entry IS the sync root (depth=0), and
        /// also for entries that predate the agent reporting sri /
        /// entryType / displayName.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IResolveEntry_Entry_Breadcrumbs> Breadcrumbs { get; }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// One ancestor crumb; the list is ordered outside-in and leaves out the entry itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResolveEntry_Entry_Breadcrumbs
    {
        /// <summary>
        /// Filename (last path segment) for this ancestor.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// File or folder. In practice always Folder for ancestors —
        /// the entry itself is a file or folder, but every ancestor on
        /// the chain is a folder by definition.
        /// </summary>
        global::Ixdalor.GraphQL.EntryType EntryType { get; }

        /// <summary>
        /// Additional type metadata for bundle-like folders.
        /// </summary>
        global::Ixdalor.GraphQL.BundleAssetType? BundleAssetType { get; }

        /// <summary>
        /// Absolute path on the agent's machine.
        /// </summary>
        string FullPath { get; }

        /// <summary>
        /// Ixdalor Resource Identifier for THIS ancestor. The client can
        /// enqueue this SRI directly for nav-modal scope without parsing
        /// fullPath.
        /// </summary>
        string Sri { get; }
    }
}

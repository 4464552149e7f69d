namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Files namespace wrapper for the rename.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRenameEntry_Files
    {
        /// <summary>
        /// Renames a file or folder.
        /// </summary>
        global::Ixdalor.GraphQL.IRenameEntry_Files_Rename Rename { get; }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Returns the entry's SRI after the rename, which the caller should use from here on.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRenameEntry_Files_Rename
    {
        string Sri { get; }
    }
}

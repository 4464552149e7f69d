namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the rename response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRenameEntryResult
    {
        global::Ixdalor.GraphQL.IRenameEntry_Files Files { get; }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the set-resolved response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISetCommentResolvedResult
    {
        global::Ixdalor.GraphQL.ISetCommentResolved_Messages Messages { get; }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Messages namespace wrapper.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISetCommentResolved_Messages
    {
        /// <summary>
        /// Flip the resolved flag on an existing comment.
        /// </summary>
        global::Ixdalor.GraphQL.State.ISetCommentResolved_Messages_SetResolved SetResolved { get; }
    }
}

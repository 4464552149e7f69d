namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Channel of the updated comment; its members reuse the CreateComment member type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISetCommentResolved_Messages_SetResolved_Channel
    {
        /// <summary>
        /// Stable synthetic channel id for the SRI.
        /// </summary>
        System.Guid Id { get; }
        /// <summary>
        /// The element type is shared with CreateComment, so a change to that fragment changes this
        /// list too.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> Members { get; }
    }
}

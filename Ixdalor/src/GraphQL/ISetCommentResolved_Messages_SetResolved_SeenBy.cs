namespace Ixdalor.GraphQL
{
    /// <summary>
    /// One read receipt; User reuses the CreateComment seen-by user type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISetCommentResolved_Messages_SetResolved_SeenBy
    {
        /// <summary>
        /// When the user acknowledged this comment.
        /// </summary>
        System.DateTimeOffset SeenAt { get; }
        global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User User { get; }
    }
}

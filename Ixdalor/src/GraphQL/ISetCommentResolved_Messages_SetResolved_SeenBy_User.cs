namespace Ixdalor.GraphQL
{
    /// <summary>
    /// The seen-by user's id and label.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface ISetCommentResolved_Messages_SetResolved_SeenBy_User
    {
        System.Guid Id { get; }
        global::System.String DisplayName { get; }
    }
}

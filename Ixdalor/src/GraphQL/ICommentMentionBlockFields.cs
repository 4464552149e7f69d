namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICommentMentionBlockFields
{
    System.Guid UserId { get; }

    Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_RichText_User User { get; }
}

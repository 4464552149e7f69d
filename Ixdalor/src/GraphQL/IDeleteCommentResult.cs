namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeleteCommentResult
{
    Ixdalor.GraphQL.IDeleteComment_Messages Messages { get; }
}

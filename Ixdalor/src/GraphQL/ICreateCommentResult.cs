namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateCommentResult
{
    Ixdalor.GraphQL.ICreateComment_Messages Messages { get; }
}

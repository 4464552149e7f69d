namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateReplyResult
{
    Ixdalor.GraphQL.ICreateReply_Messages Messages { get; }
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateComment_Messages
{
    Ixdalor.GraphQL.ICreateComment_Messages_CreateComment CreateComment { get; }
}

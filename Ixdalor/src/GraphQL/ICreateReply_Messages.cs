namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateReply_Messages
{
    Ixdalor.GraphQL.ICreateReply_Messages_CreateReply CreateReply { get; }
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeleteComment_Messages
{
    Ixdalor.GraphQL.IDeleteComment_Messages_Delete Delete { get; }
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeleteLink_Links
{
    Ixdalor.GraphQL.IDeleteLink_Links_Delete Delete { get; }
}

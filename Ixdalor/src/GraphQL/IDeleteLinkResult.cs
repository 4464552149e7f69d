namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeleteLinkResult
{
    Ixdalor.GraphQL.IDeleteLink_Links Links { get; }
}

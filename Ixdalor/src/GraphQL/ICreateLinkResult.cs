namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateLinkResult
{
    Ixdalor.GraphQL.ICreateLink_Links Links { get; }
}

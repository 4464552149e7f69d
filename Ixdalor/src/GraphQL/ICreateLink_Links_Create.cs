namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateLink_Links_Create
{
    System.Guid Id { get; }

    string Name { get; }

    Ixdalor.GraphQL.LinkType LinkType { get; }

    string Url { get; }
}

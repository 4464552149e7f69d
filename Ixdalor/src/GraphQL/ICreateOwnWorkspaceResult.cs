namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateOwnWorkspaceResult
{
    Ixdalor.GraphQL.State.ICreateOwnWorkspace_CreateDefaultWorkspace CreateDefaultWorkspace { get; }
}

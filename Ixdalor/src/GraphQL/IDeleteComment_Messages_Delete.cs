namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeleteComment_Messages_Delete
{
    System.Guid Id { get; }

    System.Nullable<System.Guid> ParentId { get; }
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICreateComment_Messages_CreateComment_SeenBy_User
{
    System.Guid Id { get; }

    string DisplayName { get; }
}

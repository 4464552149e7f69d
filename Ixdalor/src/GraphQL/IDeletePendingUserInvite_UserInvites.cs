namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeletePendingUserInvite_UserInvites
{
    System.Guid DeletePendingUserInvite { get; }
}

namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface IDeletePendingUserInviteResult
{
    Ixdalor.GraphQL.IDeletePendingUserInvite_UserInvites UserInvites { get; }
}

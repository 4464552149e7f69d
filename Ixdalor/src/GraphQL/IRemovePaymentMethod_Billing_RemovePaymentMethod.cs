namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Only the detached card's id is returned, so the client can drop it from its list.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRemovePaymentMethod_Billing_RemovePaymentMethod
    {
        string Id { get; }
    }
}

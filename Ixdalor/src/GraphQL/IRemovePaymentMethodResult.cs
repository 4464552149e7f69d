namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the remove-card response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRemovePaymentMethodResult
    {
        /// <summary>
        /// Routes for billing-related actions.
        /// </summary>
        global::Ixdalor.GraphQL.IRemovePaymentMethod_Billing Billing { get; }
    }
}

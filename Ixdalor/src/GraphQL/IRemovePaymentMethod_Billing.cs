namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Billing namespace wrapper for the detach result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IRemovePaymentMethod_Billing
    {
        /// <summary>
        /// Detaches the given PaymentMethod from Stripe.
        /// </summary>
        global::Ixdalor.GraphQL.IRemovePaymentMethod_Billing_RemovePaymentMethod RemovePaymentMethod { get; }
    }
}

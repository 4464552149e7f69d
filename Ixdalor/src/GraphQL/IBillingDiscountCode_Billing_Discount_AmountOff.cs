using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Validates a user-entered coupon code and returns its discount shape.
    /// Returns a populated discount if valid, or null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IBillingDiscountCode_Billing_Discount_AmountOff
    {
        /// <summary>
        /// Fixed off amount in integer cents, paired with Currency.
        /// </summary>
        global::System.Int32 AmountCents { get; }

        global::System.String Currency { get; }
    }
}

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
    public interface IBillingDiscountCode_Billing
    {
        /// <summary>
        /// Null means the code was rejected, so check it before reading the discount fields.
        /// </summary>
        Ixdalor.GraphQL.IBillingDiscountCode_Billing_Discount Discount { get; }
    }
}

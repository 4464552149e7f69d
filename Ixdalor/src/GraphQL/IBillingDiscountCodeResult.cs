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
    public interface IBillingDiscountCodeResult
    {
        /// <summary>
        /// Billing is the wrapper for the coupon validation result.
        /// </summary>
        Ixdalor.GraphQL.IBillingDiscountCode_Billing Billing { get; }
    }
}

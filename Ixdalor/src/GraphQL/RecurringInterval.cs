/*
 * Billing recurrence units from Day to Year; their implicit int values run 0 through 3 in
 * declaration order.
 */
using System.CodeDom.Compiler;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public enum RecurringInterval
    {
        Day,

        Week,

        Month,

        Year,
    }
}

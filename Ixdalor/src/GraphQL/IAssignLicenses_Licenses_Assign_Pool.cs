/*
 * Four Int32 counts describing the license pool after assignment: Quantity, Assigned, Invited and
 * Unassigned. All are non-nullable, so each is always present.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAssignLicenses_Licenses_Assign_Pool
    {
        global::System.Int32 Quantity { get; }

        global::System.Int32 Assigned { get; }

        global::System.Int32 Invited { get; }

        global::System.Int32 Unassigned { get; }
    }
}

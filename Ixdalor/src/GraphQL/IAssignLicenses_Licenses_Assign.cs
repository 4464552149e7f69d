/*
 * Assignment payload exposing the license Pool as returned in the mutation's response, with no
 * other fields.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAssignLicenses_Licenses_Assign
    {
        Ixdalor.GraphQL.IAssignLicenses_Licenses_Assign_Pool Pool { get; }
    }
}

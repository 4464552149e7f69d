/*
 * One step on the assignment result path, exposing only the Assign payload under the Licenses
 * field.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAssignLicenses_Licenses
    {
        Ixdalor.GraphQL.IAssignLicenses_Licenses_Assign Assign { get; }
    }
}

/*
 * Holds the mutation's top-level result, whose single Licenses field leads down to Assign and then
 * to Pool.
 */
using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAssignLicensesResult
    {
        Ixdalor.GraphQL.IAssignLicenses_Licenses Licenses { get; }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Licenses namespace wrapper.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IUnassignLicense_Licenses
    {
        global::Ixdalor.GraphQL.IUnassignLicense_Licenses_Unassign Unassign { get; }
    }
}

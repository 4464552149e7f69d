namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root of the unassign response.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IUnassignLicenseResult
    {
        /// <summary>
        /// The license-management namespace.
        /// </summary>
        global::Ixdalor.GraphQL.IUnassignLicense_Licenses Licenses { get; }
    }
}

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Only the agent's label is selected here.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IResolveEntry_Agent
    {
        /// <summary>
        /// Human-readable label shown in the client.
        /// </summary>
        string DisplayName { get; }
    }
}

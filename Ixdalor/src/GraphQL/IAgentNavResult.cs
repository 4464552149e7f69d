using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Busca el grafo de navegación del agente dado por Id.
    /// Solo retorna nodos target=AGENT del mismo creador.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAgentNavResult
    {
        /// <summary>
        /// This is the root of the result. The folder graph hangs off this agent.
        /// </summary>
        Ixdalor.GraphQL.IAgentNav_Agent Agent { get; }
    }
}

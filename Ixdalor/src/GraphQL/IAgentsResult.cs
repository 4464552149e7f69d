using StrawberryShake;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Lista los agentes del viewer (current user) con isOnline
    /// recalculado on read del evento AgentPresence más reciente.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAgentsResult
    {
        /// <summary>
        /// Me is the current user, and it holds the agents list.
        /// </summary>
        Ixdalor.GraphQL.IAgents_Me Me { get; }
    }
}

using System.Collections.Generic;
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
    public interface IAgents_Me
    {
        /// <summary>
        /// Id of the viewer who owns the agents listed below.
        /// </summary>
        global::System.Guid Id { get; }

        /// <summary>
        /// Online is derived per agent on read. A list fetched earlier can therefore show stale
        /// presence until it is fetched again.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IAgents_Me_Agents> Agents { get; }
    }

    /// <summary>
    /// Lista los agentes del viewer (current user) con isOnline
    /// recalculado on read del evento AgentPresence más reciente.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAgents_Me_Agents
    {
        /// <summary>
        /// Stable Guid of the agent, separate from NodeId, which names the machine or session.
        /// </summary>
        global::System.Guid Id { get; }

        /// <summary>
        /// Nombre humano del agente (set at register time).
        /// </summary>
        global::System.String DisplayName { get; }

        /// <summary>
        /// User que registró el agente (current_user_id).
        /// </summary>
        global::System.Guid CreatorId { get; }

        /// <summary>
        /// Derivado on read: el evento AgentPresence más reciente define 
        /// el estado. Sin presence reciente → false.
        /// </summary>
        global::System.Boolean Online { get; }

        /// <summary>
        /// Identificador único por máquina/session. Set en RegisterAgent.
        /// </summary>
        global::System.String NodeId { get; }

        /// <summary>
        /// Último heartbeat reportado (AgentPresence.createdAt). Null si
        /// nunca reportó presence.
        /// </summary>
        global::System.DateTimeOffset? LastSeenAt { get; }

        /// <summary>
        /// AgentType arrives as an enum. A new server value needs a matching enum member before it
        /// can be read.
        /// </summary>
        Ixdalor.GraphQL.AgentType AgentType { get; }
    }
}

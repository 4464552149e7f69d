using System.Collections.Generic;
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
    public interface IAgentNav_Agent
    {
        global::System.Guid Id { get; }

        global::System.String DisplayName { get; }

        /// <summary>
        /// Online reports the agent's presence at read time. It is not updated live between
        /// fetches.
        /// </summary>
        global::System.Boolean Online { get; }

        /// <summary>
        /// Each entry carries a Status, and DisplayName may be null. A null name means Path is the
        /// only label always present.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.IAgentNav_Agent_FolderEntries> FolderEntries { get; }
    }

    /// <summary>
    /// Busca el grafo de navegación del agente dado por Id.
    /// Solo retorna nodos target=AGENT del mismo creador.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IAgentNav_Agent_FolderEntries
    {
        global::System.String Id { get; }

        Ixdalor.GraphQL.FolderEntryStatus Status { get; }

        /// <summary>
        /// Nullable, so fall back to Path when showing an entry that has no name.
        /// </summary>
        global::System.String? DisplayName { get; }

        global::System.String Path { get; }
    }
}

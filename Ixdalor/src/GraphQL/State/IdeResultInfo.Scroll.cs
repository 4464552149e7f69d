namespace Ixdalor.GraphQL.State
{
    using global::System;
    using global::System.Collections.Generic;
    using global::StrawberryShake;

    /// <summary>
    /// Holds the raw network list between parsing and the factory. It carries no entity ids, so the
    /// entity store is never touched.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class NetworkSearchResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {

        /// <summary>
        /// The list is stored by reference, not copied, so later changes to it are visible through
        /// Network.
        /// </summary>
        public NetworkSearchResultInfo(IReadOnlyList<global::Ixdalor.GraphQL.State.NetworkMemberData> network)
        {
            Network = network;
        }

        public IReadOnlyList<global::Ixdalor.GraphQL.State.NetworkMemberData> Network { get; }

        /// <summary>
        /// The operation result will not hold any entity ids.
        /// </summary>
        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<EntityId>();

        /// <summary>
        /// Gets the store version under which this result
        /// is held.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// The version argument is ignored. The new info wraps the same Network and still reports
        /// version 0.
        /// </summary>
        public IOperationResultDataInfo WithVersion(ulong version)
        {
            return new NetworkSearchResultInfo(Network);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MarkCommentsSeenResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {

        /// <summary>
        /// Messages is stored as given, and nulls are only rejected later by the factory.
        /// </summary>
        public MarkCommentsSeenResultInfo(global::Ixdalor.GraphQL.State.MessageMutationsData messages)
        {
            Messages = messages;
        }

        public global::Ixdalor.GraphQL.State.MessageMutationsData Messages { get; }

        /// <summary>
        /// The operation result will not hold any entity ids.
        /// </summary>
        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<EntityId>();

        /// <summary>
        /// Gets the store version under which this result
        /// is held.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// The version is discarded, and the copy shares the same Messages instance.
        /// </summary>
        public IOperationResultDataInfo WithVersion(ulong version)
        {
            return new MarkCommentsSeenResultInfo(Messages);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RequestFileHashResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {

        /// <summary>
        /// Files is stored as given and is validated only when the factory maps it.
        /// </summary>
        public RequestFileHashResultInfo(global::Ixdalor.GraphQL.State.FilesMutationsData files)
        {
            Files = files;
        }

        public global::Ixdalor.GraphQL.State.FilesMutationsData Files { get; }

        /// <summary>
        /// The operation result will not hold any entity ids.
        /// </summary>
        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<EntityId>();

        /// <summary>
        /// Gets the store version under which this result
        /// is held.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// The version is discarded, and the copy shares the same Files instance.
        /// </summary>
        public IOperationResultDataInfo WithVersion(ulong version)
        {
            return new RequestFileHashResultInfo(Files);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryHashStateResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {

        /// <summary>
        /// Entry is stored as given, and its Id is checked later by the factory.
        /// </summary>
        public EntryHashStateResultInfo(global::Ixdalor.GraphQL.State.FolderEntryData entry)
        {
            Entry = entry;
        }

        public global::Ixdalor.GraphQL.State.FolderEntryData Entry { get; }

        /// <summary>
        /// The operation result will not hold any entity ids.
        /// </summary>
        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<EntityId>();

        /// <summary>
        /// Gets the store version under which this result
        /// is held.
        /// </summary>
        public ulong Version { get; } = 0;

        /// <summary>
        /// The version is discarded, and the copy shares the same Entry instance.
        /// </summary>
        public IOperationResultDataInfo WithVersion(ulong version)
        {
            return new EntryHashStateResultInfo(Entry);
        }
    }
}

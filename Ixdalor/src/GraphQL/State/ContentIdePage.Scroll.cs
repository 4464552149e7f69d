/*
 * Turns the raw data held in operation result infos into typed result objects for four GraphQL
 * operations. Each factory's public Create checks that the info is its own matching result-info
 * class, then hands the stored data to private mappers. Each mapper picks a concrete result class
 * by an ordinal match on __typename and checks the required fields. A mismatched info throws
 * ArgumentException, an unknown typename throws NotSupportedException, and a missing required
 * field throws ArgumentNullException. The non-generic Create in each factory forwards to the typed
 * one, so callers using either interface get the same object.
 */
namespace Ixdalor.GraphQL.State
{
    using global::System;
    using global::System.Collections.Generic;
    using global::StrawberryShake;

    /// <summary>
    /// Builds the network search result from a list of network member data, mapping each member and
    /// its nested public user.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class NetworkSearchResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.NetworkSearchResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {

        /// <summary>
        /// The pattern match accepts only NetworkSearchResultInfo. An info built for another
        /// operation, such as MarkCommentsSeenResultInfo, reaches the throw instead of being
        /// mapped.
        /// </summary>
        public NetworkSearchResult Create(
            IOperationResultDataInfo dataInfo,
            IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is NetworkSearchResultInfo resultInfo)
            {
                return new NetworkSearchResult(MapNonNullableINetworkSearch_NetworkNonNullableArray(resultInfo.Network));
            }
            throw new ArgumentException("NetworkSearchResultInfo expected.");
        }

        /// <summary>
        /// Reports the result interface rather than the concrete NetworkSearchResult class, so code
        /// that resolves factories through the non-generic interface sees the interface type.
        /// </summary>
        Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.INetworkSearchResult);

        /// <summary>
        /// Keeps the order and count of the input. Three members in give three mapped entries in
        /// the same order, and an empty list gives an empty result list. A null list throws, and if
        /// any one item fails to map, the whole result fails.
        /// </summary>
        private IReadOnlyList<global::Ixdalor.GraphQL.INetworkSearch_Network> MapNonNullableINetworkSearch_NetworkNonNullableArray(IReadOnlyList<global::Ixdalor.GraphQL.State.NetworkMemberData> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException();
            }

            var list2 = new List<global::Ixdalor.GraphQL.INetworkSearch_Network>();
            foreach (var item in list)
            {
                list2.Add(MapNonNullableINetworkSearch_Network(item));
            }
            return list2;
        }

        private global::Ixdalor.GraphQL.INetworkSearch_Network MapNonNullableINetworkSearch_Network(global::Ixdalor.GraphQL.State.NetworkMemberData data)
        {
            global::Ixdalor.GraphQL.INetworkSearch_Network? result_;
                // The comparison is ordinal and so case-sensitive. A typename of "networkMember"
                // takes the else branch and throws NotSupportedException rather than being mapped.
                if (data.__typename.Equals("NetworkMember", StringComparison.Ordinal))
                {
                    // The nested user is required and is mapped before the member object is built.
                    // HasAccessToContext is passed on without a null check.
                    result_ = new global::Ixdalor.GraphQL.State.NetworkSearch_Network_NetworkMember((global::Ixdalor.GraphQL.INetworkSearch_Network_User)MapNonNullableINetworkSearch_Network_User(data.User ?? throw new ArgumentNullException()), data.HasAccessToContext);
                }
                else
                {
                    throw new NotSupportedException();
                }
            return result_;
        }

        private global::Ixdalor.GraphQL.INetworkSearch_Network_User MapNonNullableINetworkSearch_Network_User(global::Ixdalor.GraphQL.State.PublicUserData data)
        {
            global::Ixdalor.GraphQL.INetworkSearch_Network_User? result_;
                if (data.__typename.Equals("PublicUser", StringComparison.Ordinal))
                {
                    // Id, DisplayName and PrimaryEmail must be present or construction throws.
                    // ProfilePictureUrl is passed through as it is, so it may be null in the
                    // result.
                    result_ = new global::Ixdalor.GraphQL.State.NetworkSearch_Network_User_PublicUser((data.Id ?? throw new ArgumentNullException()), data.DisplayName ?? throw new ArgumentNullException(), data.ProfilePictureUrl, data.PrimaryEmail ?? throw new ArgumentNullException());
                }
                else
                {
                    throw new NotSupportedException();
                }
            return result_;
        }

        /// <summary>
        /// Explicit interface implementation that lets callers holding only the non-generic factory
        /// get the same result as the typed Create.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null) => Create(dataInfo, snapshot);
    }

    /// <summary>
    /// Maps the single message-mutations object of the mark-comments-seen operation into its typed
    /// result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class MarkCommentsSeenResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.MarkCommentsSeenResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {

        public MarkCommentsSeenResult Create(
            IOperationResultDataInfo dataInfo,
            IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is MarkCommentsSeenResultInfo resultInfo)
            {
                return new MarkCommentsSeenResult(MapNonNullableIMarkCommentsSeen_Messages(resultInfo.Messages));
            }
            throw new ArgumentException("MarkCommentsSeenResultInfo expected.");
        }

        Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IMarkCommentsSeenResult);

        /// <summary>
        /// Only the "MessageMutations" typename is mapped; any other value throws
        /// NotSupportedException.
        /// </summary>
        private global::Ixdalor.GraphQL.IMarkCommentsSeen_Messages MapNonNullableIMarkCommentsSeen_Messages(global::Ixdalor.GraphQL.State.MessageMutationsData data)
        {
            global::Ixdalor.GraphQL.IMarkCommentsSeen_Messages? result_;
                if (data.__typename.Equals("MessageMutations", StringComparison.Ordinal))
                {
                    // A null MarkSeen value throws ArgumentNullException, so a returned result
                    // always carries that field.
                    result_ = new global::Ixdalor.GraphQL.State.MarkCommentsSeen_Messages_MessageMutations((data.MarkSeen ?? throw new ArgumentNullException()));
                }
                else
                {
                    throw new NotSupportedException();
                }
            return result_;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null) => Create(dataInfo, snapshot);
    }

    /// <summary>
    /// Maps the files-mutations object of the request-file-hash operation into its typed result,
    /// following the same checks as the other factories.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class RequestFileHashResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.RequestFileHashResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {

        public RequestFileHashResult Create(
            IOperationResultDataInfo dataInfo,
            IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is RequestFileHashResultInfo resultInfo)
            {
                return new RequestFileHashResult(MapNonNullableIRequestFileHash_Files(resultInfo.Files));
            }
            throw new ArgumentException("RequestFileHashResultInfo expected.");
        }

        Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IRequestFileHashResult);

        private global::Ixdalor.GraphQL.IRequestFileHash_Files MapNonNullableIRequestFileHash_Files(global::Ixdalor.GraphQL.State.FilesMutationsData data)
        {
            global::Ixdalor.GraphQL.IRequestFileHash_Files? result_;
                // Only the "FilesMutations" typename is mapped; any other value throws
                // NotSupportedException.
                if (data.__typename.Equals("FilesMutations", StringComparison.Ordinal))
                {
                    // RequestFileHash is required; if it is null, the mapping throws instead of
                    // returning a partial result.
                    result_ = new global::Ixdalor.GraphQL.State.RequestFileHash_Files_FilesMutations((data.RequestFileHash ?? throw new ArgumentNullException()));
                }
                else
                {
                    throw new NotSupportedException();
                }
            return result_;
        }

        object global::StrawberryShake.IOperationResultDataFactory.Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null) => Create(dataInfo, snapshot);
    }

    /// <summary>
    /// Maps a folder entry's hash state into the typed result for the entry-hash-state operation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class EntryHashStateResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.EntryHashStateResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {

        public EntryHashStateResult Create(
            IOperationResultDataInfo dataInfo,
            IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is EntryHashStateResultInfo resultInfo)
            {
                return new EntryHashStateResult(MapNonNullableIEntryHashState_Entry(resultInfo.Entry));
            }
            throw new ArgumentException("EntryHashStateResultInfo expected.");
        }

        Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IEntryHashStateResult);

        private global::Ixdalor.GraphQL.IEntryHashState_Entry MapNonNullableIEntryHashState_Entry(global::Ixdalor.GraphQL.State.FolderEntryData data)
        {
            global::Ixdalor.GraphQL.IEntryHashState_Entry? result_;
                // Only the "FolderEntry" typename is mapped; any other value throws
                // NotSupportedException.
                if (data.__typename.Equals("FolderEntry", StringComparison.Ordinal))
                {
                    // Id is required, while HashState is handed to the constructor without a null
                    // check.
                    result_ = new global::Ixdalor.GraphQL.State.EntryHashState_Entry_FolderEntry((data.Id ?? throw new ArgumentNullException()), data.HashState);
                }
                else
                {
                    throw new NotSupportedException();
                }
            return result_;
        }

        /// <summary>
        /// Forwards to the typed Create so both factory interfaces give the same result.
        /// </summary>
        object global::StrawberryShake.IOperationResultDataFactory.Create(IOperationResultDataInfo dataInfo, IEntityStoreSnapshot? snapshot = null) => Create(dataInfo, snapshot);
    }
}

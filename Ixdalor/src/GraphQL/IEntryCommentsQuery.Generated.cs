/*
 * Fetches one file entry, selected by an agent Guid and a path string, together with its comment
 * thread. ExecuteAsync and Watch take the same two variables. The reply walks Entry to Comments,
 * where each comment pairs a Currency with a Message. Message inherits its fields from
 * ICommentFields and adds Replies. The SeenBy and Channel shapes here type their User and Members
 * with interfaces from the CreateComment operation and the State namespace.
 */
#pragma warning disable

namespace Ixdalor.GraphQL
{
    using global::System;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Runtime.CompilerServices;
    using global::StrawberryShake;
    using global::StrawberryShake.Transport.Http;

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryCommentsQuery
        : global::StrawberryShake.IOperationRequestFactory
    {
        IEntryCommentsQuery With(
            global::System.Action<global::StrawberryShake.OperationRequest> configure);

        IEntryCommentsQuery WithRequestUri(
            global::System.Uri requestUri);

        IEntryCommentsQuery WithHttpClient(
            global::System.Net.Http.HttpClient httpClient);

        global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IEntryCommentsResult>> ExecuteAsync(
            global::System.Guid agentId,
            string path,
            global::System.Threading.CancellationToken cancellationToken = default);

        global::System.IObservable<global::StrawberryShake.IOperationResult<global::Ixdalor.GraphQL.IEntryCommentsResult>> Watch(
            global::System.Guid agentId,
            string path,
            global::System.Nullable<global::StrawberryShake.ExecutionStrategy> strategy = default);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryCommentsResult
    {
        global::Ixdalor.GraphQL.IEntryComments_Entry Entry { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry
    {
        /// <summary>
        /// Entry Id is a string here, unlike the Guid ids in the mutation replies, so it cannot be
        /// compared directly with a Guid.
        /// </summary>
        string Id { get; }

        string Sri { get; }

        /// <summary>
        /// HashState is declared nullable, so an entry may come back with no hash state at all.
        /// </summary>
        global::Ixdalor.GraphQL.FileHashState? HashState { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IEntryComments_Entry_Comments> Comments { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry_Comments
    {
        global::Ixdalor.GraphQL.CommentCurrency Currency { get; }

        global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message Message { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry_Comments_Message_SeenBy
    {
        /// <summary>
        /// SeenAt is a non-nullable DateTimeOffset, so every SeenBy record carries a time.
        /// </summary>
        global::System.DateTimeOffset SeenAt { get; }

        /// <summary>
        /// Typed with the CreateComment SeenBy user interface rather than
        /// IEntryComments_Entry_Comments_Message_SeenBy_User declared below, so code that reads
        /// seen-by users here works with the CreateComment shape.
        /// </summary>
        global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User User { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry_Comments_Message_SeenBy_User
    {
        global::System.Guid Id { get; }

        string DisplayName { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry_Comments_Message : global::Ixdalor.GraphQL.ICommentFields
    {

        /// <summary>
        /// Replies holds the replies under this message; each element has its own interface type,
        /// distinct from the Message type.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.IEntryComments_Entry_Comments_Message_Replies> Replies { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry_Comments_Message_Channel
    {
        global::System.Guid Id { get; }

        /// <summary>
        /// Members uses the State-namespace member interface from CreateComment, so channel members
        /// read here and there share one type.
        /// </summary>
        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> Members { get; }
    }

    /// <summary>
    /// Replies carry the same SeenBy and Channel structure as top-level messages, with the same
    /// User and Members types.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry_Comments_Message_Replies_SeenBy
    {
        global::System.DateTimeOffset SeenAt { get; }

        global::Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy_User User { get; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IEntryComments_Entry_Comments_Message_Replies_Channel
    {
        global::System.Guid Id { get; }

        global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_Channel_Members> Members { get; }
    }
}

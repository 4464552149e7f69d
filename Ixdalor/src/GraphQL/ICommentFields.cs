namespace Ixdalor.GraphQL;

[System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
public partial interface ICommentFields
{
    System.Guid Id { get; }

    System.Nullable<System.Guid> ParentId { get; }

    System.Nullable<System.Guid> ChannelId { get; }

    System.Guid CreatedById { get; }

    System.Nullable<int> StartTimeMs { get; }

    System.Nullable<int> EndTimeMs { get; }

    System.DateTimeOffset CreatedAt { get; }

    System.DateTimeOffset UpdatedAt { get; }

    System.Nullable<System.DateTimeOffset> ResolvedAt { get; }

    Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_ResolvedBy ResolvedBy { get; }

    Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Creator Creator { get; }

    Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Channel Channel { get; }

    System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.State.ICreateComment_Messages_CreateComment_RichText> RichText { get; }

    Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_Annotations Annotations { get; }

    System.Collections.Generic.IReadOnlyList<Ixdalor.GraphQL.ICreateComment_Messages_CreateComment_SeenBy> SeenBy { get; }
}

using System.CodeDom.Compiler;
using System.Collections.Generic;
using StrawberryShake;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CreateCommentResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public CreateCommentResultInfo(
            global::Ixdalor.GraphQL.State.MessageMutationsData messages)
        {
            Messages = messages;
        }

        public global::Ixdalor.GraphQL.State.MessageMutationsData Messages { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds
            => global::System.Array.Empty<EntityId>();

        /// <inheritdoc />
        public global::System.UInt64 Version { get; } = 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(global::System.UInt64 version)
            => new CreateCommentResultInfo(Messages);
    }
}

/*
 * Holds the unwrapped upload-link mutation payload of a clear-expiration response until the
 * factory maps it. It reports no entity ids and a Version of 0. WithVersion builds a new instance
 * around the same UploadLinks reference and does not keep the version it is given.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkExpirationResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public ClearUploadLinkExpirationResultInfo(
            global::Ixdalor.GraphQL.State.UploadLinkMutationsData uploadLinks)
        {
            UploadLinks = uploadLinks;
        }

        public global::Ixdalor.GraphQL.State.UploadLinkMutationsData UploadLinks { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new ClearUploadLinkExpirationResultInfo(
                UploadLinks);
    }
}

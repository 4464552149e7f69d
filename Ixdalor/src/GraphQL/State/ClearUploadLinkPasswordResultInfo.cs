/*
 * Carries the UploadLinkMutationsData of a clear-password response to its factory. It exposes no
 * entity ids and a fixed Version of 0. WithVersion returns a fresh instance wrapping the same
 * UploadLinks and ignores the version argument.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using StrawberryShake.Serialization;

namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class ClearUploadLinkPasswordResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public ClearUploadLinkPasswordResultInfo(
            global::Ixdalor.GraphQL.State.UploadLinkMutationsData uploadLinks)
        {
            UploadLinks = uploadLinks;
        }

        public global::Ixdalor.GraphQL.State.UploadLinkMutationsData UploadLinks { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds => Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new ClearUploadLinkPasswordResultInfo(
                UploadLinks);
    }
}

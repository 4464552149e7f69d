#pragma warning disable CS0105
using global::System;
using global::System.Collections.Generic;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Json.Serialization;
using StrawberryShake.Serialization;
#pragma warning restore CS0105

namespace Ixdalor.GraphQL.State
{

    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class UploadLinkMutationsData
    {
        public UploadLinkMutationsData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.State.UploadLinkData clearExpiration = null,
            global::Ixdalor.GraphQL.State.UploadLinkData clearPassword = null,
            global::Ixdalor.GraphQL.State.UploadLinkData create = null,
            global::Ixdalor.GraphQL.State.UploadLinkData delete = null,
            global::Ixdalor.GraphQL.State.UploadLinkData expire = null,
            global::System.Boolean? sendUploadNotification = null,
            global::Ixdalor.GraphQL.State.UploadLinkData update = null)
        {
            // Only __typename is required; a null value throws ArgumentNullException, and every
            // mutation result defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.ClearExpiration = clearExpiration;
            this.ClearPassword = clearPassword;
            this.Create = create;
            this.Delete = delete;
            this.Expire = expire;
            this.SendUploadNotification = sendUploadNotification;
            this.Update = update;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Six separate UploadLinkData slots are kept, so results not passed to the constructor
        /// stay null and do not affect the ones that were.
        /// </summary>
        public global::Ixdalor.GraphQL.State.UploadLinkData ClearExpiration { get; }

        public global::Ixdalor.GraphQL.State.UploadLinkData ClearPassword { get; }

        public global::Ixdalor.GraphQL.State.UploadLinkData Create { get; }

        public global::Ixdalor.GraphQL.State.UploadLinkData Delete { get; }

        public global::Ixdalor.GraphQL.State.UploadLinkData Expire { get; }

        /// <summary>
        /// SendUploadNotification is a bool? rather than an UploadLinkData; null differs from false
        /// here, and the class interprets neither.
        /// </summary>
        public global::System.Boolean? SendUploadNotification { get; }

        /// <summary>
        /// Update is the last parameter, after sendUploadNotification, so positional calls must
        /// follow this order.
        /// </summary>
        public global::Ixdalor.GraphQL.State.UploadLinkData Update { get; }
    }
}

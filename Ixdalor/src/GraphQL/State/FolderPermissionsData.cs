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
    public class FolderPermissionsData
    {
        public FolderPermissionsData(
            global::System.String __typename,
            global::System.Boolean? canEdit = null,
            global::System.Boolean? canDownload = null,
            global::System.Boolean? canManageInvites = null)
        {
            // A null __typename throws ArgumentNullException; each flag defaults to null when not
            // supplied.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.CanEdit = canEdit;
            this.CanDownload = canDownload;
            this.CanManageInvites = canManageInvites;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// Each flag is a bool?, so code reading it has to choose how to treat null, which this
        /// type keeps distinct from false.
        /// </summary>
        public global::System.Boolean? CanEdit { get; }

        public global::System.Boolean? CanDownload { get; }

        public global::System.Boolean? CanManageInvites { get; }
    }
}

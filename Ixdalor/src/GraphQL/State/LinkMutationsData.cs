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
    public class LinkMutationsData
    {
        public LinkMutationsData(
            global::System.String __typename,
            global::Ixdalor.GraphQL.State.LinkData create = null,
            global::Ixdalor.GraphQL.State.LinkData delete = null,
            global::Ixdalor.GraphQL.State.LinkData expire = null,
            global::System.Collections.Generic.IReadOnlyList<global::System.String> sendNotification = null,
            global::Ixdalor.GraphQL.State.LinkData update = null)
        {
            // Only __typename is required; a null value throws ArgumentNullException, and each
            // mutation result defaults to null.
            this.__typename = __typename ?? throw new global::System.ArgumentNullException(nameof(__typename));
            this.Create = create;
            this.Delete = delete;
            this.Expire = expire;
            this.SendNotification = sendNotification;
            this.Update = update;
        }

        public global::System.String __typename { get; }

        /// <summary>
        /// The four LinkData results sit in separate properties, so any result not passed in stays
        /// null without affecting the others.
        /// </summary>
        public global::Ixdalor.GraphQL.State.LinkData Create { get; }

        public global::Ixdalor.GraphQL.State.LinkData Delete { get; }

        public global::Ixdalor.GraphQL.State.LinkData Expire { get; }

        /// <summary>
        /// SendNotification is a list of plain strings rather than a LinkData, kept as passed
        /// without any check of its content.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.String> SendNotification { get; }

        public global::Ixdalor.GraphQL.State.LinkData Update { get; }
    }
}

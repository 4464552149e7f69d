/*
 * Holds the fixed text and hash of the InFlightJobsBadge query, which lists the id and status of
 * each of the current user's jobs, as a single shared instance that takes no variables.
 */
using System;
using System.Collections.Immutable;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using System.Runtime.CompilerServices;

namespace Ixdalor.GraphQL
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class InFlightJobsBadgeQueryDocument
        : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// This literal is not derived from Body.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } =
            new global::StrawberryShake.DocumentHash(
                "md5Hash",
                "7c6cc7a7946cade93257ea366e0568a3");

        private InFlightJobsBadgeQueryDocument()
        {
        }

        public global::StrawberryShake.OperationKind Kind { get; } = global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// There is no variable list, so requests for this query carry no arguments.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => "query InFlightJobsBadge { me { __typename jobs { __typename edges { __typename id status } } } }"u8;
        public override string ToString()
        {
            return global::System.Text.Encoding.UTF8.GetString(Body);
        }

        /// <summary>
        /// The only instance, since the constructor is private.
        /// </summary>
        public static InFlightJobsBadgeQueryDocument Instance { get; } = new InFlightJobsBadgeQueryDocument();
    }
}

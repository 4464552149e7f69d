#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class ProductFeaturesData
    {
        public ProductFeaturesData(
            string __typename,
            global::System.Collections.Generic.IReadOnlyList<string>? highlighted = default,
            global::System.Collections.Generic.IReadOnlyList<string>? included = default,
            global::System.Collections.Generic.IReadOnlyList<string>? excluded = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Highlighted = highlighted;
            Included = included;
            Excluded = excluded;
        }

        public string __typename { get; }

        public global::System.Collections.Generic.IReadOnlyList<string>? Highlighted { get; }

        public global::System.Collections.Generic.IReadOnlyList<string>? Included { get; }

        public global::System.Collections.Generic.IReadOnlyList<string>? Excluded { get; }
    }
}

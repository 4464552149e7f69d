#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class ProductData
    {
        public ProductData(
            string __typename,
            string? id = default,
            string? name = default,
            global::Ixdalor.GraphQL.State.ProductMetadataData? metadata = default,
            string? description = default,
            global::Ixdalor.GraphQL.State.ProductFeaturesData? features = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PriceData>? prices = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            Name = name;
            Metadata = metadata;
            Description = description;
            Features = features;
            Prices = prices;
        }

        public string __typename { get; }

        public string? Id { get; }

        public string? Name { get; }

        public global::Ixdalor.GraphQL.State.ProductMetadataData? Metadata { get; }

        public string? Description { get; }

        public global::Ixdalor.GraphQL.State.ProductFeaturesData? Features { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PriceData>? Prices { get; }
    }
}

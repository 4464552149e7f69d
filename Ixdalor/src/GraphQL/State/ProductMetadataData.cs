#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class ProductMetadataData
    {
        public ProductMetadataData(
            string __typename,
            global::Ixdalor.GraphQL.ProductType? productType = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            ProductType = productType;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.ProductType? ProductType { get; }
    }
}

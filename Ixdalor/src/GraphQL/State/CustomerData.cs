#pragma warning disable IDE1006
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class CustomerData
    {
        public CustomerData(
            string __typename,
            string? id = default,
            string? defaultPaymentMethodId = default,
            string? email = default,
            string? name = default,
            global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PaymentMethodData>? paymentMethods = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Id = id;
            DefaultPaymentMethodId = defaultPaymentMethodId;
            Email = email;
            Name = name;
            PaymentMethods = paymentMethods;
        }

        public string __typename { get; }

        public string? Id { get; }

        public string? DefaultPaymentMethodId { get; }

        public string? Email { get; }

        public string? Name { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PaymentMethodData>? PaymentMethods { get; }
    }
}

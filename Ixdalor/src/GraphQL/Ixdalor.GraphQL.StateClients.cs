using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using StrawberryShake.Json;
using StrawberryShake.Serialization;
using StrawberryShake.Transport;

namespace Ixdalor.GraphQL
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateBillingContactResult
    {
        IUpdateBillingContact_Billing Billing { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateBillingContact_Billing
    {
        IUpdateBillingContact_Billing_UpdateBillingContact UpdateBillingContact { get; }
    }

    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public interface IUpdateBillingContact_Billing_UpdateBillingContact
    {
        string Id { get; }

        string Email { get; }

        string Name { get; }
    }
}

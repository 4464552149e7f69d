#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class PriceRecurringData
    {
        public PriceRecurringData(
            string __typename,
            global::Ixdalor.GraphQL.RecurringInterval? interval = default,
            int? intervalCount = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            Interval = interval;
            IntervalCount = intervalCount;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.RecurringInterval? Interval { get; }

        public int? IntervalCount { get; }
    }
}

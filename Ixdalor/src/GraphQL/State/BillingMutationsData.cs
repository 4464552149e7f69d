#pragma warning disable IDE1006
using System;
using System.CodeDom.Compiler;
namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "16.1.3.0")]
    public class BillingMutationsData
    {
        public BillingMutationsData(
            string __typename,
            global::Ixdalor.GraphQL.State.CardSetupSessionData? createCardSetupSession = default,
            global::Ixdalor.GraphQL.State.PaymentMethodData? completeCardSetup = default,
            global::Ixdalor.GraphQL.State.PaymentMethodData? removePaymentMethod = default,
            global::Ixdalor.GraphQL.State.CustomerData? makeDefaultPaymentMethod = default,
            global::Ixdalor.GraphQL.State.CustomerData? updateBillingContact = default,
            global::Ixdalor.GraphQL.State.SubscriptionData? cancelSubscription = default,
            global::Ixdalor.GraphQL.State.SubscriptionData? resumeSubscription = default)
        {
            this.__typename = __typename ?? throw new System.ArgumentNullException(nameof(__typename));
            CreateCardSetupSession = createCardSetupSession;
            CompleteCardSetup = completeCardSetup;
            RemovePaymentMethod = removePaymentMethod;
            MakeDefaultPaymentMethod = makeDefaultPaymentMethod;
            UpdateBillingContact = updateBillingContact;
            CancelSubscription = cancelSubscription;
            ResumeSubscription = resumeSubscription;
        }

        public string __typename { get; }

        public global::Ixdalor.GraphQL.State.CardSetupSessionData? CreateCardSetupSession { get; }

        public global::Ixdalor.GraphQL.State.PaymentMethodData? CompleteCardSetup { get; }

        public global::Ixdalor.GraphQL.State.PaymentMethodData? RemovePaymentMethod { get; }

        public global::Ixdalor.GraphQL.State.CustomerData? MakeDefaultPaymentMethod { get; }

        public global::Ixdalor.GraphQL.State.CustomerData? UpdateBillingContact { get; }

        public global::Ixdalor.GraphQL.State.SubscriptionData? CancelSubscription { get; }

        public global::Ixdalor.GraphQL.State.SubscriptionData? ResumeSubscription { get; }
    }
}

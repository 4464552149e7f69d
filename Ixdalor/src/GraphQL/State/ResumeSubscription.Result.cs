using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ResumeSubscriptionResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.ResumeSubscriptionResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public ResumeSubscriptionResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IResumeSubscriptionResult);

        public global::Ixdalor.GraphQL.State.ResumeSubscriptionResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.ResumeSubscriptionResultInfo typedDataInfo)
            {
                return new global::Ixdalor.GraphQL.State.ResumeSubscriptionResult(
                    MapNonNullableIResumeSubscription_Billing(
                    typedDataInfo.Billing));
            }

            throw new ArgumentException("ResumeSubscriptionResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IResumeSubscription_Billing MapNonNullableIResumeSubscription_Billing(
            global::Ixdalor.GraphQL.State.BillingMutationsData data)
        {
            global::Ixdalor.GraphQL.IResumeSubscription_Billing? __retVal = null;

            if (data.__typename.Equals("BillingMutations", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.State.ResumeSubscription_Billing_BillingMutations(
                    MapNonNullableIResumeSubscription_Billing_ResumeSubscription(
                    data.ResumeSubscription ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.IResumeSubscription_Billing_ResumeSubscription MapNonNullableIResumeSubscription_Billing_ResumeSubscription(
            global::Ixdalor.GraphQL.State.SubscriptionData data)
        {
            global::Ixdalor.GraphQL.IResumeSubscription_Billing_ResumeSubscription? __retVal = null;

            if (data.__typename.Equals("Subscription", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.ResumeSubscription_Billing_ResumeSubscription_Subscription(
                    data.Id ?? throw new ArgumentNullException(),
                    data.Status ?? throw new ArgumentNullException(),
                    data.CancelAt,
                    data.CancelAtPeriodEnd ?? throw new ArgumentNullException());
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) => Create(
            dataInfo,
            snapshot);
    }

    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ResumeSubscriptionResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public ResumeSubscriptionResultInfo(global::Ixdalor.GraphQL.State.BillingMutationsData billing)
        {
            Billing = billing;

        }

        public global::Ixdalor.GraphQL.State.BillingMutationsData Billing { get; }

        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new ResumeSubscriptionResultInfo(
                Billing);
        }
    }
}

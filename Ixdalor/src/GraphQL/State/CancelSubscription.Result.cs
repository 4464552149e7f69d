using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class CancelSubscriptionResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.CancelSubscriptionResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public CancelSubscriptionResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.ICancelSubscriptionResult);

        public global::Ixdalor.GraphQL.State.CancelSubscriptionResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.CancelSubscriptionResultInfo typedDataInfo)
            {
                return new global::Ixdalor.GraphQL.State.CancelSubscriptionResult(
                    MapNonNullableICancelSubscription_Billing(
                    typedDataInfo.Billing));
            }

            throw new ArgumentException("CancelSubscriptionResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.ICancelSubscription_Billing MapNonNullableICancelSubscription_Billing(
            global::Ixdalor.GraphQL.State.BillingMutationsData data)
        {
            global::Ixdalor.GraphQL.ICancelSubscription_Billing? __retVal = null;

            if (data.__typename.Equals("BillingMutations", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.State.CancelSubscription_Billing_BillingMutations(
                    MapNonNullableICancelSubscription_Billing_CancelSubscription(
                    data.CancelSubscription ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.ICancelSubscription_Billing_CancelSubscription MapNonNullableICancelSubscription_Billing_CancelSubscription(
            global::Ixdalor.GraphQL.State.SubscriptionData data)
        {
            global::Ixdalor.GraphQL.ICancelSubscription_Billing_CancelSubscription? __retVal = null;

            if (data.__typename.Equals("Subscription", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.CancelSubscription_Billing_CancelSubscription_Subscription(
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
    public class CancelSubscriptionResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public CancelSubscriptionResultInfo(global::Ixdalor.GraphQL.State.BillingMutationsData billing)
        {
            Billing = billing;

        }

        public global::Ixdalor.GraphQL.State.BillingMutationsData Billing { get; }

        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new CancelSubscriptionResultInfo(
                Billing);
        }
    }
}

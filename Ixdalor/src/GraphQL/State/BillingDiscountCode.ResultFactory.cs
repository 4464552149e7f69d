using StrawberryShake;
using System;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingDiscountCodeResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.BillingDiscountCodeResult>
    {
        public BillingDiscountCodeResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IBillingDiscountCodeResult);

        public global::Ixdalor.GraphQL.State.BillingDiscountCodeResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (dataInfo is BillingDiscountCodeResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.BillingDiscountCodeResult(MapNonNullableIBillingDiscountCode_Billing(resultInfo.Billing));
            }

            throw new global::System.ArgumentException("BillingDiscountCodeResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IBillingDiscountCode_Billing MapNonNullableIBillingDiscountCode_Billing(global::Ixdalor.GraphQL.State.BillingQueryData data)
        {
            global::Ixdalor.GraphQL.IBillingDiscountCode_Billing mappedData = null;

            if (data.__typename.Equals("BillingQuery", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingDiscountCode_Billing_BillingQuery
                (
                    MapIBillingDiscountCode_Billing_Discount(data.Discount)
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingDiscountCode_Billing_Discount MapIBillingDiscountCode_Billing_Discount(global::Ixdalor.GraphQL.State.DiscountData data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.IBillingDiscountCode_Billing_Discount mappedData = null;

            if (data.__typename.Equals("Discount", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingDiscountCode_Billing_Discount_Discount
                (
                    data.Code,
                    data.PercentOff,
                    MapIBillingChargePreview_Billing_Preview_Discount_AmountOff(data.AmountOff),
                    data.Duration ?? throw new global::System.ArgumentNullException(),
                    data.DurationInMonths,
                    data.StartedAt,
                    data.EndsAt
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount_AmountOff MapIBillingChargePreview_Billing_Preview_Discount_AmountOff(global::Ixdalor.GraphQL.State.MoneyData data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount_AmountOff mappedData = null;

            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingChargePreview_Billing_Preview_Discount_AmountOff_Money
                (
                    data.AmountCents ?? throw new global::System.ArgumentNullException(),
                    data.Currency ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        global::System.Object global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot)
        {
            return Create(dataInfo, snapshot);
        }
    }
}

using StrawberryShake;
using System;

namespace Ixdalor.GraphQL.State
{
    [System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "11.0.0")]
    public class BillingChargePreviewResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.BillingChargePreviewResult>
    {
        public BillingChargePreviewResultFactory()
        {
        }

        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType
            => typeof(global::Ixdalor.GraphQL.IBillingChargePreviewResult);

        public global::Ixdalor.GraphQL.State.BillingChargePreviewResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot snapshot = null)
        {
            if (dataInfo is BillingChargePreviewResultInfo resultInfo)
            {
                return new global::Ixdalor.GraphQL.State.BillingChargePreviewResult(MapNonNullableIBillingChargePreview_Billing(resultInfo.Billing));
            }

            throw new global::System.ArgumentException("BillingChargePreviewResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing MapNonNullableIBillingChargePreview_Billing(global::Ixdalor.GraphQL.State.BillingQueryData data)
        {
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing mappedData = null;

            if (data.__typename.Equals("BillingQuery", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingChargePreview_Billing_BillingQuery
                (
                    MapNonNullableIBillingChargePreview_Billing_Preview(data.Preview ?? throw new global::System.ArgumentNullException())
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview MapNonNullableIBillingChargePreview_Billing_Preview(global::Ixdalor.GraphQL.State.ChargePreviewData data)
        {
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview mappedData = null;

            if (data.__typename.Equals("ChargePreview", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingChargePreview_Billing_Preview_ChargePreview
                (
                    MapNonNullableIBillingChargePreview_Billing_Preview_DueToday(data.DueToday ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableIBillingChargePreview_Billing_Preview_ProrationCredit(data.ProrationCredit ?? throw new global::System.ArgumentNullException()),
                    MapIBillingChargePreview_Billing_Preview_Discount(data.Discount),
                    MapNonNullableIBillingChargePreview_Billing_Preview_NextChargeAmount(data.NextChargeAmount ?? throw new global::System.ArgumentNullException()),
                    data.NextChargeAt,
                    data.TrialEndsAt,
                    MapNonNullableIBillingChargePreview_Billing_Preview_LinesNonNullableArray(data.Lines ?? throw new global::System.ArgumentNullException()),
                    data.ProrationDate ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_DueToday MapNonNullableIBillingChargePreview_Billing_Preview_DueToday(global::Ixdalor.GraphQL.State.MoneyData data)
        {
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_DueToday mappedData = null;

            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingChargePreview_Billing_Preview_DueToday_Money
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

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_ProrationCredit MapNonNullableIBillingChargePreview_Billing_Preview_ProrationCredit(global::Ixdalor.GraphQL.State.MoneyData data)
        {
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_ProrationCredit mappedData = null;

            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingChargePreview_Billing_Preview_ProrationCredit_Money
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

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount MapIBillingChargePreview_Billing_Preview_Discount(global::Ixdalor.GraphQL.State.DiscountData data)
        {
            if (data is null)
            {
                return null;
            }

            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Discount mappedData = null;

            if (data.__typename.Equals("Discount", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingChargePreview_Billing_Preview_Discount_Discount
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

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_NextChargeAmount MapNonNullableIBillingChargePreview_Billing_Preview_NextChargeAmount(global::Ixdalor.GraphQL.State.MoneyData data)
        {
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_NextChargeAmount mappedData = null;

            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingChargePreview_Billing_Preview_NextChargeAmount_Money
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

        private global::System.Collections.Generic.IReadOnlyList<IBillingChargePreview_Billing_Preview_Lines> MapNonNullableIBillingChargePreview_Billing_Preview_LinesNonNullableArray(global::System.Collections.Generic.IReadOnlyList<global::Ixdalor.GraphQL.State.PreviewLineData> list)
        {
            if (list == null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<IBillingChargePreview_Billing_Preview_Lines> mappedList = new global::System.Collections.Generic.List<IBillingChargePreview_Billing_Preview_Lines>();

            foreach (global::Ixdalor.GraphQL.State.PreviewLineData current in list)
            {
                mappedList.Add(MapNonNullableIBillingChargePreview_Billing_Preview_Lines(current));
            }

            return mappedList;
        }

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines MapNonNullableIBillingChargePreview_Billing_Preview_Lines(global::Ixdalor.GraphQL.State.PreviewLineData data)
        {
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines mappedData = null;

            if (data.__typename.Equals("PreviewLine", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.BillingChargePreview_Billing_Preview_Lines_PreviewLine
                (
                    data.Description,
                    data.Quantity ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIBillingChargePreview_Billing_Preview_Lines_Amount(data.Amount ?? throw new global::System.ArgumentNullException()),
                    data.IsProration ?? throw new global::System.ArgumentNullException()
                );
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return mappedData;
        }

        private global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines_Amount MapNonNullableIBillingChargePreview_Billing_Preview_Lines_Amount(global::Ixdalor.GraphQL.State.MoneyData data)
        {
            global::Ixdalor.GraphQL.IBillingChargePreview_Billing_Preview_Lines_Amount mappedData = null;

            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
                mappedData = new global::Ixdalor.GraphQL.State.BillingChargePreview_Billing_Preview_Lines_Amount_Money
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

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class PurchaseLicensesResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.PurchaseLicensesResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public PurchaseLicensesResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IPurchaseLicensesResult);

        public global::Ixdalor.GraphQL.State.PurchaseLicensesResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.PurchaseLicensesResultInfo typedDataInfo)
            {
                return new global::Ixdalor.GraphQL.State.PurchaseLicensesResult(
                    MapNonNullableIPurchaseLicenses_Licenses(
                    typedDataInfo.Licenses));
            }

            throw new ArgumentException("PurchaseLicensesResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IPurchaseLicenses_Licenses MapNonNullableIPurchaseLicenses_Licenses(
            global::Ixdalor.GraphQL.State.LicenseMutationsData data)
        {
            global::Ixdalor.GraphQL.IPurchaseLicenses_Licenses? __retVal = null;

            if (data.__typename.Equals("LicenseMutations", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.State.PurchaseLicenses_Licenses_LicenseMutations(
                    MapNonNullableIPurchaseLicenses_Licenses_Purchase(
                    data.Purchase ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.IPurchaseLicenses_Licenses_Purchase MapNonNullableIPurchaseLicenses_Licenses_Purchase(
            global::Ixdalor.GraphQL.State.LicensePoolData data)
        {
            global::Ixdalor.GraphQL.IPurchaseLicenses_Licenses_Purchase? __retVal = null;

            if (data.__typename.Equals("LicensePool", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.PurchaseLicenses_Licenses_Purchase_LicensePool(
                    data.Quantity ?? throw new ArgumentNullException(),
                    data.Assigned ?? throw new ArgumentNullException(),
                    data.Invited ?? throw new ArgumentNullException(),
                    data.Unassigned ?? throw new ArgumentNullException());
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
    public class PurchaseLicensesResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public PurchaseLicensesResultInfo(global::Ixdalor.GraphQL.State.LicenseMutationsData licenses)
        {
            Licenses = licenses;

        }

        public global::Ixdalor.GraphQL.State.LicenseMutationsData Licenses { get; }

        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new PurchaseLicensesResultInfo(
                Licenses);
        }
    }
}

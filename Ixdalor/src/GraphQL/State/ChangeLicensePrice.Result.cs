using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ChangeLicensePriceResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.ChangeLicensePriceResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public ChangeLicensePriceResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IChangeLicensePriceResult);

        public global::Ixdalor.GraphQL.State.ChangeLicensePriceResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.ChangeLicensePriceResultInfo typedDataInfo)
            {
                return new global::Ixdalor.GraphQL.State.ChangeLicensePriceResult(
                    MapNonNullableIChangeLicensePrice_Licenses(
                    typedDataInfo.Licenses));
            }

            throw new ArgumentException("ChangeLicensePriceResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IChangeLicensePrice_Licenses MapNonNullableIChangeLicensePrice_Licenses(
            global::Ixdalor.GraphQL.State.LicenseMutationsData data)
        {
            global::Ixdalor.GraphQL.IChangeLicensePrice_Licenses? __retVal = null;

            if (data.__typename.Equals("LicenseMutations", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.ChangeLicensePrice_Licenses_LicenseMutations(
                    MapNonNullableIChangeLicensePrice_Licenses_ChangePriceNonNullableArray(
                    data.ChangePrice ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private IReadOnlyList<global::Ixdalor.GraphQL.IChangeLicensePrice_Licenses_ChangePrice> MapNonNullableIChangeLicensePrice_Licenses_ChangePriceNonNullableArray(
            IReadOnlyList<global::Ixdalor.GraphQL.State.LicensePoolData> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException();
            }

            var __retVal = new List<global::Ixdalor.GraphQL.IChangeLicensePrice_Licenses_ChangePrice>();

            foreach (global::Ixdalor.GraphQL.State.LicensePoolData __child in list)
            {
                __retVal.Add(
                    MapNonNullableIChangeLicensePrice_Licenses_ChangePrice(
                    __child));
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.IChangeLicensePrice_Licenses_ChangePrice MapNonNullableIChangeLicensePrice_Licenses_ChangePrice(
            global::Ixdalor.GraphQL.State.LicensePoolData data)
        {
            global::Ixdalor.GraphQL.IChangeLicensePrice_Licenses_ChangePrice? __retVal = null;

            if (data.__typename.Equals("LicensePool", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.ChangeLicensePrice_Licenses_ChangePrice_LicensePool(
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
    public class ChangeLicensePriceResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public ChangeLicensePriceResultInfo(global::Ixdalor.GraphQL.State.LicenseMutationsData licenses)
        {
            Licenses = licenses;

        }

        public global::Ixdalor.GraphQL.State.LicenseMutationsData Licenses { get; }

        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new ChangeLicensePriceResultInfo(
                Licenses);
        }
    }
}

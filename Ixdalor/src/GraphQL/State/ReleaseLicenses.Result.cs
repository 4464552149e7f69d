using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class ReleaseLicensesResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.ReleaseLicensesResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public ReleaseLicensesResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IReleaseLicensesResult);

        public global::Ixdalor.GraphQL.State.ReleaseLicensesResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.ReleaseLicensesResultInfo typedDataInfo)
            {
                return new global::Ixdalor.GraphQL.State.ReleaseLicensesResult(
                    MapNonNullableIReleaseLicenses_Licenses(
                    typedDataInfo.Licenses));
            }

            throw new ArgumentException("ReleaseLicensesResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IReleaseLicenses_Licenses MapNonNullableIReleaseLicenses_Licenses(
            global::Ixdalor.GraphQL.State.LicenseMutationsData data)
        {
            global::Ixdalor.GraphQL.IReleaseLicenses_Licenses? __retVal = null;

            if (data.__typename.Equals("LicenseMutations", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.State.ReleaseLicenses_Licenses_LicenseMutations(
                    MapNonNullableIReleaseLicenses_Licenses_Release(
                    data.Release ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.IReleaseLicenses_Licenses_Release MapNonNullableIReleaseLicenses_Licenses_Release(
            global::Ixdalor.GraphQL.State.LicensePoolData data)
        {
            global::Ixdalor.GraphQL.IReleaseLicenses_Licenses_Release? __retVal = null;

            if (data.__typename.Equals("LicensePool", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.ReleaseLicenses_Licenses_Release_LicensePool(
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
    public class ReleaseLicensesResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public ReleaseLicensesResultInfo(global::Ixdalor.GraphQL.State.LicenseMutationsData licenses)
        {
            Licenses = licenses;

        }

        public global::Ixdalor.GraphQL.State.LicenseMutationsData Licenses { get; }

        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new ReleaseLicensesResultInfo(
                Licenses);
        }
    }
}

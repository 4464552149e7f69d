using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class UnassignLicenseResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.UnassignLicenseResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public UnassignLicenseResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IUnassignLicenseResult);

        public global::Ixdalor.GraphQL.State.UnassignLicenseResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.UnassignLicenseResultInfo typedDataInfo)
            {
                return new global::Ixdalor.GraphQL.State.UnassignLicenseResult(
                    MapNonNullableIUnassignLicense_Licenses(
                    typedDataInfo.Licenses));
            }

            throw new ArgumentException("UnassignLicenseResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IUnassignLicense_Licenses MapNonNullableIUnassignLicense_Licenses(
            global::Ixdalor.GraphQL.State.LicenseMutationsData data)
        {
            global::Ixdalor.GraphQL.IUnassignLicense_Licenses? __retVal = null;

            if (data.__typename.Equals("LicenseMutations", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.State.UnassignLicense_Licenses_LicenseMutations(
                    MapNonNullableIUnassignLicense_Licenses_Unassign(
                    data.Unassign ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.IUnassignLicense_Licenses_Unassign MapNonNullableIUnassignLicense_Licenses_Unassign(
            global::Ixdalor.GraphQL.State.LicensePoolData data)
        {
            global::Ixdalor.GraphQL.IUnassignLicense_Licenses_Unassign? __retVal = null;

            if (data.__typename.Equals("LicensePool", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.UnassignLicense_Licenses_Unassign_LicensePool(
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
    public class UnassignLicenseResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public UnassignLicenseResultInfo(global::Ixdalor.GraphQL.State.LicenseMutationsData licenses)
        {
            Licenses = licenses;

        }

        public global::Ixdalor.GraphQL.State.LicenseMutationsData Licenses { get; }

        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new UnassignLicenseResultInfo(
                Licenses);
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Ixdalor.GraphQL.State
{
    [GeneratedCode("StrawberryShake", "11.0.0")]
    public class AssignLicensesResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<global::Ixdalor.GraphQL.State.AssignLicensesResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public AssignLicensesResultFactory()
        {
        }

        System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType => typeof(global::Ixdalor.GraphQL.IAssignLicensesResult);

        public global::Ixdalor.GraphQL.State.AssignLicensesResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            if (dataInfo is global::Ixdalor.GraphQL.State.AssignLicensesResultInfo typedDataInfo)
            {
                return new global::Ixdalor.GraphQL.State.AssignLicensesResult(
                    MapNonNullableIAssignLicenses_Licenses(
                    typedDataInfo.Licenses));
            }

            throw new ArgumentException("AssignLicensesResultInfo expected.");
        }

        private global::Ixdalor.GraphQL.IAssignLicenses_Licenses MapNonNullableIAssignLicenses_Licenses(
            global::Ixdalor.GraphQL.State.LicenseMutationsData data)
        {
            global::Ixdalor.GraphQL.IAssignLicenses_Licenses? __retVal = null;

            if (data.__typename.Equals("LicenseMutations", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.State.AssignLicenses_Licenses_LicenseMutations(
                    MapNonNullableIAssignLicenses_Licenses_Assign(
                    data.Assign ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.IAssignLicenses_Licenses_Assign MapNonNullableIAssignLicenses_Licenses_Assign(
            global::Ixdalor.GraphQL.State.LicenseAssignmentsData data)
        {
            global::Ixdalor.GraphQL.IAssignLicenses_Licenses_Assign? __retVal = null;

            if (data.__typename.Equals("LicenseAssignments", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.State.AssignLicenses_Licenses_Assign_LicenseAssignments(
                    MapNonNullableIAssignLicenses_Licenses_Assign_Pool(
                    data.Pool ?? throw new ArgumentNullException()));
            }
            else
            {
                throw new NotSupportedException();
            }

            return __retVal;
        }

        private global::Ixdalor.GraphQL.IAssignLicenses_Licenses_Assign_Pool MapNonNullableIAssignLicenses_Licenses_Assign_Pool(
            global::Ixdalor.GraphQL.State.LicensePoolData data)
        {
            global::Ixdalor.GraphQL.IAssignLicenses_Licenses_Assign_Pool? __retVal = null;

            if (data.__typename.Equals("LicensePool", StringComparison.Ordinal))
            {
                __retVal = new global::Ixdalor.GraphQL.AssignLicenses_Licenses_Assign_Pool_LicensePool(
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
    public class AssignLicensesResultInfo
        : global::StrawberryShake.IOperationResultDataInfo
    {
        public AssignLicensesResultInfo(global::Ixdalor.GraphQL.State.LicenseMutationsData licenses)
        {
            Licenses = licenses;

        }

        public global::Ixdalor.GraphQL.State.LicenseMutationsData Licenses { get; }

        public IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds { get; } = Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version { get; } = 0ul;

        public global::StrawberryShake.IOperationResultDataInfo WithVersion(
            ulong version)
        {
            return new AssignLicensesResultInfo(
                Licenses);
        }
    }
}

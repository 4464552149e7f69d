/*
 * Builds the typed result of a workspace-licenses query from raw response data. Create takes a
 * WorkspaceLicensesResultInfo and maps its Workspace, which fans out into four branches: workspace
 * users (each with a public user profile and an optional price), pending invites, license pools
 * (each with a required price), and billing figures. Both kinds of price reuse the same helpers
 * for amount, recurring interval and product, so a change to those helpers affects both. Every
 * mapper checks __typename with an exact ordinal match and throws on a mismatch. Required fields
 * throw ArgumentNullException when null, while optional fields pass through as they are.
 */
namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WorkspaceLicensesResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<WorkspaceLicensesResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public WorkspaceLicensesResultFactory()
        {
        }

        /// <summary>
        /// The factory is registered under IWorkspaceLicensesResult, the interface, while Create
        /// returns the concrete WorkspaceLicensesResult.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IWorkspaceLicensesResult);

        public WorkspaceLicensesResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Rejects any other info type with an ArgumentException, because only
            // WorkspaceLicensesResultInfo holds the Workspace data read below.
            if (dataInfo is WorkspaceLicensesResultInfo resultInfo)
            {
                return new WorkspaceLicensesResult(
                    MapNonNullableIWorkspaceLicenses_Workspace(
resultInfo.Workspace));
            }
            else
            {
                throw new global::System.ArgumentException("WorkspaceLicensesResultInfo expected.");
            }
        }

        private IWorkspaceLicenses_Workspace MapNonNullableIWorkspaceLicenses_Workspace(
            WorkspaceData data)
        {
            IWorkspaceLicenses_Workspace model = default!;

            // The exact, case-sensitive name "Workspace" is required; any other value throws
            // NotSupportedException.
            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
        // Arguments are evaluated left to right, so the users, invites and pools are all mapped
        // before Billing is checked. A null Billing still throws, and the lists already built are
        // discarded.
        model = new global::Ixdalor.GraphQL.WorkspaceLicenses_Workspace_Workspace(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.OwnerId ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIWorkspaceLicenses_Workspace_WorkspaceUsersNonNullableArray(
                        data.WorkspaceUsers ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableIWorkspaceLicenses_Workspace_PendingInvitesNonNullableArray(
                        data.PendingInvites ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableIWorkspaceLicenses_Workspace_LicensePoolsNonNullableArray(
                        data.LicensePools ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableIWorkspaceLicenses_Workspace_Billing(
                        data.Billing ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private global::System.Collections.Generic.IReadOnlyList<IWorkspaceLicenses_Workspace_WorkspaceUsers> MapNonNullableIWorkspaceLicenses_Workspace_WorkspaceUsersNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<WorkspaceUserData> list)
        {
            // The caller has already rejected a null list, so this check matters only if the
            // method is called directly.
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<IWorkspaceLicenses_Workspace_WorkspaceUsers> children =
                new global::System.Collections.Generic.List<IWorkspaceLicenses_Workspace_WorkspaceUsers>();
            // Users are mapped one at a time in input order. Ten users give a list of ten, and the
            // first user that fails to map aborts the whole list.
            foreach (WorkspaceUserData child in list)
            {
                children.Add(MapNonNullableIWorkspaceLicenses_Workspace_WorkspaceUsers(child));
            }
            return children;
        }

        private IWorkspaceLicenses_Workspace_WorkspaceUsers MapNonNullableIWorkspaceLicenses_Workspace_WorkspaceUsers(
            WorkspaceUserData data)
        {
            IWorkspaceLicenses_Workspace_WorkspaceUsers model = default!;

            // Id, Role and PublicUser are required. UnsubscribedAt is passed through as it is, and
            // Price goes to a mapper that accepts null.
            if (data.__typename.Equals("WorkspaceUser", global::System.StringComparison.Ordinal))
            {
        // A user with no Price gets a null price in the model, unlike a license pool, whose price
        // is required.
        model = new global::Ixdalor.GraphQL.WorkspaceLicenses_Workspace_WorkspaceUsers_WorkspaceUser(
                    (global::System.Guid)(data.Id ?? throw new global::System.ArgumentNullException()),
                    (global::Ixdalor.GraphQL.WorkspaceUserRole)(data.Role ?? throw new global::System.ArgumentNullException()),
                    data.UnsubscribedAt,
                    MapNonNullableIWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser(
                        data.PublicUser ?? throw new global::System.ArgumentNullException()),
                    MapIWorkspaceLicenses_Workspace_WorkspaceUsers_Price(
                        data.Price));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser MapNonNullableIWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser(
            PublicUserData data)
        {
            IWorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser model = default!;

            // The profile needs Id, DisplayName and PrimaryEmail; ProfilePictureUrl may be null
            // and is passed through unchecked.
            if (data.__typename.Equals("PublicUser", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.WorkspaceLicenses_Workspace_WorkspaceUsers_PublicUser_PublicUser(
                    (global::System.Guid)(data.Id ?? throw new global::System.ArgumentNullException()),
                    data.DisplayName ?? throw new global::System.ArgumentNullException(),
                    data.PrimaryEmail ?? throw new global::System.ArgumentNullException(),
                    data.ProfilePictureUrl);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IWorkspaceLicenses_Workspace_WorkspaceUsers_Price? MapIWorkspaceLicenses_Workspace_WorkspaceUsers_Price(
            PriceData? data)
        {
            // An absent price gives a null model at once, without checking __typename.
            if (data is null)
            {
                return null;
            }

            IWorkspaceLicenses_Workspace_WorkspaceUsers_Price model = default!;

            // A present price must have the type name "Price" and carry Id, Currency, Amount and
            // Product; only Recurring may be null.
            if (data.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
        // The Amount, Recurring and Product helpers are also used by the license-pool price
        // mapper, so both price models are built by the same rules.
        model = new global::Ixdalor.GraphQL.WorkspaceLicenses_Workspace_WorkspaceUsers_Price_Price(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Currency ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(
                        data.Amount ?? throw new global::System.ArgumentNullException()),
                    MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(
                        data.Recurring),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(
                        data.Product ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }


        private IBillingMemberships_Me_WorkspaceUsers_Price_Amount MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(
            MoneyData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Amount model = default!;

            // AmountCents is unwrapped from a nullable value to Int32 with no conversion, so 1999
            // cents in the data is 1999 in the model.
            if (data.__typename.Equals("Money", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Amount_Money(
                    (global::System.Int32)(data.AmountCents ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IBillingMemberships_Me_WorkspaceUsers_Price_Recurring? MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(
            PriceRecurringData? data)
        {
            // A null Recurring gives a null model, so callers must handle a price that has no
            // interval.
            if (data is null)
            {
                return null;
            }

            IBillingMemberships_Me_WorkspaceUsers_Price_Recurring model = default!;

            if (data.__typename.Equals("PriceRecurring", global::System.StringComparison.Ordinal))
            {
        // When a recurring block is present, both Interval and IntervalCount are required; a
        // missing count throws ArgumentNullException, not a default of 1.
        model = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Recurring_PriceRecurring(
                    (global::Ixdalor.GraphQL.RecurringInterval)(data.Interval ?? throw new global::System.ArgumentNullException()),
                    (global::System.Int32)(data.IntervalCount ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IBillingMemberships_Me_WorkspaceUsers_Price_Product MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(
            ProductData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Product model = default!;

            // Product requires Id, Name and Metadata; its Metadata is mapped by the next helper,
            // which requires ProductType.
            if (data.__typename.Equals("Product", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Product_Product(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Name ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(
                        data.Metadata ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata(
            ProductMetadataData data)
        {
            IBillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata model = default!;

            if (data.__typename.Equals("ProductMetadata", global::System.StringComparison.Ordinal))
            {
        // ProductType is unwrapped to the ProductType enum; a null value throws
        // ArgumentNullException.
        model = new global::Ixdalor.GraphQL.State.BillingMemberships_Me_WorkspaceUsers_Price_Product_Metadata_ProductMetadata(
                    (global::Ixdalor.GraphQL.ProductType)(data.ProductType ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }


        private global::System.Collections.Generic.IReadOnlyList<IWorkspaceLicenses_Workspace_PendingInvites> MapNonNullableIWorkspaceLicenses_Workspace_PendingInvitesNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<PendingWorkspaceInviteData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<IWorkspaceLicenses_Workspace_PendingInvites> children =
                new global::System.Collections.Generic.List<IWorkspaceLicenses_Workspace_PendingInvites>();
            // Invites keep their input order, and an empty list gives an empty result.
            foreach (PendingWorkspaceInviteData child in list)
            {
                children.Add(MapNonNullableIWorkspaceLicenses_Workspace_PendingInvites(child));
            }
            return children;
        }

        private IWorkspaceLicenses_Workspace_PendingInvites MapNonNullableIWorkspaceLicenses_Workspace_PendingInvites(
            PendingWorkspaceInviteData data)
        {
            IWorkspaceLicenses_Workspace_PendingInvites model = default!;

            // Id, Email, Role and CreatedAt are required. PriceId may be null and is passed
            // through as it is.
            if (data.__typename.Equals("PendingWorkspaceInvite", global::System.StringComparison.Ordinal))
            {
        // Email is cast to String after its null check, and CreatedAt is unwrapped to
        // DateTimeOffset.
        model = new global::Ixdalor.GraphQL.WorkspaceLicenses_Workspace_PendingInvites_PendingWorkspaceInvite(
                    (global::System.Guid)(data.Id ?? throw new global::System.ArgumentNullException()),
                    (global::System.String)(data.Email ?? throw new global::System.ArgumentNullException()),
                    (global::Ixdalor.GraphQL.WorkspaceUserRole)(data.Role ?? throw new global::System.ArgumentNullException()),
                    data.PriceId,
                    (global::System.DateTimeOffset)(data.CreatedAt ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }


        private global::System.Collections.Generic.IReadOnlyList<IWorkspaceLicenses_Workspace_LicensePools> MapNonNullableIWorkspaceLicenses_Workspace_LicensePoolsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<LicensePoolData> list)
        {
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<IWorkspaceLicenses_Workspace_LicensePools> children =
                new global::System.Collections.Generic.List<IWorkspaceLicenses_Workspace_LicensePools>();
            // Maps each pool in order; a failure in any pool's price mapping stops the whole list.
            foreach (LicensePoolData child in list)
            {
                children.Add(MapNonNullableIWorkspaceLicenses_Workspace_LicensePools(child));
            }
            return children;
        }

        private IWorkspaceLicenses_Workspace_LicensePools MapNonNullableIWorkspaceLicenses_Workspace_LicensePools(
            LicensePoolData data)
        {
            IWorkspaceLicenses_Workspace_LicensePools model = default!;

            if (data.__typename.Equals("LicensePool", global::System.StringComparison.Ordinal))
            {
        // The four counts are required and unwrapped to Int32. Cap may be null and is passed
        // through; the pool's Price must not be null.
        model = new global::Ixdalor.GraphQL.WorkspaceLicenses_Workspace_LicensePools_LicensePool(
                    (global::System.Int32)(data.Quantity ?? throw new global::System.ArgumentNullException()),
                    (global::System.Int32)(data.Assigned ?? throw new global::System.ArgumentNullException()),
                    (global::System.Int32)(data.Invited ?? throw new global::System.ArgumentNullException()),
                    (global::System.Int32)(data.Unassigned ?? throw new global::System.ArgumentNullException()),
                    data.Cap,
                    MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price(
                        data.Price ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price MapNonNullableIBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price(
            PriceData data)
        {
            IBillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price model = default!;

            // Requires the type name "Price" and the same fields as the workspace-user price
            // mapper, but builds a different model type.
            if (data.__typename.Equals("Price", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.BillingWorkspaceDetail_Me_WorkspaceUser_WorkspaceBilling_LicensePools_Price_Price(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Currency ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Amount(
                        data.Amount ?? throw new global::System.ArgumentNullException()),
                    MapIBillingMemberships_Me_WorkspaceUsers_Price_Recurring(
                        data.Recurring),
                    MapNonNullableIBillingMemberships_Me_WorkspaceUsers_Price_Product(
                        data.Product ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }


        private IWorkspaceLicenses_Workspace_Billing MapNonNullableIWorkspaceLicenses_Workspace_Billing(
            WorkspaceBillingData data)
        {
            IWorkspaceLicenses_Workspace_Billing model = default!;

            // None of the three billing values is null-checked; each is passed to the model as it
            // is.
            if (data.__typename.Equals("WorkspaceBilling", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.WorkspaceLicenses_Workspace_Billing_WorkspaceBilling(
                    data.LicenseRoom,
                    data.LicenseShortfall,
                    data.ReleasableAboveMinimum);
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        /// <summary>
        /// The non-generic interface form returns the same result that the typed Create returns.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WorkspaceLicensesResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public WorkspaceLicensesResultInfo(
            WorkspaceData workspace)
        {
            Workspace = workspace;
        }

        public WorkspaceData Workspace { get; }

        /// <summary>
        /// Reports no entity ids, so this result does not depend on tracked entities.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        /// <summary>
        /// The version argument is discarded; the new info wraps the same Workspace data, and
        /// Version stays 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new WorkspaceLicensesResultInfo(Workspace);
    }
}

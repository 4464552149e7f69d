/*
 * Builds the typed result of a workspace payment-summary query. Create takes a
 * WorkspacePaymentSummaryResultInfo and maps its Workspace, which must have an Id and a
 * StripeCustomer. That customer object is mapped into a model holding its identity fields, an
 * optional DefaultPaymentMethodId and a list of payment methods. Each payment method carries card
 * details. Each level checks __typename with an exact ordinal match, and a null required field
 * throws ArgumentNullException, so a caller gets a complete summary or an exception.
 */
namespace Ixdalor.GraphQL.State
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WorkspacePaymentSummaryResultFactory
        : global::StrawberryShake.IOperationResultDataFactory<WorkspacePaymentSummaryResult>
        , global::StrawberryShake.IOperationResultDataFactory
    {
        public WorkspacePaymentSummaryResultFactory()
        {
        }

        /// <summary>
        /// Reports IWorkspacePaymentSummaryResult as the result type under which this factory is
        /// found.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationResultDataFactory.ResultType =>
            typeof(IWorkspacePaymentSummaryResult);

        public WorkspacePaymentSummaryResult Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot = null)
        {
            // Only a WorkspacePaymentSummaryResultInfo is accepted; anything else throws an
            // ArgumentException naming the expected type.
            if (dataInfo is WorkspacePaymentSummaryResultInfo resultInfo)
            {
                return new WorkspacePaymentSummaryResult(
                    MapNonNullableIWorkspacePaymentSummary_Workspace(
resultInfo.Workspace));
            }
            else
            {
                throw new global::System.ArgumentException("WorkspacePaymentSummaryResultInfo expected.");
            }
        }

        private IWorkspacePaymentSummary_Workspace MapNonNullableIWorkspacePaymentSummary_Workspace(
            WorkspaceData data)
        {
            IWorkspacePaymentSummary_Workspace model = default!;

            // The workspace must be typed exactly "Workspace". Id is unwrapped to Guid, and
            // StripeCustomer is required.
            if (data.__typename.Equals("Workspace", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.State.WorkspacePaymentSummary_Workspace_Workspace(
                    (global::System.Guid)(data.Id ?? throw new global::System.ArgumentNullException()),
                    MapNonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer(
                        data.StripeCustomer ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private IWorkspacePaymentSummary_Workspace_StripeCustomer MapNonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer(
            CustomerData data)
        {
            IWorkspacePaymentSummary_Workspace_StripeCustomer model = default!;

            // The customer object must be typed "Customer" and carry Id, Email, Name and
            // PaymentMethods. DefaultPaymentMethodId may be null, for a customer with no default
            // set.
            if (data.__typename.Equals("Customer", global::System.StringComparison.Ordinal))
            {
        // PaymentMethods is evaluated last, so an exception from any card inside it comes after
        // the identity fields have passed their null checks.
        model = new global::Ixdalor.GraphQL.WorkspacePaymentSummary_Workspace_StripeCustomer_Customer(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    data.Email ?? throw new global::System.ArgumentNullException(),
                    data.Name ?? throw new global::System.ArgumentNullException(),
                    data.DefaultPaymentMethodId,
                    MapNonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethodsNonNullableArray(
                        data.PaymentMethods ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private global::System.Collections.Generic.IReadOnlyList<IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods> MapNonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethodsNonNullableArray(
            global::System.Collections.Generic.IReadOnlyList<PaymentMethodData> list)
        {
            // This null check matters only on a direct call, because the caller already rejects a
            // null PaymentMethods list.
            if (list is null)
            {
                throw new global::System.ArgumentNullException();
            }

            global::System.Collections.Generic.List<IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods> children =
                new global::System.Collections.Generic.List<IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods>();
            // Output order follows the input, so a customer with two stored methods yields two
            // models in the same order. An empty list is allowed and yields an empty list.
            foreach (PaymentMethodData child in list)
            {
                children.Add(MapNonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods(child));
            }
            return children;
        }

        private IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods MapNonNullableIWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods(
            PaymentMethodData data)
        {
            IWorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods model = default!;

            // Each method needs Id and Card. The card is mapped by a helper whose name comes from
            // a card-setup operation and is used here for the same CardDetails data.
            if (data.__typename.Equals("PaymentMethod", global::System.StringComparison.Ordinal))
            {
        model = new global::Ixdalor.GraphQL.State.WorkspacePaymentSummary_Workspace_StripeCustomer_PaymentMethods_PaymentMethod(
                    data.Id ?? throw new global::System.ArgumentNullException(),
                    MapNonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(
                        data.Card ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        private ICompleteCardSetup_Billing_CompleteCardSetup_Card MapNonNullableICompleteCardSetup_Billing_CompleteCardSetup_Card(
            CardDetailsData data)
        {
            ICompleteCardSetup_Billing_CompleteCardSetup_Card model = default!;

            if (data.__typename.Equals("CardDetails", global::System.StringComparison.Ordinal))
            {
        // Brand and Last4 are cast to String after their null checks. ExpMonth and ExpYear are
        // unwrapped to Int32 with no range checks, so the model holds whatever values arrive.
        model = new global::Ixdalor.GraphQL.CompleteCardSetup_Billing_CompleteCardSetup_Card_CardDetails(
                    (global::System.String)(data.Brand ?? throw new global::System.ArgumentNullException()),
                    (global::System.String)(data.Last4 ?? throw new global::System.ArgumentNullException()),
                    (global::System.Int32)(data.ExpMonth ?? throw new global::System.ArgumentNullException()),
                    (global::System.Int32)(data.ExpYear ?? throw new global::System.ArgumentNullException()));
            }
            else
            {
                throw new global::System.NotSupportedException();
            }

            return model;
        }

        /// <summary>
        /// Delegates to the typed Create so that the untyped path has the same checks.
        /// </summary>
        object? global::StrawberryShake.IOperationResultDataFactory.Create(
            global::StrawberryShake.IOperationResultDataInfo dataInfo,
            global::StrawberryShake.IEntityStoreSnapshot? snapshot) =>
            Create(dataInfo, snapshot);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public class WorkspacePaymentSummaryResultInfo : global::StrawberryShake.IOperationResultDataInfo
    {
        public WorkspacePaymentSummaryResultInfo(
            WorkspaceData workspace)
        {
            Workspace = workspace;
        }

        public WorkspaceData Workspace { get; }

        public global::System.Collections.Generic.IReadOnlyCollection<global::StrawberryShake.EntityId> EntityIds =>
            global::System.Array.Empty<global::StrawberryShake.EntityId>();

        public ulong Version => 0;

        /// <summary>
        /// Returns a new info wrapping the same Workspace data; the version argument is not stored,
        /// so Version always reads 0.
        /// </summary>
        public global::StrawberryShake.IOperationResultDataInfo WithVersion(ulong version) =>
            new WorkspacePaymentSummaryResultInfo(Workspace);
    }
}

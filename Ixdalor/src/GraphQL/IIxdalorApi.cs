namespace Ixdalor.GraphQL
{
    /// <summary>
    /// Root client surface: one property per GraphQL operation, each a request factory for that
    /// operation.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public interface IIxdalorApi
    {
        /// <summary>
        /// Accepts API terms and marketing updates for the caller.
        /// </summary>
        IAcceptPoliciesMutation AcceptPolicies { get; }

        /// <summary>
        /// Acknowledges that the user reviewed an offboarding task
        /// and is ready to complete it.
        /// </summary>
        IAckUnsubscribedMutation AckUnsubscribed { get; }

        /// <summary>
        /// Returns the agent identity, available workspaces, and
        /// current settings in one round trip. Used by every
        /// authenticated view's chrome.
        /// </summary>
        IAgentNavQuery AgentNav { get; }

        /// <summary>
        /// Lists agents in the caller's recently-used-workspaces order.
        /// Backs the workspace-selector breadcrumb chip dropdown.
        /// </summary>
        IAgentsQuery Agents { get; }

        /// <summary>
        /// Creates a Stripe SetupIntent and returns its client_secret. The
        /// client mounts Stripe Elements with that secret, collects the
        /// card, then calls CompleteCardSetup with the SetupIntent id.
        /// </summary>
        ICreateCardSetupSessionMutation CreateCardSetupSession { get; }

        /// <summary>
        /// Confirms a SetupIntent after Stripe Elements has captured a
        /// card. Attaches the PaymentMethod to the customer and returns
        /// it so the client can surface the new card immediately without
        /// a follow-up query.
        /// </summary>
        ICompleteCardSetupMutation CompleteCardSetup { get; }

        /// <summary>
        /// Detaches a PaymentMethod from the Ixdalor customer. Stripe
        /// rejects the call if the card is the customer's default
        /// invoice payment method and is attached to an active
        /// subscription — that response surfaces as a RedirectableError
        /// so the client can route the user to a purchase view.
        /// </summary>
        IRemovePaymentMethodMutation RemovePaymentMethod { get; }

        /// <summary>
        /// Sets the given PaymentMethod as the customer's default for
        /// both invoices and subscriptions. Required before retrying a
        /// failed payment after a card removal — RetrySubscription pulls
        /// from the subscription's recorded default payment method.
        /// </summary>
        IMakeDefaultPaymentMethodMutation MakeDefaultPaymentMethod { get; }

        /// <summary>
        /// Updates the billing contact on file with Stripe.
        /// </summary>
        IUpdateBillingContactMutation UpdateBillingContact { get; }

        /// <summary>
        /// Changes the active recurring price on the workspace admin's
        /// subscription. Filters by productType so users with multiple
        /// product entitlements can't accidentally migrate the wrong one.
        /// Returns the new price's lookup key so the client can refresh
        /// the plan-display state.
        /// </summary>
        IChangeLicensePriceMutation ChangeLicensePrice { get; }

        /// <summary>
        /// Adds seats by generating a Stripe subscription (free-plan
        /// workspaces) or quantity-updating an existing one. The result
        /// `Licenses` selection lets the caller refresh the count bar
        /// without a follow-up query.
        /// </summary>
        IPurchaseLicensesMutation PurchaseLicenses { get; }

        /// <summary>
        /// Cancels the workspace's Ixdalor subscription at the end of the
        /// current period.
        /// </summary>
        ICancelSubscriptionMutation CancelSubscription { get; }

        /// <summary>
        /// Reverses a pending cancellation by clearing Stripe's scheduled
        /// `cancel_at_period_end` flag. Only meaningful while the
        /// subscription is `active` and `cancelAtPeriodEnd=true`.
        /// </summary>
        IResumeSubscriptionMutation ResumeSubscription { get; }

        /// <summary>
        /// Removes one user's seat from the caller's workspace. The GraphQL
        /// route is workspace-scoped, so unassigning another workspace's
        /// license returns not found instead of applying a different billing
        /// source.
        /// </summary>
        IUnassignLicenseMutation UnassignLicense { get; }

        /// <summary>
        /// Releases user seats from the caller's workspace. The GraphQL
        /// route is workspace-scoped, so every assignment must belong to
        /// the caller's current workspace before any seat is unassigned.
        /// </summary>
        IReleaseLicensesMutation ReleaseLicenses { get; }

        /// <summary>
        /// Admin assigns seats in the caller's current workspace. The
        /// route is workspace-scoped, so the caller can only consume
        /// licenses from their own workspace pool.
        /// </summary>
        IAssignLicensesMutation AssignLicenses { get; }

        /// <summary>
        /// Preview a discounted plan purchase without charging the
        /// customer. Backs the live transaction-summary panel as the
        /// admin chooses a plan and discount code.
        /// </summary>
        IBillingChargePreviewQuery BillingChargePreview { get; }
        /// <summary>
        /// Looks up a discount code so the charge preview can apply it; the remaining members have
        /// no doc comment of their own, and their shape is given by the operation interface each
        /// one returns.
        /// </summary>
        IBillingDiscountCodeQuery BillingDiscountCode { get; }
        IBillingMembershipsQuery BillingMemberships { get; }
        IBillingPlansQuery BillingPlans { get; }
        IBillingWorkspaceDetailQuery BillingWorkspaceDetail { get; }
        /// <summary>
        /// Job, link, workspace and invite mutations below return their own operation interfaces;
        /// each one is executed through ExecuteAsync or observed through Watch.
        /// </summary>
        ICancelJobMutation CancelJob { get; }
        IClearUploadLinkExpirationMutation ClearUploadLinkExpiration { get; }
        IClearUploadLinkPasswordMutation ClearUploadLinkPassword { get; }
        ICreateLinkMutation CreateLink { get; }
        ICreateOwnWorkspaceMutation CreateOwnWorkspace { get; }
        IRenameWorkspaceMutation RenameWorkspace { get; }
        ICreateTransferJobMutation CreateTransferJob { get; }
        ICreateUploadLinkMutation CreateUploadLink { get; }
        IDeleteLinkMutation DeleteLink { get; }
        IDeletePendingUserInviteMutation DeletePendingUserInvite { get; }
        IDeleteStorageProviderMutation DeleteStorageProvider { get; }
        IDeleteUploadLinkMutation DeleteUploadLink { get; }
        IDeleteUserInviteMutation DeleteUserInvite { get; }
        IExpireLinkMutation ExpireLink { get; }
        IExpireUploadLinkMutation ExpireUploadLink { get; }
        /// <summary>
        /// Folder, job and link queries below feed the file browser, the jobs views and the link
        /// panels.
        /// </summary>
        IFolderChildrenQuery FolderChildren { get; }
        IFolderPermissionsQuery FolderPermissions { get; }
        IInFlightJobsBadgeQuery InFlightJobsBadge { get; }
        IInitializingJobStatusQuery InitializingJobStatus { get; }
        IInviteUsersToFolderMutation InviteUsersToFolder { get; }
        IJobEntriesQuery JobEntries { get; }
        IJobStatusQuery JobStatus { get; }
        IJobSummaryQuery JobSummary { get; }
        ILeaveForAgentMutation LeaveForAgent { get; }
        ILeaveUserInviteMutation LeaveUserInvite { get; }
        ILinkActivityDotQuery LinkActivityDot { get; }
        ILinkDetailsQuery LinkDetails { get; }
        ILinkEntryKindQuery LinkEntryKind { get; }
        ILinksQuery Links { get; }
        IMyJobIdsQuery MyJobIds { get; }
        IOthersJobIdsQuery OthersJobIds { get; }
        /// <summary>
        /// Entries are addressed by SRI for rename, while ResolveEntry takes an agent id and a path
        /// instead.
        /// </summary>
        IRenameEntryMutation RenameEntry { get; }
        IResolveEntryQuery ResolveEntry { get; }
        IRetryJobMutation RetryJob { get; }
        ISendLinkNotificationMutation SendLinkNotification { get; }
        ISendUploadNotificationMutation SendUploadNotification { get; }
        /// <summary>
        /// SubscriptionContext and TermsAcceptance take no variables, so they always read the
        /// signed-in caller's state.
        /// </summary>
        ISubscriptionContextQuery SubscriptionContext { get; }
        ITermsAcceptanceQuery TermsAcceptance { get; }
        IUpdateLinkCoverMutation UpdateLinkCover { get; }
        IUpdateLinkMutation UpdateLink { get; }
        IUpdateUploadLinkMutation UpdateUploadLink { get; }
        IUpdateUserRoleMutation UpdateUserRole { get; }
        IUploadLinkDetailsQuery UploadLinkDetails { get; }
        IUploadLinksQuery UploadLinks { get; }
        IUserInvitesQuery UserInvites { get; }
        /// <summary>
        /// Workspace billing, license and payment reads below are scoped by workspace id in their
        /// operations.
        /// </summary>
        IWorkspaceInvoicesQuery WorkspaceInvoices { get; }
        IWorkspaceLicensesQuery WorkspaceLicenses { get; }
        IWorkspacePaymentSummaryQuery WorkspacePaymentSummary { get; }
        IUpdateWorkspaceUserRoleMutation UpdateWorkspaceUserRole { get; }
        IInviteWorkspaceUsersMutation InviteWorkspaceUsers { get; }
        IWithdrawWorkspaceInviteMutation WithdrawWorkspaceInvite { get; }
        /// <summary>
        /// Comment operations below act on entries identified by SRI or by comment id.
        /// </summary>
        ICreateCommentMutation CreateComment { get; }
        ICreateReplyMutation CreateReply { get; }
        IDeleteCommentMutation DeleteComment { get; }
        IEntryCommentsQuery EntryComments { get; }
        IEntryHashStateQuery EntryHashState { get; }
        IMarkCommentsSeenMutation MarkCommentsSeen { get; }
        INetworkSearchQuery NetworkSearch { get; }
        IRequestFileHashMutation RequestFileHash { get; }
        ISetCommentResolvedMutation SetCommentResolved { get; }
        IUpdateCommentMutation UpdateComment { get; }
    }
}

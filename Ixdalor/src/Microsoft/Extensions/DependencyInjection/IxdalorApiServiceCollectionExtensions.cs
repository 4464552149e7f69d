/*
 * Wires a StrawberryShake GraphQL client into an application's dependency injection container by
 * keeping a second, private service collection for the client's own services. The outer container
 * gets one singleton ClientServiceProvider. Its factory first lets ConfigureClient fill the
 * private collection and then builds that collection into a provider. Each listed concrete type
 * and interface, including IxdalorApi and IIxdalorApi, is then registered in the outer container
 * as a singleton that asks the inner provider for the same type; the store accessor is the one
 * exception and is constructed directly. The returned builder holds both collections, so anything
 * added to the private collection has to be added before the first forwarded service is resolved.
 */
#pragma warning disable
using System.CodeDom.Compiler;
using System.Net.Http;
using System.Text.Json;
using System.Runtime.CompilerServices;
using StrawberryShake;
using Ixdalor.GraphQL;
using Microsoft.Extensions.DependencyInjection;
namespace Microsoft.Extensions.DependencyInjection
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "11.0.0")]
    public static partial class IxdalorApiServiceCollectionExtensions
    {
        /// <summary>
        /// Extension entry point on the application's IServiceCollection. It returns a builder
        /// typed by the store accessor so callers can chain further client setup. The strategy
        /// argument defaults to NetworkOnly and is not read here: the factory below captures it and
        /// hands it unchanged to ConfigureClient, so its value only matters when the inner provider
        /// is first built. Calling this method only records registrations. No client object is
        /// created and ConfigureClient does not run until something resolves a forwarded service
        /// from the built outer container.
        /// </summary>
        public static IClientBuilder<
            global::Ixdalor.GraphQL.State.IxdalorApiStoreAccessor
        > AddIxdalorApi(
            this IServiceCollection services,
            ExecutionStrategy strategy = ExecutionStrategy.NetworkOnly)
        {
            // Private collection that holds the client's own registrations, kept apart from the
            // application's services. Both the factory closure below and the returned
            // ClientBuilder refer to this same instance. Registrations made through the builder
            // after this method returns therefore still reach it, provided they happen before the
            // factory below calls BuildServiceProvider. The application's registrations are not
            // copied in, so the inner provider only knows what ConfigureClient and later builder
            // calls put here.
            var clientServices = new ServiceCollection();

            // Factory registration with the type inferred from the lambda's return,
            // ClientServiceProvider. Microsoft.Extensions.DependencyInjection runs a singleton
            // factory lazily on the first request and caches the result for the life of the
            // container. Every forwarding registration below starts by requesting this type, so
            // whichever of them is resolved first triggers ConfigureClient and the build, and all
            // later requests reuse the cached inner provider.
            services.AddSingleton(sp =>
            {
                // Runs inside the factory, so sp is the outer (application) provider and is
                // available to ConfigureClient while it fills clientServices. This call must come
                // before BuildServiceProvider on the next line: the built provider takes a
                // snapshot of the collection, so any registration ConfigureClient added afterwards
                // would never become resolvable from the inner container.
                ConfigureClient(sp, clientServices, strategy);

                // BuildServiceProvider turns the collection as it stands now into a separate
                // container. Later additions to clientServices are not seen by it. Wrapping the
                // result in ClientServiceProvider registers it under that distinct type rather
                // than under the general ServiceProvider type, and every forwarding lambda below
                // looks it up by that type.
                return new ClientServiceProvider(
                    clientServices.BuildServiceProvider());
            });

            // Unlike every other registration in this method, the store accessor is not forwarded
            // from the inner provider. Resolving it therefore does not request
            // ClientServiceProvider, and on its own it never causes ConfigureClient to run or the
            // inner container to be built.
            services.AddSingleton(sp =>
            {
                // Built with its parameterless constructor in the outer container and cached there
                // as a singleton. The outer container holds one accessor for its whole lifetime,
                // and it is registered only under its concrete type, which is also the type
                // argument of the returned ClientBuilder.
                return new global::Ixdalor.GraphQL.State.IxdalorApiStoreAccessor();
            });

            // From here on, each registration follows the same forwarding pattern: get the cached
            // ClientServiceProvider, then ask it for one type. The outer singleton caches whatever
            // the inner provider returns on the first call. Even if the inner container produced a
            // new object per request, outer consumers would still all share that first instance
            // for the life of the outer container.
            services.AddSingleton(sp =>
            {
                // GetRequiredService throws InvalidOperationException when the inner container has
                // no registration for the requested type. That exception surfaces at the moment an
                // outer consumer first resolves this service, not when AddIxdalorApi runs, because
                // nothing in this method checks the inner registrations ahead of time.
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.AcceptPoliciesMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.AckUnsubscribedMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.AgentNavQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.AgentsQuery>();
            });

            // Worked trace for a first request of CreateCardSetupSessionMutation from a fresh
            // outer container. The outer container runs this lambda, which requests
            // ClientServiceProvider. That factory has not run yet, so ConfigureClient executes and
            // the inner provider is built once. The inner provider then returns
            // CreateCardSetupSessionMutation, and the outer container caches it. A second request
            // returns the cached object without running any lambda.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CreateCardSetupSessionMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CompleteCardSetupMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.RemovePaymentMethodMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.MakeDefaultPaymentMethodMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UpdateBillingContactMutation>();
            });

            // The order of these forwarding registrations has no effect on resolution. Each one is
            // an independent lazy factory keyed by its own type, and they only share the one
            // cached ClientServiceProvider. Moving or inserting an entry anywhere in this list
            // changes nothing for the others.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ChangeLicensePriceMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.PurchaseLicensesMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CancelSubscriptionMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ResumeSubscriptionMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UnassignLicenseMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ReleaseLicensesMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.AssignLicensesMutation>();
            });

            // These registrations use AddSingleton, not a TryAdd variant. If AddIxdalorApi is
            // called twice on the same collection, each type gets two descriptors. A
            // single-service resolve uses the last one added, which belongs to the second call and
            // its own clientServices. IEnumerable resolution returns both.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.BillingChargePreviewQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.BillingDiscountCodeQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.BillingMembershipsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.BillingPlansQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.BillingWorkspaceDetailQuery>();
            });

            // Exposing another operation to the application takes two parts. The type has to be
            // registered in clientServices, and a forwarding line like this one has to exist for
            // it in the outer container. With only the forwarding line, resolution throws as
            // described above. With only the inner registration, the outer container has no entry
            // and cannot inject the type.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CancelJobMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ClearUploadLinkExpirationMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ClearUploadLinkPasswordMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CreateLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CreateOwnWorkspaceMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.RenameWorkspaceMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CreateTransferJobMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CreateUploadLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.DeleteLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.DeletePendingUserInviteMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.DeleteStorageProviderMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.DeleteUploadLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.DeleteUserInviteMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ExpireLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ExpireUploadLinkMutation>();
            });

            // The lambda parameter sp is the outer provider, and it is used only to fetch
            // ClientServiceProvider. The outer registrations here take no other dependency from
            // the application's container directly; whatever an operation needs has to be
            // resolvable inside the inner provider.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.FolderChildrenQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.FolderPermissionsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.InFlightJobsBadgeQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.InitializingJobStatusQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.InviteUsersToFolderMutation>();
            });

            // Because the forwarded entries are outer singletons, scoped or transient application
            // services that depend on them all receive the same cached object across every scope
            // of the outer container, whatever lifetime the inner container gave the type.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.JobEntriesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.JobStatusQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.JobSummaryQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.LeaveForAgentMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.LeaveUserInviteMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.LinkActivityDotQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.LinkDetailsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.LinkEntryKindQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.LinksQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.MyJobIdsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.OthersJobIdsQuery>();
            });

            // The cost of ConfigureClient and BuildServiceProvider is paid exactly once per outer
            // container, by whichever forwarded service is resolved first. Every later forwarded
            // resolution, including this one if it comes after, is one lookup in the cached inner
            // provider followed by the outer container's own caching.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.RenameEntryMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ResolveEntryQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.RetryJobMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.SendLinkNotificationMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.SendUploadNotificationMutation>();
            });

            // The concrete-type entries in this first group let application code inject an
            // operation by its class. The interface entries that follow let it be injected by
            // interface. Both groups go through the same inner provider.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.SubscriptionContextQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.TermsAcceptanceQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UpdateLinkCoverMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UpdateLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UpdateUploadLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UpdateUserRoleMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UploadLinkDetailsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UploadLinksQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UserInvitesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.WorkspaceInvoicesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.WorkspaceLicensesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.WorkspacePaymentSummaryQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UpdateWorkspaceUserRoleMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.InviteWorkspaceUsersMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.WithdrawWorkspaceInviteMutation>();
            });

            // Entries added after the earlier groups still behave exactly like those before them:
            // lazy, cached per type in the outer container, and dependent on a matching inner
            // registration.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CreateCommentMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.CreateReplyMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.DeleteCommentMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.EntryCommentsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.EntryHashStateQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.MarkCommentsSeenMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.NetworkSearchQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.RequestFileHashMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.SetCommentResolvedMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.UpdateCommentMutation>();
            });

            // Interface forwarding starts here. Each interface is its own cache slot in the outer
            // container, separate from the concrete-type slot above. Resolving both
            // IAcceptPoliciesMutation and AcceptPoliciesMutation yields the same object only if
            // the inner provider returns the same object for both type requests.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IAcceptPoliciesMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IAckUnsubscribedMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IAgentNavQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IAgentsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICreateCardSetupSessionMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICompleteCardSetupMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IRemovePaymentMethodMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IMakeDefaultPaymentMethodMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUpdateBillingContactMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IChangeLicensePriceMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IPurchaseLicensesMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICancelSubscriptionMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IResumeSubscriptionMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUnassignLicenseMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IReleaseLicensesMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IAssignLicensesMutation>();
            });

            services.AddSingleton(sp =>
            {
                // Worked count for an application that resolves IBillingPlansQuery and then
                // BillingPlansQuery. ConfigureClient and BuildServiceProvider run once, during the
                // first resolve. The inner provider is queried twice, once per type. The outer
                // container ends up holding two cached entries, one for each type.
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IBillingChargePreviewQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IBillingDiscountCodeQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IBillingMembershipsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IBillingPlansQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IBillingWorkspaceDetailQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICancelJobMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IClearUploadLinkExpirationMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IClearUploadLinkPasswordMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICreateLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICreateOwnWorkspaceMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IRenameWorkspaceMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICreateTransferJobMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICreateUploadLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IDeleteLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IDeletePendingUserInviteMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IDeleteStorageProviderMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IDeleteUploadLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IDeleteUserInviteMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IExpireLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IExpireUploadLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                // As with the concrete entries, a missing inner registration for this interface
                // makes the outer resolution throw when the interface is first requested, even if
                // the matching concrete type, FolderChildrenQuery, resolves without error.
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IFolderChildrenQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IFolderPermissionsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IInFlightJobsBadgeQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IInitializingJobStatusQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IInviteUsersToFolderMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IJobEntriesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IJobStatusQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IJobSummaryQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ILeaveForAgentMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ILeaveUserInviteMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ILinkActivityDotQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ILinkDetailsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ILinkEntryKindQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ILinksQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IMyJobIdsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IOthersJobIdsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IRenameEntryMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IResolveEntryQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IRetryJobMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ISendLinkNotificationMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ISendUploadNotificationMutation>();
            });

            // Nothing in this method links an interface entry to its concrete counterpart. Any
            // connection between the two exists only inside the inner container's registrations.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ISubscriptionContextQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ITermsAcceptanceQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUpdateLinkCoverMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUpdateLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUpdateUploadLinkMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUpdateUserRoleMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUploadLinkDetailsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUploadLinksQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUserInvitesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IWorkspaceInvoicesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IWorkspaceLicensesQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IWorkspacePaymentSummaryQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUpdateWorkspaceUserRoleMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IInviteWorkspaceUsersMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IWithdrawWorkspaceInviteMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICreateCommentMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ICreateReplyMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IDeleteCommentMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IEntryCommentsQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IEntryHashStateQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IMarkCommentsSeenMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.INetworkSearchQuery>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IRequestFileHashMutation>();
            });

            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.ISetCommentResolvedMutation>();
            });

            // This is the last interface forwarded for an individual operation. The two
            // registrations that follow forward the IxdalorApi client type and its interface
            // through the same inner provider.
            services.AddSingleton(sp =>
            {
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IUpdateCommentMutation>();
            });

            // The IxdalorApi type itself is forwarded like the operations. Resolving it is enough
            // to trigger ConfigureClient and the inner build if nothing else has done so yet.
            services.AddSingleton(sp =>
            {
                // The outer container caches whatever IxdalorApi instance the inner provider
                // returns, so every consumer in the application shares it.
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IxdalorApi>();
            });

            // This is the final forwarding registration. IIxdalorApi gets its own outer cache
            // slot, distinct from the concrete IxdalorApi entry above.
            services.AddSingleton(sp =>
            {
                // Whether this returns the same object as the IxdalorApi entry depends entirely on
                // how the inner container registers the two types.
                return sp.GetRequiredService<ClientServiceProvider>().GetRequiredService<global::Ixdalor.GraphQL.IIxdalorApi>();
            });

            // The name "IxdalorApi" identifies this client to the builder. Passing clientServices
            // here, rather than the built provider, is what lets further configuration land in the
            // inner container before its first resolution.
            return new ClientBuilder<global::Ixdalor.GraphQL.State.IxdalorApiStoreAccessor>(
                "IxdalorApi",
                services,
                clientServices);
        }
    }
}
#pragma warning restore

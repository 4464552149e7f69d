#pragma warning disable 1591

namespace Ixdalor.Ixdalor_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if(_typeNameTable == null)
            {
                InitTypeTables();
            }
            for (int i = 0; i < _typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if(_typeTable == null)
            {
                InitTypeTables();
            }
            for (int i = 0; i < _typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }

        private object Activate_4_AcceptTermsView() { return new global::Ixdalor.AcceptTermsView(); }

        private object Activate_6_ProgressRing() { return new global::Microsoft.UI.Xaml.Controls.ProgressRing(); }

        private object Activate_11_BootSplashView() { return new global::Ixdalor.BootSplashView(); }

        private object Activate_12_InitializingView() { return new global::Ixdalor.InitializingView(); }

        private object Activate_13_LegacyMigrationView() { return new global::Ixdalor.LegacyMigrationView(); }

        private object Activate_14_LoginView() { return new global::Ixdalor.LoginView(); }

        private object Activate_15_PendingAuthView() { return new global::Ixdalor.PendingAuthView(); }

        private object Activate_16_ReadyView() { return new global::Ixdalor.ReadyView(); }

        private object Activate_17_StartupTasksView() { return new global::Ixdalor.StartupTasksView(); }

        private object Activate_18_RecentLinksPage() { return new global::Ixdalor.Features.RecentLinks.RecentLinksPage(); }

        private object Activate_19_VerifyEmailView() { return new global::Ixdalor.VerifyEmailView(); }

        private object Activate_20_ShellView() { return new global::Ixdalor.ShellView(); }

        private object Activate_21_SupportPanel() { return new global::Ixdalor.Features.Support.SupportPanel(); }

        private object Activate_22_RootView() { return new global::Ixdalor.RootView(); }

        private object Activate_23_ActivityStrip() { return new global::Ixdalor.Core.Components.ActivityStrip(); }

        private object Activate_27_ShortcutsOverlay() { return new global::Ixdalor.Features.Shortcuts.Views.ShortcutsOverlay(); }

        private object Activate_28_SubscriptionBlockOverlay() { return new global::Ixdalor.Core.Subscription.SubscriptionBlockOverlay(); }

        private object Activate_29_DegradedCacheBanner() { return new global::Ixdalor.Features.Settings.DegradedCacheBanner(); }

        private object Activate_30_TransfersView() { return new global::Ixdalor.Features.Transfers.TransfersView(); }

        private object Activate_31_UploadLinksView() { return new global::Ixdalor.Features.UploadLinks.UploadLinksView(); }

        private object Activate_32_BillingSectionView() { return new global::Ixdalor.Features.Billing.Views.BillingSectionView(); }

        private object Activate_33_SettingsView() { return new global::Ixdalor.Features.Settings.SettingsView(); }

        private object Activate_34_TransferSnackbar() { return new global::Ixdalor.Features.Transfers.TransferSnackbar(); }

        private object Activate_35_IxdalorToast() { return new global::Ixdalor.Core.Components.IxdalorToast(); }

        private object Activate_36_FileBrowserToolbarView() { return new global::Ixdalor.Features.FileBrowser.FileBrowserToolbarView(); }

        private object Activate_37_FileBrowserHostView() { return new global::Ixdalor.Features.FileBrowser.FileBrowserHostView(); }

        private object Activate_38_FileBrowserViewModel() { return new global::Ixdalor.Features.FileBrowser.FileBrowserViewModel(); }

        private object Activate_43_ResizeHandleGrid() { return new global::Ixdalor.Core.Components.ResizeHandleGrid(); }

        private object Activate_46_CommentsPanelView() { return new global::Ixdalor.Features.Comments.Views.CommentsPanelView(); }

        private object Activate_47_CommentsListView() { return new global::Ixdalor.Features.Comments.Views.CommentsListView(); }

        private object Activate_49_DetailPanelView() { return new global::Ixdalor.Features.DetailPanel.DetailPanelView(); }

        private object Activate_50_SidebarView() { return new global::Ixdalor.Features.Sidebar.SidebarView(); }

        private object Activate_51_SubscriptionBanner() { return new global::Ixdalor.Core.Subscription.SubscriptionBanner(); }

        private object Activate_52_UpgradePill() { return new global::Ixdalor.Core.Subscription.UpgradePill(); }

        private object Activate_53_AvatarView() { return new global::Ixdalor.Core.Components.AvatarView(); }

        private object Activate_54_EmptyStateView() { return new global::Ixdalor.Core.Components.EmptyStateView(); }

        private object Activate_56_QrCodeView() { return new global::Ixdalor.Core.Components.QrCodeView(); }

        private object Activate_57_CommentTextEditor() { return new global::Ixdalor.Features.Comments.Views.CommentTextEditor(); }

        private object Activate_60_WrapPanel() { return new global::Ixdalor.Features.Invites.WrapPanel(); }

        private object Activate_61_CommentComposerView() { return new global::Ixdalor.Features.Comments.Views.CommentComposerView(); }

        private object Activate_62_ItemsRepeater() { return new global::Microsoft.UI.Xaml.Controls.ItemsRepeater(); }

        private object Activate_66_ItemCollectionTransitionProvider() { return new global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider(); }

        private object Activate_68_StackLayout() { return new global::Microsoft.UI.Xaml.Controls.StackLayout(); }

        private object Activate_69_VirtualizingLayout() { return new global::Microsoft.UI.Xaml.Controls.VirtualizingLayout(); }

        private object Activate_72_PendingCommentCard() { return new global::Ixdalor.Features.Comments.Views.PendingCommentCard(); }

        private object Activate_73_CommentThreadCard() { return new global::Ixdalor.Features.Comments.Views.CommentThreadCard(); }

        private object Activate_77_RadioMenuFlyoutItem() { return new global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem(); }

        private object Activate_83_PlayerChromeView() { return new global::Ixdalor.Features.DetailPanel.Player.PlayerChromeView(); }

        private object Activate_85_ImageViewerView() { return new global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerView(); }

        private object Activate_86_ImageViewerFooter() { return new global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerFooter(); }

        private object Activate_87_ScrollView() { return new global::Microsoft.UI.Xaml.Controls.ScrollView(); }

        private object Activate_99_ScrollPresenter() { return new global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter(); }

        private object Activate_102_AnnotationOverlayView() { return new global::Ixdalor.Features.Comments.Views.AnnotationOverlayView(); }

        private object Activate_103_AnnotationDrawSurface() { return new global::Ixdalor.Features.Comments.Views.AnnotationDrawSurface(); }

        private object Activate_104_TrackBadgeStrip() { return new global::Ixdalor.Features.DetailPanel.Player.TrackBadgeStrip(); }

        private object Activate_106_PlayerScrubBar() { return new global::Ixdalor.Features.DetailPanel.Player.PlayerScrubBar(); }

        private object Activate_107_VideoSurface() { return new global::Ixdalor.Features.DetailPanel.Player.VideoSurface(); }

        private object Activate_109_CodecRequirementsOverlay() { return new global::Ixdalor.Features.CodecRequirements.Views.CodecRequirementsOverlay(); }

        private object Activate_110_PlayerOverlayView() { return new global::Ixdalor.Features.DetailPanel.Player.PlayerOverlayView(); }

        private object Activate_111_ListBrowserView() { return new global::Ixdalor.Features.FileBrowser.ListBrowserView(); }

        private object Activate_112_GridBrowserView() { return new global::Ixdalor.Features.FileBrowser.GridBrowserView(); }

        private object Activate_113_EntryGlyphConverter() { return new global::Ixdalor.Features.FileBrowser.EntryGlyphConverter(); }

        private object Activate_114_BoolToOpacityConverter() { return new global::Ixdalor.Features.FileBrowser.BoolToOpacityConverter(); }

        private object Activate_115_OptimizedChipVisibilityConverter() { return new global::Ixdalor.Features.FileBrowser.OptimizedChipVisibilityConverter(); }

        private object Activate_116_OptimizedBoltVisibilityConverter() { return new global::Ixdalor.Features.FileBrowser.OptimizedBoltVisibilityConverter(); }

        private object Activate_117_OptimizedEncodingVisibilityConverter() { return new global::Ixdalor.Features.FileBrowser.OptimizedEncodingVisibilityConverter(); }

        private object Activate_118_OptimizedNameBrushConverter() { return new global::Ixdalor.Features.FileBrowser.OptimizedNameBrushConverter(); }

        private object Activate_120_EntryKindConverter() { return new global::Ixdalor.Features.FileBrowser.EntryKindConverter(); }

        private object Activate_121_EntrySizeConverter() { return new global::Ixdalor.Features.FileBrowser.EntrySizeConverter(); }

        private object Activate_122_DateModifiedConverter() { return new global::Ixdalor.Features.FileBrowser.DateModifiedConverter(); }

        private object Activate_123_OptimizedColumnBrushConverter() { return new global::Ixdalor.Features.FileBrowser.OptimizedColumnBrushConverter(); }

        private object Activate_124_OptimizedRowBackgroundConverter() { return new global::Ixdalor.Features.FileBrowser.OptimizedRowBackgroundConverter(); }

        private object Activate_127_EmailPillInput() { return new global::Ixdalor.Features.Invites.EmailPillInput(); }

        private object Activate_128_DropDownButton() { return new global::Microsoft.UI.Xaml.Controls.DropDownButton(); }

        private object Activate_131_ProgressBar() { return new global::Microsoft.UI.Xaml.Controls.ProgressBar(); }

        private object Activate_134_ReceiveLinkPage() { return new global::Ixdalor.Features.ReceivePage.ReceiveLinkPage(); }

        private object Activate_135_SettingsActionButton() { return new global::Ixdalor.Features.Settings.Controls.SettingsActionButton(); }

        private object Activate_136_SettingsRow() { return new global::Ixdalor.Features.Settings.Controls.SettingsRow(); }

        private object Activate_137_SettingsStatusPill() { return new global::Ixdalor.Features.Settings.Controls.SettingsStatusPill(); }

        private object Activate_138_SettingsTwoLineRow() { return new global::Ixdalor.Features.Settings.Controls.SettingsTwoLineRow(); }

        private object Activate_141_WebView2() { return new global::Microsoft.UI.Xaml.Controls.WebView2(); }

        private object Activate_144_RowEnabledOpacityConverter() { return new global::Ixdalor.Features.Transfers.RowEnabledOpacityConverter(); }

        private object Activate_146_JobCard() { return new global::Ixdalor.Features.Transfers.JobCard(); }

        private object Activate_147_JobDetailView() { return new global::Ixdalor.Features.Transfers.JobDetailView(); }

        private object Activate_148_BoolToVisibilityConverter() { return new global::Ixdalor.Features.Transfers.BoolToVisibilityConverter(); }

        private object Activate_149_LinkDetailView() { return new global::Ixdalor.Features.UploadLinks.LinkDetailView(); }

        private object Activate_150_UniformGridLayout() { return new global::Microsoft.UI.Xaml.Controls.UniformGridLayout(); }

        private object Activate_154_WrapPanel() { return new global::Ixdalor.Core.Components.WrapPanel(); }

        private object Activate_156_UploadLinkDetailView() { return new global::Ixdalor.Features.UploadLinks.UploadLinkDetailView(); }

        private object Activate_157_UploadLinksTable() { return new global::Ixdalor.Features.UploadLinks.UploadLinksTable(); }

        private object Activate_158_UploadLinksUpgradeView() { return new global::Ixdalor.Features.UploadLinks.UploadLinksUpgradeView(); }

        private object Activate_159_UploadProgressRing() { return new global::Ixdalor.Features.UploadPage.UploadProgressRing(); }

        private object Activate_160_UploadLinkPage() { return new global::Ixdalor.Features.UploadPage.UploadLinkPage(); }

        private object Activate_163_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }

        private void StaticInitializer_0_XamlControlsResources() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources).TypeHandle); }

        private void StaticInitializer_4_AcceptTermsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.AcceptTermsView).TypeHandle); }

        private void StaticInitializer_6_ProgressRing() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing).TypeHandle); }

        private void StaticInitializer_9_ProgressRingTemplateSettings() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings).TypeHandle); }

        private void StaticInitializer_11_BootSplashView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.BootSplashView).TypeHandle); }

        private void StaticInitializer_12_InitializingView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.InitializingView).TypeHandle); }

        private void StaticInitializer_13_LegacyMigrationView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.LegacyMigrationView).TypeHandle); }

        private void StaticInitializer_14_LoginView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.LoginView).TypeHandle); }

        private void StaticInitializer_15_PendingAuthView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.PendingAuthView).TypeHandle); }

        private void StaticInitializer_16_ReadyView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.ReadyView).TypeHandle); }

        private void StaticInitializer_17_StartupTasksView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.StartupTasksView).TypeHandle); }

        private void StaticInitializer_18_RecentLinksPage() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.RecentLinks.RecentLinksPage).TypeHandle); }

        private void StaticInitializer_19_VerifyEmailView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.VerifyEmailView).TypeHandle); }

        private void StaticInitializer_20_ShellView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.ShellView).TypeHandle); }

        private void StaticInitializer_21_SupportPanel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Support.SupportPanel).TypeHandle); }

        private void StaticInitializer_22_RootView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.RootView).TypeHandle); }

        private void StaticInitializer_23_ActivityStrip() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Components.ActivityStrip).TypeHandle); }

        private void StaticInitializer_24_AppSection() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Components.AppSection).TypeHandle); }

        private void StaticInitializer_25_Enum() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Enum).TypeHandle); }

        private void StaticInitializer_26_ValueType() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.ValueType).TypeHandle); }

        private void StaticInitializer_27_ShortcutsOverlay() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Shortcuts.Views.ShortcutsOverlay).TypeHandle); }

        private void StaticInitializer_28_SubscriptionBlockOverlay() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Subscription.SubscriptionBlockOverlay).TypeHandle); }

        private void StaticInitializer_29_DegradedCacheBanner() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Settings.DegradedCacheBanner).TypeHandle); }

        private void StaticInitializer_30_TransfersView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Transfers.TransfersView).TypeHandle); }

        private void StaticInitializer_31_UploadLinksView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.UploadLinks.UploadLinksView).TypeHandle); }

        private void StaticInitializer_32_BillingSectionView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Billing.Views.BillingSectionView).TypeHandle); }

        private void StaticInitializer_33_SettingsView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Settings.SettingsView).TypeHandle); }

        private void StaticInitializer_34_TransferSnackbar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Transfers.TransferSnackbar).TypeHandle); }

        private void StaticInitializer_35_IxdalorToast() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Components.IxdalorToast).TypeHandle); }

        private void StaticInitializer_36_FileBrowserToolbarView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.FileBrowser.FileBrowserToolbarView).TypeHandle); }

        private void StaticInitializer_37_FileBrowserHostView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.FileBrowser.FileBrowserHostView).TypeHandle); }

        private void StaticInitializer_38_FileBrowserViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.FileBrowser.FileBrowserViewModel).TypeHandle); }

        private void StaticInitializer_39_ObservableObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject).TypeHandle); }

        private void StaticInitializer_40_Func() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Func<int, bool>).TypeHandle); }

        private void StaticInitializer_41_MulticastDelegate() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.MulticastDelegate).TypeHandle); }

        private void StaticInitializer_42_Delegate() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Delegate).TypeHandle); }

        private void StaticInitializer_43_ResizeHandleGrid() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Components.ResizeHandleGrid).TypeHandle); }

        private void StaticInitializer_46_CommentsPanelView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.CommentsPanelView).TypeHandle); }

        private void StaticInitializer_47_CommentsListView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.CommentsListView).TypeHandle); }

        private void StaticInitializer_49_DetailPanelView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.DetailPanelView).TypeHandle); }

        private void StaticInitializer_50_SidebarView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Sidebar.SidebarView).TypeHandle); }

        private void StaticInitializer_51_SubscriptionBanner() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Subscription.SubscriptionBanner).TypeHandle); }

        private void StaticInitializer_52_UpgradePill() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Subscription.UpgradePill).TypeHandle); }

        private void StaticInitializer_53_AvatarView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Components.AvatarView).TypeHandle); }

        private void StaticInitializer_54_EmptyStateView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Components.EmptyStateView).TypeHandle); }

        private void StaticInitializer_56_QrCodeView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Core.Components.QrCodeView).TypeHandle); }

        private void StaticInitializer_57_CommentTextEditor() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.CommentTextEditor).TypeHandle); }

        private void StaticInitializer_58_AttributedText() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Core.AttributedText).TypeHandle); }

        private void StaticInitializer_59_Func() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Func<bool>).TypeHandle); }

        private void StaticInitializer_60_WrapPanel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Invites.WrapPanel).TypeHandle); }

        private void StaticInitializer_61_CommentComposerView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.CommentComposerView).TypeHandle); }

        private void StaticInitializer_62_ItemsRepeater() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater).TypeHandle); }

        private void StaticInitializer_64_Layout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Layout).TypeHandle); }

        private void StaticInitializer_66_ItemCollectionTransitionProvider() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider).TypeHandle); }

        private void StaticInitializer_67_ItemsSourceView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView).TypeHandle); }

        private void StaticInitializer_68_StackLayout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.StackLayout).TypeHandle); }

        private void StaticInitializer_69_VirtualizingLayout() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout).TypeHandle); }

        private void StaticInitializer_71_IndexBasedLayoutOrientation() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation).TypeHandle); }

        private void StaticInitializer_72_PendingCommentCard() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.PendingCommentCard).TypeHandle); }

        private void StaticInitializer_73_CommentThreadCard() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.CommentThreadCard).TypeHandle); }

        private void StaticInitializer_74_Nullable() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Nullable<global::System.Guid>).TypeHandle); }

        private void StaticInitializer_75_Guid() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Guid).TypeHandle); }

        private void StaticInitializer_76_IReadOnlySet() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::System.Collections.Generic.IReadOnlySet<global::System.Guid>).TypeHandle); }

        private void StaticInitializer_77_RadioMenuFlyoutItem() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem).TypeHandle); }

        private void StaticInitializer_80_Color() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Windows.UI.Color).TypeHandle); }

        private void StaticInitializer_81_Byte() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(byte).TypeHandle); }

        private void StaticInitializer_82_Thickness() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Thickness).TypeHandle); }

        private void StaticInitializer_83_PlayerChromeView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.Player.PlayerChromeView).TypeHandle); }

        private void StaticInitializer_84_PlayerViewModel() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.Player.PlayerViewModel).TypeHandle); }

        private void StaticInitializer_85_ImageViewerView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerView).TypeHandle); }

        private void StaticInitializer_86_ImageViewerFooter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerFooter).TypeHandle); }

        private void StaticInitializer_87_ScrollView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollView).TypeHandle); }

        private void StaticInitializer_89_ScrollingZoomMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode).TypeHandle); }

        private void StaticInitializer_90_ScrollingContentOrientation() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation).TypeHandle); }

        private void StaticInitializer_91_ScrollingScrollBarVisibility() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility).TypeHandle); }

        private void StaticInitializer_93_ScrollingScrollMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode).TypeHandle); }

        private void StaticInitializer_94_CompositionPropertySet() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionPropertySet).TypeHandle); }

        private void StaticInitializer_95_CompositionObject() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Composition.CompositionObject).TypeHandle); }

        private void StaticInitializer_96_ScrollingChainMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingChainMode).TypeHandle); }

        private void StaticInitializer_97_ScrollingRailMode() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingRailMode).TypeHandle); }

        private void StaticInitializer_98_ScrollingInputKinds() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds).TypeHandle); }

        private void StaticInitializer_99_ScrollPresenter() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter).TypeHandle); }

        private void StaticInitializer_100_ScrollingInteractionState() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState).TypeHandle); }

        private void StaticInitializer_102_AnnotationOverlayView() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.AnnotationOverlayView).TypeHandle); }

        private void StaticInitializer_103_AnnotationDrawSurface() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.Comments.Views.AnnotationDrawSurface).TypeHandle); }

        private void StaticInitializer_104_TrackBadgeStrip() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.Player.TrackBadgeStrip).TypeHandle); }

        private void StaticInitializer_106_PlayerScrubBar() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.Player.PlayerScrubBar).TypeHandle); }

        private void StaticInitializer_107_VideoSurface() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Ixdalor.Features.DetailPanel.Player.VideoSurface).TypeHandle); }

        private void StaticInitializer_108_IntPtr() { global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(nint).TypeHandle); }
    }
}
#pragma warning restore 1591

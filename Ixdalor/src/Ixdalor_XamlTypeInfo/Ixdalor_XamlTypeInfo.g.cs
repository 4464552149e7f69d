#pragma warning disable 1591

namespace Ixdalor.Ixdalor_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2506")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private string[] _typeNameTable = null;
        private global::System.Type[] _typeTable = null;
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders = null;
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = null;
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = null;
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers = null;
        
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType result;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByType.TryGetValue(type, out result))
                {
                    return result;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if (typeIndex != -1)
                {
                    result = CreateXamlType(typeIndex);
                }
                XamlUserType userType = result as XamlUserType;
                if (result == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType userTypeOtherProvider = CheckOtherMetadataProvidersForType(type);
                    if (userTypeOtherProvider != null)
                    {
                        if (userTypeOtherProvider.IsConstructible || result == null)
                        {
                            result = userTypeOtherProvider;
                        }
                    }
                }
                
                if (result != null)
                {
                    _xamlTypeCacheByName.Add(result.FullName, result);
                    _xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlType result;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByName.TryGetValue(typeName, out result))
                {
                    return result;
                }
                int typeIndex = LookupTypeIndexByName(typeName);
                if (typeIndex != -1)
                {
                    result = CreateXamlType(typeIndex);
                }
                XamlUserType userType = result as XamlUserType;
                if (result == null || (userType != null && userType.IsReturnTypeStub && !userType.IsLocalType))
                {
                    global::Microsoft.UI.Xaml.Markup.IXamlType userTypeOtherProvider = CheckOtherMetadataProvidersForName(typeName);
                    if (userTypeOtherProvider != null)
                    {
                        if (userTypeOtherProvider.IsConstructible || result == null)
                        {
                            result = userTypeOtherProvider;
                        }
                    }
                }
                
                if (result != null)
                {
                    _xamlTypeCacheByName.Add(result.FullName, result);
                    _xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlMember result;
            lock (_xamlMembers)
            {
                if (_xamlMembers.TryGetValue(longMemberName, out result))
                {
                    return result;
                }
                result = CreateXamlMember(longMemberName);
                if (result != null)
                {
                    _xamlMembers.Add(longMemberName, result);
                }
            }
            return result;
        }


        private void InitTypeTables()
        {
            _typeNameTable = new string[165];
            _typeNameTable[0] = "Microsoft.UI.Xaml.Controls.XamlControlsResources";
            _typeNameTable[1] = "Microsoft.UI.Xaml.ResourceDictionary";
            _typeNameTable[2] = "Object";
            _typeNameTable[3] = "Boolean";
            _typeNameTable[4] = "Ixdalor.AcceptTermsView";
            _typeNameTable[5] = "Microsoft.UI.Xaml.Controls.UserControl";
            _typeNameTable[6] = "Microsoft.UI.Xaml.Controls.ProgressRing";
            _typeNameTable[7] = "Microsoft.UI.Xaml.Controls.Control";
            _typeNameTable[8] = "Double";
            _typeNameTable[9] = "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings";
            _typeNameTable[10] = "Microsoft.UI.Xaml.DependencyObject";
            _typeNameTable[11] = "Ixdalor.BootSplashView";
            _typeNameTable[12] = "Ixdalor.InitializingView";
            _typeNameTable[13] = "Ixdalor.LegacyMigrationView";
            _typeNameTable[14] = "Ixdalor.LoginView";
            _typeNameTable[15] = "Ixdalor.PendingAuthView";
            _typeNameTable[16] = "Ixdalor.ReadyView";
            _typeNameTable[17] = "Ixdalor.StartupTasksView";
            _typeNameTable[18] = "Ixdalor.Features.RecentLinks.RecentLinksPage";
            _typeNameTable[19] = "Ixdalor.VerifyEmailView";
            _typeNameTable[20] = "Ixdalor.ShellView";
            _typeNameTable[21] = "Ixdalor.Features.Support.SupportPanel";
            _typeNameTable[22] = "Ixdalor.RootView";
            _typeNameTable[23] = "Ixdalor.Core.Components.ActivityStrip";
            _typeNameTable[24] = "Ixdalor.Core.Components.AppSection";
            _typeNameTable[25] = "System.Enum";
            _typeNameTable[26] = "System.ValueType";
            _typeNameTable[27] = "Ixdalor.Features.Shortcuts.Views.ShortcutsOverlay";
            _typeNameTable[28] = "Ixdalor.Core.Subscription.SubscriptionBlockOverlay";
            _typeNameTable[29] = "Ixdalor.Features.Settings.DegradedCacheBanner";
            _typeNameTable[30] = "Ixdalor.Features.Transfers.TransfersView";
            _typeNameTable[31] = "Ixdalor.Features.UploadLinks.UploadLinksView";
            _typeNameTable[32] = "Ixdalor.Features.Billing.Views.BillingSectionView";
            _typeNameTable[33] = "Ixdalor.Features.Settings.SettingsView";
            _typeNameTable[34] = "Ixdalor.Features.Transfers.TransferSnackbar";
            _typeNameTable[35] = "Ixdalor.Core.Components.IxdalorToast";
            _typeNameTable[36] = "Ixdalor.Features.FileBrowser.FileBrowserToolbarView";
            _typeNameTable[37] = "Ixdalor.Features.FileBrowser.FileBrowserHostView";
            _typeNameTable[38] = "Ixdalor.Features.FileBrowser.FileBrowserViewModel";
            _typeNameTable[39] = "CommunityToolkit.Mvvm.ComponentModel.ObservableObject";
            _typeNameTable[40] = "System.Func`2<Int32, Boolean>";
            _typeNameTable[41] = "System.MulticastDelegate";
            _typeNameTable[42] = "System.Delegate";
            _typeNameTable[43] = "Ixdalor.Core.Components.ResizeHandleGrid";
            _typeNameTable[44] = "Microsoft.UI.Xaml.Controls.Grid";
            _typeNameTable[45] = "Microsoft.UI.Xaml.Controls.Panel";
            _typeNameTable[46] = "Ixdalor.Features.Comments.Views.CommentsPanelView";
            _typeNameTable[47] = "Ixdalor.Features.Comments.Views.CommentsListView";
            _typeNameTable[48] = "Microsoft.UI.Xaml.Controls.ContentControl";
            _typeNameTable[49] = "Ixdalor.Features.DetailPanel.DetailPanelView";
            _typeNameTable[50] = "Ixdalor.Features.Sidebar.SidebarView";
            _typeNameTable[51] = "Ixdalor.Core.Subscription.SubscriptionBanner";
            _typeNameTable[52] = "Ixdalor.Core.Subscription.UpgradePill";
            _typeNameTable[53] = "Ixdalor.Core.Components.AvatarView";
            _typeNameTable[54] = "Ixdalor.Core.Components.EmptyStateView";
            _typeNameTable[55] = "String";
            _typeNameTable[56] = "Ixdalor.Core.Components.QrCodeView";
            _typeNameTable[57] = "Ixdalor.Features.Comments.Views.CommentTextEditor";
            _typeNameTable[58] = "Ixdalor.Features.Comments.Core.AttributedText";
            _typeNameTable[59] = "System.Func`1<Boolean>";
            _typeNameTable[60] = "Ixdalor.Features.Invites.WrapPanel";
            _typeNameTable[61] = "Ixdalor.Features.Comments.Views.CommentComposerView";
            _typeNameTable[62] = "Microsoft.UI.Xaml.Controls.ItemsRepeater";
            _typeNameTable[63] = "Microsoft.UI.Xaml.FrameworkElement";
            _typeNameTable[64] = "Microsoft.UI.Xaml.Controls.Layout";
            _typeNameTable[65] = "Microsoft.UI.Xaml.Media.Brush";
            _typeNameTable[66] = "Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider";
            _typeNameTable[67] = "Microsoft.UI.Xaml.Controls.ItemsSourceView";
            _typeNameTable[68] = "Microsoft.UI.Xaml.Controls.StackLayout";
            _typeNameTable[69] = "Microsoft.UI.Xaml.Controls.VirtualizingLayout";
            _typeNameTable[70] = "Microsoft.UI.Xaml.Controls.Orientation";
            _typeNameTable[71] = "Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation";
            _typeNameTable[72] = "Ixdalor.Features.Comments.Views.PendingCommentCard";
            _typeNameTable[73] = "Ixdalor.Features.Comments.Views.CommentThreadCard";
            _typeNameTable[74] = "System.Nullable`1<Guid>";
            _typeNameTable[75] = "Guid";
            _typeNameTable[76] = "System.Collections.Generic.IReadOnlySet`1<Guid>";
            _typeNameTable[77] = "Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem";
            _typeNameTable[78] = "Microsoft.UI.Xaml.Controls.MenuFlyoutItem";
            _typeNameTable[79] = "Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem";
            _typeNameTable[80] = "Windows.UI.Color";
            _typeNameTable[81] = "Byte";
            _typeNameTable[82] = "Microsoft.UI.Xaml.Thickness";
            _typeNameTable[83] = "Ixdalor.Features.DetailPanel.Player.PlayerChromeView";
            _typeNameTable[84] = "Ixdalor.Features.DetailPanel.Player.PlayerViewModel";
            _typeNameTable[85] = "Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerView";
            _typeNameTable[86] = "Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerFooter";
            _typeNameTable[87] = "Microsoft.UI.Xaml.Controls.ScrollView";
            _typeNameTable[88] = "Microsoft.UI.Xaml.UIElement";
            _typeNameTable[89] = "Microsoft.UI.Xaml.Controls.ScrollingZoomMode";
            _typeNameTable[90] = "Microsoft.UI.Xaml.Controls.ScrollingContentOrientation";
            _typeNameTable[91] = "Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility";
            _typeNameTable[92] = "Microsoft.UI.Xaml.Visibility";
            _typeNameTable[93] = "Microsoft.UI.Xaml.Controls.ScrollingScrollMode";
            _typeNameTable[94] = "Microsoft.UI.Composition.CompositionPropertySet";
            _typeNameTable[95] = "Microsoft.UI.Composition.CompositionObject";
            _typeNameTable[96] = "Microsoft.UI.Xaml.Controls.ScrollingChainMode";
            _typeNameTable[97] = "Microsoft.UI.Xaml.Controls.ScrollingRailMode";
            _typeNameTable[98] = "Microsoft.UI.Xaml.Controls.ScrollingInputKinds";
            _typeNameTable[99] = "Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter";
            _typeNameTable[100] = "Microsoft.UI.Xaml.Controls.ScrollingInteractionState";
            _typeNameTable[101] = "Single";
            _typeNameTable[102] = "Ixdalor.Features.Comments.Views.AnnotationOverlayView";
            _typeNameTable[103] = "Ixdalor.Features.Comments.Views.AnnotationDrawSurface";
            _typeNameTable[104] = "Ixdalor.Features.DetailPanel.Player.TrackBadgeStrip";
            _typeNameTable[105] = "Microsoft.UI.Xaml.Controls.StackPanel";
            _typeNameTable[106] = "Ixdalor.Features.DetailPanel.Player.PlayerScrubBar";
            _typeNameTable[107] = "Ixdalor.Features.DetailPanel.Player.VideoSurface";
            _typeNameTable[108] = "System.IntPtr";
            _typeNameTable[109] = "Ixdalor.Features.CodecRequirements.Views.CodecRequirementsOverlay";
            _typeNameTable[110] = "Ixdalor.Features.DetailPanel.Player.PlayerOverlayView";
            _typeNameTable[111] = "Ixdalor.Features.FileBrowser.ListBrowserView";
            _typeNameTable[112] = "Ixdalor.Features.FileBrowser.GridBrowserView";
            _typeNameTable[113] = "Ixdalor.Features.FileBrowser.EntryGlyphConverter";
            _typeNameTable[114] = "Ixdalor.Features.FileBrowser.BoolToOpacityConverter";
            _typeNameTable[115] = "Ixdalor.Features.FileBrowser.OptimizedChipVisibilityConverter";
            _typeNameTable[116] = "Ixdalor.Features.FileBrowser.OptimizedBoltVisibilityConverter";
            _typeNameTable[117] = "Ixdalor.Features.FileBrowser.OptimizedEncodingVisibilityConverter";
            _typeNameTable[118] = "Ixdalor.Features.FileBrowser.OptimizedNameBrushConverter";
            _typeNameTable[119] = "Microsoft.UI.Xaml.Controls.GridViewItem";
            _typeNameTable[120] = "Ixdalor.Features.FileBrowser.EntryKindConverter";
            _typeNameTable[121] = "Ixdalor.Features.FileBrowser.EntrySizeConverter";
            _typeNameTable[122] = "Ixdalor.Features.FileBrowser.DateModifiedConverter";
            _typeNameTable[123] = "Ixdalor.Features.FileBrowser.OptimizedColumnBrushConverter";
            _typeNameTable[124] = "Ixdalor.Features.FileBrowser.OptimizedRowBackgroundConverter";
            _typeNameTable[125] = "Microsoft.UI.Xaml.Controls.Button";
            _typeNameTable[126] = "Microsoft.UI.Xaml.Controls.ListViewItem";
            _typeNameTable[127] = "Ixdalor.Features.Invites.EmailPillInput";
            _typeNameTable[128] = "Microsoft.UI.Xaml.Controls.DropDownButton";
            _typeNameTable[129] = "Ixdalor.Features.Invites.InviteToFolderDialog";
            _typeNameTable[130] = "Microsoft.UI.Xaml.Controls.ContentDialog";
            _typeNameTable[131] = "Microsoft.UI.Xaml.Controls.ProgressBar";
            _typeNameTable[132] = "Microsoft.UI.Xaml.Controls.Primitives.RangeBase";
            _typeNameTable[133] = "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings";
            _typeNameTable[134] = "Ixdalor.Features.ReceivePage.ReceiveLinkPage";
            _typeNameTable[135] = "Ixdalor.Features.Settings.Controls.SettingsActionButton";
            _typeNameTable[136] = "Ixdalor.Features.Settings.Controls.SettingsRow";
            _typeNameTable[137] = "Ixdalor.Features.Settings.Controls.SettingsStatusPill";
            _typeNameTable[138] = "Ixdalor.Features.Settings.Controls.SettingsTwoLineRow";
            _typeNameTable[139] = "Ixdalor.Features.Sidebar.ComputerRow";
            _typeNameTable[140] = "Ixdalor.Features.Sidebar.ComputerViewModel";
            _typeNameTable[141] = "Microsoft.UI.Xaml.Controls.WebView2";
            _typeNameTable[142] = "Microsoft.Web.WebView2.Core.CoreWebView2";
            _typeNameTable[143] = "System.Uri";
            _typeNameTable[144] = "Ixdalor.Features.Transfers.RowEnabledOpacityConverter";
            _typeNameTable[145] = "Ixdalor.Features.Transfers.DestinationPickerDialog";
            _typeNameTable[146] = "Ixdalor.Features.Transfers.JobCard";
            _typeNameTable[147] = "Ixdalor.Features.Transfers.JobDetailView";
            _typeNameTable[148] = "Ixdalor.Features.Transfers.BoolToVisibilityConverter";
            _typeNameTable[149] = "Ixdalor.Features.UploadLinks.LinkDetailView";
            _typeNameTable[150] = "Microsoft.UI.Xaml.Controls.UniformGridLayout";
            _typeNameTable[151] = "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification";
            _typeNameTable[152] = "Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch";
            _typeNameTable[153] = "Int32";
            _typeNameTable[154] = "Ixdalor.Core.Components.WrapPanel";
            _typeNameTable[155] = "Ixdalor.Features.UploadLinks.UploadLinkCreateDialog";
            _typeNameTable[156] = "Ixdalor.Features.UploadLinks.UploadLinkDetailView";
            _typeNameTable[157] = "Ixdalor.Features.UploadLinks.UploadLinksTable";
            _typeNameTable[158] = "Ixdalor.Features.UploadLinks.UploadLinksUpgradeView";
            _typeNameTable[159] = "Ixdalor.Features.UploadPage.UploadProgressRing";
            _typeNameTable[160] = "Ixdalor.Features.UploadPage.UploadLinkPage";
            _typeNameTable[161] = "Ixdalor.MainWindow";
            _typeNameTable[162] = "Microsoft.UI.Xaml.Window";
            _typeNameTable[163] = "Microsoft.UI.Xaml.Controls.TreeViewNode";
            _typeNameTable[164] = "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>";

            _typeTable = new global::System.Type[165];
            _typeTable[0] = typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources);
            _typeTable[1] = typeof(global::Microsoft.UI.Xaml.ResourceDictionary);
            _typeTable[2] = typeof(global::System.Object);
            _typeTable[3] = typeof(global::System.Boolean);
            _typeTable[4] = typeof(global::Ixdalor.AcceptTermsView);
            _typeTable[5] = typeof(global::Microsoft.UI.Xaml.Controls.UserControl);
            _typeTable[6] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing);
            _typeTable[7] = typeof(global::Microsoft.UI.Xaml.Controls.Control);
            _typeTable[8] = typeof(global::System.Double);
            _typeTable[9] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings);
            _typeTable[10] = typeof(global::Microsoft.UI.Xaml.DependencyObject);
            _typeTable[11] = typeof(global::Ixdalor.BootSplashView);
            _typeTable[12] = typeof(global::Ixdalor.InitializingView);
            _typeTable[13] = typeof(global::Ixdalor.LegacyMigrationView);
            _typeTable[14] = typeof(global::Ixdalor.LoginView);
            _typeTable[15] = typeof(global::Ixdalor.PendingAuthView);
            _typeTable[16] = typeof(global::Ixdalor.ReadyView);
            _typeTable[17] = typeof(global::Ixdalor.StartupTasksView);
            _typeTable[18] = typeof(global::Ixdalor.Features.RecentLinks.RecentLinksPage);
            _typeTable[19] = typeof(global::Ixdalor.VerifyEmailView);
            _typeTable[20] = typeof(global::Ixdalor.ShellView);
            _typeTable[21] = typeof(global::Ixdalor.Features.Support.SupportPanel);
            _typeTable[22] = typeof(global::Ixdalor.RootView);
            _typeTable[23] = typeof(global::Ixdalor.Core.Components.ActivityStrip);
            _typeTable[24] = typeof(global::Ixdalor.Core.Components.AppSection);
            _typeTable[25] = typeof(global::System.Enum);
            _typeTable[26] = typeof(global::System.ValueType);
            _typeTable[27] = typeof(global::Ixdalor.Features.Shortcuts.Views.ShortcutsOverlay);
            _typeTable[28] = typeof(global::Ixdalor.Core.Subscription.SubscriptionBlockOverlay);
            _typeTable[29] = typeof(global::Ixdalor.Features.Settings.DegradedCacheBanner);
            _typeTable[30] = typeof(global::Ixdalor.Features.Transfers.TransfersView);
            _typeTable[31] = typeof(global::Ixdalor.Features.UploadLinks.UploadLinksView);
            _typeTable[32] = typeof(global::Ixdalor.Features.Billing.Views.BillingSectionView);
            _typeTable[33] = typeof(global::Ixdalor.Features.Settings.SettingsView);
            _typeTable[34] = typeof(global::Ixdalor.Features.Transfers.TransferSnackbar);
            _typeTable[35] = typeof(global::Ixdalor.Core.Components.IxdalorToast);
            _typeTable[36] = typeof(global::Ixdalor.Features.FileBrowser.FileBrowserToolbarView);
            _typeTable[37] = typeof(global::Ixdalor.Features.FileBrowser.FileBrowserHostView);
            _typeTable[38] = typeof(global::Ixdalor.Features.FileBrowser.FileBrowserViewModel);
            _typeTable[39] = typeof(global::CommunityToolkit.Mvvm.ComponentModel.ObservableObject);
            _typeTable[40] = typeof(global::System.Func<global::System.Int32, global::System.Boolean>);
            _typeTable[41] = typeof(global::System.MulticastDelegate);
            _typeTable[42] = typeof(global::System.Delegate);
            _typeTable[43] = typeof(global::Ixdalor.Core.Components.ResizeHandleGrid);
            _typeTable[44] = typeof(global::Microsoft.UI.Xaml.Controls.Grid);
            _typeTable[45] = typeof(global::Microsoft.UI.Xaml.Controls.Panel);
            _typeTable[46] = typeof(global::Ixdalor.Features.Comments.Views.CommentsPanelView);
            _typeTable[47] = typeof(global::Ixdalor.Features.Comments.Views.CommentsListView);
            _typeTable[48] = typeof(global::Microsoft.UI.Xaml.Controls.ContentControl);
            _typeTable[49] = typeof(global::Ixdalor.Features.DetailPanel.DetailPanelView);
            _typeTable[50] = typeof(global::Ixdalor.Features.Sidebar.SidebarView);
            _typeTable[51] = typeof(global::Ixdalor.Core.Subscription.SubscriptionBanner);
            _typeTable[52] = typeof(global::Ixdalor.Core.Subscription.UpgradePill);
            _typeTable[53] = typeof(global::Ixdalor.Core.Components.AvatarView);
            _typeTable[54] = typeof(global::Ixdalor.Core.Components.EmptyStateView);
            _typeTable[55] = typeof(global::System.String);
            _typeTable[56] = typeof(global::Ixdalor.Core.Components.QrCodeView);
            _typeTable[57] = typeof(global::Ixdalor.Features.Comments.Views.CommentTextEditor);
            _typeTable[58] = typeof(global::Ixdalor.Features.Comments.Core.AttributedText);
            _typeTable[59] = typeof(global::System.Func<global::System.Boolean>);
            _typeTable[60] = typeof(global::Ixdalor.Features.Invites.WrapPanel);
            _typeTable[61] = typeof(global::Ixdalor.Features.Comments.Views.CommentComposerView);
            _typeTable[62] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsRepeater);
            _typeTable[63] = typeof(global::Microsoft.UI.Xaml.FrameworkElement);
            _typeTable[64] = typeof(global::Microsoft.UI.Xaml.Controls.Layout);
            _typeTable[65] = typeof(global::Microsoft.UI.Xaml.Media.Brush);
            _typeTable[66] = typeof(global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider);
            _typeTable[67] = typeof(global::Microsoft.UI.Xaml.Controls.ItemsSourceView);
            _typeTable[68] = typeof(global::Microsoft.UI.Xaml.Controls.StackLayout);
            _typeTable[69] = typeof(global::Microsoft.UI.Xaml.Controls.VirtualizingLayout);
            _typeTable[70] = typeof(global::Microsoft.UI.Xaml.Controls.Orientation);
            _typeTable[71] = typeof(global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation);
            _typeTable[72] = typeof(global::Ixdalor.Features.Comments.Views.PendingCommentCard);
            _typeTable[73] = typeof(global::Ixdalor.Features.Comments.Views.CommentThreadCard);
            _typeTable[74] = typeof(global::System.Nullable<global::System.Guid>);
            _typeTable[75] = typeof(global::System.Guid);
            _typeTable[76] = typeof(global::System.Collections.Generic.IReadOnlySet<System.Guid>);
            _typeTable[77] = typeof(global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem);
            _typeTable[78] = typeof(global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem);
            _typeTable[79] = typeof(global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem);
            _typeTable[80] = typeof(global::Windows.UI.Color);
            _typeTable[81] = typeof(global::System.Byte);
            _typeTable[82] = typeof(global::Microsoft.UI.Xaml.Thickness);
            _typeTable[83] = typeof(global::Ixdalor.Features.DetailPanel.Player.PlayerChromeView);
            _typeTable[84] = typeof(global::Ixdalor.Features.DetailPanel.Player.PlayerViewModel);
            _typeTable[85] = typeof(global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerView);
            _typeTable[86] = typeof(global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerFooter);
            _typeTable[87] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollView);
            _typeTable[88] = typeof(global::Microsoft.UI.Xaml.UIElement);
            _typeTable[89] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode);
            _typeTable[90] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation);
            _typeTable[91] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility);
            _typeTable[92] = typeof(global::Microsoft.UI.Xaml.Visibility);
            _typeTable[93] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode);
            _typeTable[94] = typeof(global::Microsoft.UI.Composition.CompositionPropertySet);
            _typeTable[95] = typeof(global::Microsoft.UI.Composition.CompositionObject);
            _typeTable[96] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingChainMode);
            _typeTable[97] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingRailMode);
            _typeTable[98] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds);
            _typeTable[99] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter);
            _typeTable[100] = typeof(global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState);
            _typeTable[101] = typeof(global::System.Single);
            _typeTable[102] = typeof(global::Ixdalor.Features.Comments.Views.AnnotationOverlayView);
            _typeTable[103] = typeof(global::Ixdalor.Features.Comments.Views.AnnotationDrawSurface);
            _typeTable[104] = typeof(global::Ixdalor.Features.DetailPanel.Player.TrackBadgeStrip);
            _typeTable[105] = typeof(global::Microsoft.UI.Xaml.Controls.StackPanel);
            _typeTable[106] = typeof(global::Ixdalor.Features.DetailPanel.Player.PlayerScrubBar);
            _typeTable[107] = typeof(global::Ixdalor.Features.DetailPanel.Player.VideoSurface);
            _typeTable[108] = typeof(global::System.IntPtr);
            _typeTable[109] = typeof(global::Ixdalor.Features.CodecRequirements.Views.CodecRequirementsOverlay);
            _typeTable[110] = typeof(global::Ixdalor.Features.DetailPanel.Player.PlayerOverlayView);
            _typeTable[111] = typeof(global::Ixdalor.Features.FileBrowser.ListBrowserView);
            _typeTable[112] = typeof(global::Ixdalor.Features.FileBrowser.GridBrowserView);
            _typeTable[113] = typeof(global::Ixdalor.Features.FileBrowser.EntryGlyphConverter);
            _typeTable[114] = typeof(global::Ixdalor.Features.FileBrowser.BoolToOpacityConverter);
            _typeTable[115] = typeof(global::Ixdalor.Features.FileBrowser.OptimizedChipVisibilityConverter);
            _typeTable[116] = typeof(global::Ixdalor.Features.FileBrowser.OptimizedBoltVisibilityConverter);
            _typeTable[117] = typeof(global::Ixdalor.Features.FileBrowser.OptimizedEncodingVisibilityConverter);
            _typeTable[118] = typeof(global::Ixdalor.Features.FileBrowser.OptimizedNameBrushConverter);
            _typeTable[119] = typeof(global::Microsoft.UI.Xaml.Controls.GridViewItem);
            _typeTable[120] = typeof(global::Ixdalor.Features.FileBrowser.EntryKindConverter);
            _typeTable[121] = typeof(global::Ixdalor.Features.FileBrowser.EntrySizeConverter);
            _typeTable[122] = typeof(global::Ixdalor.Features.FileBrowser.DateModifiedConverter);
            _typeTable[123] = typeof(global::Ixdalor.Features.FileBrowser.OptimizedColumnBrushConverter);
            _typeTable[124] = typeof(global::Ixdalor.Features.FileBrowser.OptimizedRowBackgroundConverter);
            _typeTable[125] = typeof(global::Microsoft.UI.Xaml.Controls.Button);
            _typeTable[126] = typeof(global::Microsoft.UI.Xaml.Controls.ListViewItem);
            _typeTable[127] = typeof(global::Ixdalor.Features.Invites.EmailPillInput);
            _typeTable[128] = typeof(global::Microsoft.UI.Xaml.Controls.DropDownButton);
            _typeTable[129] = typeof(global::Ixdalor.Features.Invites.InviteToFolderDialog);
            _typeTable[130] = typeof(global::Microsoft.UI.Xaml.Controls.ContentDialog);
            _typeTable[131] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar);
            _typeTable[132] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase);
            _typeTable[133] = typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings);
            _typeTable[134] = typeof(global::Ixdalor.Features.ReceivePage.ReceiveLinkPage);
            _typeTable[135] = typeof(global::Ixdalor.Features.Settings.Controls.SettingsActionButton);
            _typeTable[136] = typeof(global::Ixdalor.Features.Settings.Controls.SettingsRow);
            _typeTable[137] = typeof(global::Ixdalor.Features.Settings.Controls.SettingsStatusPill);
            _typeTable[138] = typeof(global::Ixdalor.Features.Settings.Controls.SettingsTwoLineRow);
            _typeTable[139] = typeof(global::Ixdalor.Features.Sidebar.ComputerRow);
            _typeTable[140] = typeof(global::Ixdalor.Features.Sidebar.ComputerViewModel);
            _typeTable[141] = typeof(global::Microsoft.UI.Xaml.Controls.WebView2);
            _typeTable[142] = typeof(global::Microsoft.Web.WebView2.Core.CoreWebView2);
            _typeTable[143] = typeof(global::System.Uri);
            _typeTable[144] = typeof(global::Ixdalor.Features.Transfers.RowEnabledOpacityConverter);
            _typeTable[145] = typeof(global::Ixdalor.Features.Transfers.DestinationPickerDialog);
            _typeTable[146] = typeof(global::Ixdalor.Features.Transfers.JobCard);
            _typeTable[147] = typeof(global::Ixdalor.Features.Transfers.JobDetailView);
            _typeTable[148] = typeof(global::Ixdalor.Features.Transfers.BoolToVisibilityConverter);
            _typeTable[149] = typeof(global::Ixdalor.Features.UploadLinks.LinkDetailView);
            _typeTable[150] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayout);
            _typeTable[151] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification);
            _typeTable[152] = typeof(global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch);
            _typeTable[153] = typeof(global::System.Int32);
            _typeTable[154] = typeof(global::Ixdalor.Core.Components.WrapPanel);
            _typeTable[155] = typeof(global::Ixdalor.Features.UploadLinks.UploadLinkCreateDialog);
            _typeTable[156] = typeof(global::Ixdalor.Features.UploadLinks.UploadLinkDetailView);
            _typeTable[157] = typeof(global::Ixdalor.Features.UploadLinks.UploadLinksTable);
            _typeTable[158] = typeof(global::Ixdalor.Features.UploadLinks.UploadLinksUpgradeView);
            _typeTable[159] = typeof(global::Ixdalor.Features.UploadPage.UploadProgressRing);
            _typeTable[160] = typeof(global::Ixdalor.Features.UploadPage.UploadLinkPage);
            _typeTable[161] = typeof(global::Ixdalor.MainWindow);
            _typeTable[162] = typeof(global::Microsoft.UI.Xaml.Window);
            _typeTable[163] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode);
            _typeTable[164] = typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>);

        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace Ixdalor.Ixdalor_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2506")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType systemBaseType = null;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type userType = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}XamlControlsResources
                XamlUserType xamlType_0_XamlControlsResources;
                    xamlType_0_XamlControlsResources = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    xamlType_0_XamlControlsResources.Activator = new Activator(Activate_0_XamlControlsResources);
                    xamlType_0_XamlControlsResources.StaticInitializer = new StaticInitializer(StaticInitializer_0_XamlControlsResources);

                    xamlType_0_XamlControlsResources.DictionaryAdd = new AddToDictionary(MapAdd_0_XamlControlsResources);

                    xamlType_0_XamlControlsResources.AddMemberName("UseCompactResources");
                systemBaseType = xamlType_0_XamlControlsResources;
                break;

            case 1: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}XamlControlsResources
                var xamlType_1_XamlControlsResources = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_1_XamlControlsResources;
                break;

            case 2: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ResourceDictionary
                var xamlType_2_ResourceDictionary = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_2_ResourceDictionary;
                break;

            case 3: // {http://schemas.microsoft.com/winfx/2006/xaml}Class
                var xamlType_3_Class = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_3_Class;
                break;

            case 4: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}AcceptTermsView
                XamlUserType xamlType_4_AcceptTermsView;
                    xamlType_4_AcceptTermsView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_4_AcceptTermsView.Activator = new Activator(Activate_4_AcceptTermsView);
                    xamlType_4_AcceptTermsView.StaticInitializer = new StaticInitializer(StaticInitializer_4_AcceptTermsView);

                    xamlType_4_AcceptTermsView.SetIsLocalType();
                systemBaseType = xamlType_4_AcceptTermsView;
                break;

            case 5: // {http://schemas.microsoft.com/winfx/2006/xaml}String
                var xamlType_5_String = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_5_String;
                break;

            case 6: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ProgressRing
                XamlUserType xamlType_6_ProgressRing;
                    xamlType_6_ProgressRing = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    xamlType_6_ProgressRing.Activator = new Activator(Activate_6_ProgressRing);
                    xamlType_6_ProgressRing.StaticInitializer = new StaticInitializer(StaticInitializer_6_ProgressRing);

                    xamlType_6_ProgressRing.AddMemberName("IsActive");
                    xamlType_6_ProgressRing.AddMemberName("IsIndeterminate");
                    xamlType_6_ProgressRing.AddMemberName("Maximum");
                    xamlType_6_ProgressRing.AddMemberName("Minimum");
                    xamlType_6_ProgressRing.AddMemberName("TemplateSettings");
                    xamlType_6_ProgressRing.AddMemberName("Value");
                systemBaseType = xamlType_6_ProgressRing;
                break;

            case 7: // {http://schemas.microsoft.com/winfx/2006/xaml}Double
                var xamlType_7_Double = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_7_Double;
                break;

            case 8: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ProgressRing
                var xamlType_8_ProgressRing = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_8_ProgressRing;
                break;

            case 9: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ProgressRingTemplateSettings
                XamlUserType xamlType_9_ProgressRingTemplateSettings;
                    xamlType_9_ProgressRingTemplateSettings = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlType_9_ProgressRingTemplateSettings.StaticInitializer = new StaticInitializer(StaticInitializer_9_ProgressRingTemplateSettings);

                    xamlType_9_ProgressRingTemplateSettings.SetIsReturnTypeStub();
                systemBaseType = xamlType_9_ProgressRingTemplateSettings;
                break;

            case 10: // {http://schemas.microsoft.com/winfx/2006/xaml}Double
                var xamlType_10_Double = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_10_Double;
                break;

            case 11: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}BootSplashView
                XamlUserType xamlType_11_BootSplashView;
                    xamlType_11_BootSplashView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_11_BootSplashView.Activator = new Activator(Activate_11_BootSplashView);
                    xamlType_11_BootSplashView.StaticInitializer = new StaticInitializer(StaticInitializer_11_BootSplashView);

                    xamlType_11_BootSplashView.SetIsLocalType();
                systemBaseType = xamlType_11_BootSplashView;
                break;

            case 12: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}InitializingView
                XamlUserType xamlType_12_InitializingView;
                    xamlType_12_InitializingView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_12_InitializingView.Activator = new Activator(Activate_12_InitializingView);
                    xamlType_12_InitializingView.StaticInitializer = new StaticInitializer(StaticInitializer_12_InitializingView);

                    xamlType_12_InitializingView.SetIsLocalType();
                systemBaseType = xamlType_12_InitializingView;
                break;

            case 13: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}LegacyMigrationView
                XamlUserType xamlType_13_LegacyMigrationView;
                    xamlType_13_LegacyMigrationView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_13_LegacyMigrationView.Activator = new Activator(Activate_13_LegacyMigrationView);
                    xamlType_13_LegacyMigrationView.StaticInitializer = new StaticInitializer(StaticInitializer_13_LegacyMigrationView);

                    xamlType_13_LegacyMigrationView.SetIsLocalType();
                systemBaseType = xamlType_13_LegacyMigrationView;
                break;

            case 14: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}LoginView
                XamlUserType xamlType_14_LoginView;
                    xamlType_14_LoginView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_14_LoginView.Activator = new Activator(Activate_14_LoginView);
                    xamlType_14_LoginView.StaticInitializer = new StaticInitializer(StaticInitializer_14_LoginView);

                    xamlType_14_LoginView.SetIsLocalType();
                systemBaseType = xamlType_14_LoginView;
                break;

            case 15: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}PendingAuthView
                XamlUserType xamlType_15_PendingAuthView;
                    xamlType_15_PendingAuthView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_15_PendingAuthView.Activator = new Activator(Activate_15_PendingAuthView);
                    xamlType_15_PendingAuthView.StaticInitializer = new StaticInitializer(StaticInitializer_15_PendingAuthView);

                    xamlType_15_PendingAuthView.SetIsLocalType();
                systemBaseType = xamlType_15_PendingAuthView;
                break;

            case 16: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ReadyView
                XamlUserType xamlType_16_ReadyView;
                    xamlType_16_ReadyView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_16_ReadyView.Activator = new Activator(Activate_16_ReadyView);
                    xamlType_16_ReadyView.StaticInitializer = new StaticInitializer(StaticInitializer_16_ReadyView);

                    xamlType_16_ReadyView.SetIsLocalType();
                systemBaseType = xamlType_16_ReadyView;
                break;

            case 17: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}StartupTasksView
                XamlUserType xamlType_17_StartupTasksView;
                    xamlType_17_StartupTasksView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_17_StartupTasksView.Activator = new Activator(Activate_17_StartupTasksView);
                    xamlType_17_StartupTasksView.StaticInitializer = new StaticInitializer(StaticInitializer_17_StartupTasksView);

                    xamlType_17_StartupTasksView.SetIsLocalType();
                systemBaseType = xamlType_17_StartupTasksView;
                break;

            case 18: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}RecentLinksPage
                XamlUserType xamlType_18_RecentLinksPage;
                    xamlType_18_RecentLinksPage = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_18_RecentLinksPage.Activator = new Activator(Activate_18_RecentLinksPage);
                    xamlType_18_RecentLinksPage.StaticInitializer = new StaticInitializer(StaticInitializer_18_RecentLinksPage);

                    xamlType_18_RecentLinksPage.SetIsLocalType();
                systemBaseType = xamlType_18_RecentLinksPage;
                break;

            case 19: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}VerifyEmailView
                XamlUserType xamlType_19_VerifyEmailView;
                    xamlType_19_VerifyEmailView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_19_VerifyEmailView.Activator = new Activator(Activate_19_VerifyEmailView);
                    xamlType_19_VerifyEmailView.StaticInitializer = new StaticInitializer(StaticInitializer_19_VerifyEmailView);

                    xamlType_19_VerifyEmailView.SetIsLocalType();
                systemBaseType = xamlType_19_VerifyEmailView;
                break;

            case 20: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ShellView
                XamlUserType xamlType_20_ShellView;
                    xamlType_20_ShellView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_20_ShellView.Activator = new Activator(Activate_20_ShellView);
                    xamlType_20_ShellView.StaticInitializer = new StaticInitializer(StaticInitializer_20_ShellView);

                    xamlType_20_ShellView.SetIsLocalType();
                systemBaseType = xamlType_20_ShellView;
                break;

            case 21: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SupportPanel
                XamlUserType xamlType_21_SupportPanel;
                    xamlType_21_SupportPanel = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_21_SupportPanel.Activator = new Activator(Activate_21_SupportPanel);
                    xamlType_21_SupportPanel.StaticInitializer = new StaticInitializer(StaticInitializer_21_SupportPanel);

                    xamlType_21_SupportPanel.AddMemberName("IsOpen");
                    xamlType_21_SupportPanel.SetIsLocalType();
                systemBaseType = xamlType_21_SupportPanel;
                break;

            case 22: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}RootView
                XamlUserType xamlType_22_RootView;
                    xamlType_22_RootView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_22_RootView.Activator = new Activator(Activate_22_RootView);
                    xamlType_22_RootView.StaticInitializer = new StaticInitializer(StaticInitializer_22_RootView);

                    xamlType_22_RootView.SetIsLocalType();
                systemBaseType = xamlType_22_RootView;
                break;

            case 23: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ActivityStrip
                XamlUserType xamlType_23_ActivityStrip;
                    xamlType_23_ActivityStrip = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_23_ActivityStrip.Activator = new Activator(Activate_23_ActivityStrip);
                    xamlType_23_ActivityStrip.StaticInitializer = new StaticInitializer(StaticInitializer_23_ActivityStrip);

                    xamlType_23_ActivityStrip.AddMemberName("ActiveSection");
                    xamlType_23_ActivityStrip.SetIsLocalType();
                systemBaseType = xamlType_23_ActivityStrip;
                break;

            case 24: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}AppSection
                XamlUserType xamlType_24_AppSection;
                    xamlType_24_AppSection = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_24_AppSection.StaticInitializer = new StaticInitializer(StaticInitializer_24_AppSection);

                    xamlType_24_AppSection.AddEnumValue("Files", Ixdalor.Core.Components.AppSection.Files);
                    xamlType_24_AppSection.AddEnumValue("Links", Ixdalor.Core.Components.AppSection.Links);
                    xamlType_24_AppSection.AddEnumValue("Transfers", Ixdalor.Core.Components.AppSection.Transfers);
                    xamlType_24_AppSection.AddEnumValue("Billing", Ixdalor.Core.Components.AppSection.Billing);
                    xamlType_24_AppSection.AddEnumValue("Settings", Ixdalor.Core.Components.AppSection.Settings);
                    xamlType_24_AppSection.SetIsLocalType();
                systemBaseType = xamlType_24_AppSection;
                break;

            case 25: // {http://schemas.microsoft.com/winfx/2006/xaml}Enum
                var xamlType_25_Enum = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlType_25_Enum.StaticInitializer = new StaticInitializer(StaticInitializer_25_Enum);


                systemBaseType = xamlType_25_Enum;
                break;

            case 26: // {http://schemas.microsoft.com/winfx/2006/xaml}ValueType
                var xamlType_26_ValueType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_26_ValueType.StaticInitializer = new StaticInitializer(StaticInitializer_26_ValueType);


                systemBaseType = xamlType_26_ValueType;
                break;

            case 27: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ShortcutsOverlay
                XamlUserType xamlType_27_ShortcutsOverlay;
                    xamlType_27_ShortcutsOverlay = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_27_ShortcutsOverlay.Activator = new Activator(Activate_27_ShortcutsOverlay);
                    xamlType_27_ShortcutsOverlay.StaticInitializer = new StaticInitializer(StaticInitializer_27_ShortcutsOverlay);

                    xamlType_27_ShortcutsOverlay.AddMemberName("IsOpen");
                    xamlType_27_ShortcutsOverlay.SetIsLocalType();
                systemBaseType = xamlType_27_ShortcutsOverlay;
                break;

            case 28: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SubscriptionBlockOverlay
                XamlUserType xamlType_28_SubscriptionBlockOverlay;
                    xamlType_28_SubscriptionBlockOverlay = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_28_SubscriptionBlockOverlay.Activator = new Activator(Activate_28_SubscriptionBlockOverlay);
                    xamlType_28_SubscriptionBlockOverlay.StaticInitializer = new StaticInitializer(StaticInitializer_28_SubscriptionBlockOverlay);

                    xamlType_28_SubscriptionBlockOverlay.SetIsLocalType();
                systemBaseType = xamlType_28_SubscriptionBlockOverlay;
                break;

            case 29: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}DegradedCacheBanner
                XamlUserType xamlType_29_DegradedCacheBanner;
                    xamlType_29_DegradedCacheBanner = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_29_DegradedCacheBanner.Activator = new Activator(Activate_29_DegradedCacheBanner);
                    xamlType_29_DegradedCacheBanner.StaticInitializer = new StaticInitializer(StaticInitializer_29_DegradedCacheBanner);

                    xamlType_29_DegradedCacheBanner.SetIsLocalType();
                systemBaseType = xamlType_29_DegradedCacheBanner;
                break;

            case 30: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}TransfersView
                XamlUserType xamlType_30_TransfersView;
                    xamlType_30_TransfersView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_30_TransfersView.Activator = new Activator(Activate_30_TransfersView);
                    xamlType_30_TransfersView.StaticInitializer = new StaticInitializer(StaticInitializer_30_TransfersView);

                    xamlType_30_TransfersView.SetIsLocalType();
                systemBaseType = xamlType_30_TransfersView;
                break;

            case 31: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UploadLinksView
                XamlUserType xamlType_31_UploadLinksView;
                    xamlType_31_UploadLinksView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_31_UploadLinksView.Activator = new Activator(Activate_31_UploadLinksView);
                    xamlType_31_UploadLinksView.StaticInitializer = new StaticInitializer(StaticInitializer_31_UploadLinksView);

                    xamlType_31_UploadLinksView.SetIsLocalType();
                systemBaseType = xamlType_31_UploadLinksView;
                break;

            case 32: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}BillingSectionView
                XamlUserType xamlType_32_BillingSectionView;
                    xamlType_32_BillingSectionView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_32_BillingSectionView.Activator = new Activator(Activate_32_BillingSectionView);
                    xamlType_32_BillingSectionView.StaticInitializer = new StaticInitializer(StaticInitializer_32_BillingSectionView);

                    xamlType_32_BillingSectionView.SetIsLocalType();
                systemBaseType = xamlType_32_BillingSectionView;
                break;

            case 33: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SettingsView
                XamlUserType xamlType_33_SettingsView;
                    xamlType_33_SettingsView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_33_SettingsView.Activator = new Activator(Activate_33_SettingsView);
                    xamlType_33_SettingsView.StaticInitializer = new StaticInitializer(StaticInitializer_33_SettingsView);

                    xamlType_33_SettingsView.SetIsLocalType();
                systemBaseType = xamlType_33_SettingsView;
                break;

            case 34: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}TransferSnackbar
                XamlUserType xamlType_34_TransferSnackbar;
                    xamlType_34_TransferSnackbar = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_34_TransferSnackbar.Activator = new Activator(Activate_34_TransferSnackbar);
                    xamlType_34_TransferSnackbar.StaticInitializer = new StaticInitializer(StaticInitializer_34_TransferSnackbar);

                    xamlType_34_TransferSnackbar.SetIsLocalType();
                systemBaseType = xamlType_34_TransferSnackbar;
                break;

            case 35: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}IxdalorToast
                XamlUserType xamlType_35_IxdalorToast;
                    xamlType_35_IxdalorToast = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_35_IxdalorToast.Activator = new Activator(Activate_35_IxdalorToast);
                    xamlType_35_IxdalorToast.StaticInitializer = new StaticInitializer(StaticInitializer_35_IxdalorToast);

                    xamlType_35_IxdalorToast.SetIsLocalType();
                systemBaseType = xamlType_35_IxdalorToast;
                break;

            case 36: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}FileBrowserToolbarView
                XamlUserType xamlType_36_FileBrowserToolbarView;
                    xamlType_36_FileBrowserToolbarView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_36_FileBrowserToolbarView.Activator = new Activator(Activate_36_FileBrowserToolbarView);
                    xamlType_36_FileBrowserToolbarView.StaticInitializer = new StaticInitializer(StaticInitializer_36_FileBrowserToolbarView);

                    xamlType_36_FileBrowserToolbarView.SetIsLocalType();
                systemBaseType = xamlType_36_FileBrowserToolbarView;
                break;

            case 37: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}FileBrowserHostView
                XamlUserType xamlType_37_FileBrowserHostView;
                    xamlType_37_FileBrowserHostView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_37_FileBrowserHostView.Activator = new Activator(Activate_37_FileBrowserHostView);
                    xamlType_37_FileBrowserHostView.StaticInitializer = new StaticInitializer(StaticInitializer_37_FileBrowserHostView);

                    xamlType_37_FileBrowserHostView.AddMemberName("ViewModel");
                    xamlType_37_FileBrowserHostView.AddMemberName("ZoomPreempt");
                    xamlType_37_FileBrowserHostView.SetIsLocalType();
                systemBaseType = xamlType_37_FileBrowserHostView;
                break;

            case 38: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}FileBrowserViewModel
                var xamlType_38_FileBrowserViewModel = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlType_38_FileBrowserViewModel.StaticInitializer = new StaticInitializer(StaticInitializer_38_FileBrowserViewModel);

                    xamlType_38_FileBrowserViewModel.SetIsReturnTypeStub();
                    xamlType_38_FileBrowserViewModel.SetIsLocalType();
                systemBaseType = xamlType_38_FileBrowserViewModel;
                break;

            case 39: // {http://schemas.microsoft.com/winfx/2006/xaml}ObservableObject
                var xamlType_39_ObservableObject = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_39_ObservableObject.StaticInitializer = new StaticInitializer(StaticInitializer_39_ObservableObject);


                systemBaseType = xamlType_39_ObservableObject;
                break;

            case 40: // {http://schemas.microsoft.com/winfx/2006/xaml}Func
                var xamlType_40_Func = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.MulticastDelegate"));
                    xamlType_40_Func.StaticInitializer = new StaticInitializer(StaticInitializer_40_Func);

                    xamlType_40_Func.SetIsReturnTypeStub();
                systemBaseType = xamlType_40_Func;
                break;

            case 41: // {http://schemas.microsoft.com/winfx/2006/xaml}MulticastDelegate
                var xamlType_41_MulticastDelegate = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Delegate"));
                    xamlType_41_MulticastDelegate.StaticInitializer = new StaticInitializer(StaticInitializer_41_MulticastDelegate);


                systemBaseType = xamlType_41_MulticastDelegate;
                break;

            case 42: // {http://schemas.microsoft.com/winfx/2006/xaml}Delegate
                var xamlType_42_Delegate = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_42_Delegate.StaticInitializer = new StaticInitializer(StaticInitializer_42_Delegate);


                systemBaseType = xamlType_42_Delegate;
                break;

            case 43: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ResizeHandleGrid
                XamlUserType xamlType_43_ResizeHandleGrid;
                    xamlType_43_ResizeHandleGrid = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Grid"));
                    xamlType_43_ResizeHandleGrid.Activator = new Activator(Activate_43_ResizeHandleGrid);
                    xamlType_43_ResizeHandleGrid.StaticInitializer = new StaticInitializer(StaticInitializer_43_ResizeHandleGrid);

                    xamlType_43_ResizeHandleGrid.SetIsLocalType();
                systemBaseType = xamlType_43_ResizeHandleGrid;
                break;

            case 44: // {http://schemas.microsoft.com/winfx/2006/xaml}Boolean
                var xamlType_44_Boolean = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_44_Boolean;
                break;

            case 45: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ResourceDictionary
                var xamlType_45_ResourceDictionary = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_45_ResourceDictionary;
                break;

            case 46: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}CommentsPanelView
                XamlUserType xamlType_46_CommentsPanelView;
                    xamlType_46_CommentsPanelView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_46_CommentsPanelView.Activator = new Activator(Activate_46_CommentsPanelView);
                    xamlType_46_CommentsPanelView.StaticInitializer = new StaticInitializer(StaticInitializer_46_CommentsPanelView);

                    xamlType_46_CommentsPanelView.AddMemberName("List");
                    xamlType_46_CommentsPanelView.AddMemberName("Composer");
                    xamlType_46_CommentsPanelView.SetIsLocalType();
                systemBaseType = xamlType_46_CommentsPanelView;
                break;

            case 47: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}CommentsListView
                XamlUserType xamlType_47_CommentsListView;
                    xamlType_47_CommentsListView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_47_CommentsListView.Activator = new Activator(Activate_47_CommentsListView);
                    xamlType_47_CommentsListView.StaticInitializer = new StaticInitializer(StaticInitializer_47_CommentsListView);

                    xamlType_47_CommentsListView.AddMemberName("ViewerId");
                    xamlType_47_CommentsListView.AddMemberName("CanReply");
                    xamlType_47_CommentsListView.AddMemberName("CanResolve");
                    xamlType_47_CommentsListView.AddMemberName("LocallySeen");
                    xamlType_47_CommentsListView.AddMemberName("SelectedCommentId");
                    xamlType_47_CommentsListView.SetIsLocalType();
                systemBaseType = xamlType_47_CommentsListView;
                break;

            case 48: // {http://schemas.microsoft.com/winfx/2006/xaml}Boolean
                var xamlType_48_Boolean = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_48_Boolean;
                break;

            case 49: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}DetailPanelView
                XamlUserType xamlType_49_DetailPanelView;
                    xamlType_49_DetailPanelView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_49_DetailPanelView.Activator = new Activator(Activate_49_DetailPanelView);
                    xamlType_49_DetailPanelView.StaticInitializer = new StaticInitializer(StaticInitializer_49_DetailPanelView);

                    xamlType_49_DetailPanelView.AddMemberName("IsShowingImage");
                    xamlType_49_DetailPanelView.AddMemberName("IsPlaying");
                    xamlType_49_DetailPanelView.SetIsLocalType();
                systemBaseType = xamlType_49_DetailPanelView;
                break;

            case 50: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SidebarView
                XamlUserType xamlType_50_SidebarView;
                    xamlType_50_SidebarView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_50_SidebarView.Activator = new Activator(Activate_50_SidebarView);
                    xamlType_50_SidebarView.StaticInitializer = new StaticInitializer(StaticInitializer_50_SidebarView);

                    xamlType_50_SidebarView.SetIsLocalType();
                systemBaseType = xamlType_50_SidebarView;
                break;

            case 51: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SubscriptionBanner
                XamlUserType xamlType_51_SubscriptionBanner;
                    xamlType_51_SubscriptionBanner = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_51_SubscriptionBanner.Activator = new Activator(Activate_51_SubscriptionBanner);
                    xamlType_51_SubscriptionBanner.StaticInitializer = new StaticInitializer(StaticInitializer_51_SubscriptionBanner);

                    xamlType_51_SubscriptionBanner.SetIsLocalType();
                systemBaseType = xamlType_51_SubscriptionBanner;
                break;

            case 52: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UpgradePill
                XamlUserType xamlType_52_UpgradePill;
                    xamlType_52_UpgradePill = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_52_UpgradePill.Activator = new Activator(Activate_52_UpgradePill);
                    xamlType_52_UpgradePill.StaticInitializer = new StaticInitializer(StaticInitializer_52_UpgradePill);

                    xamlType_52_UpgradePill.SetIsLocalType();
                systemBaseType = xamlType_52_UpgradePill;
                break;

            case 53: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}AvatarView
                XamlUserType xamlType_53_AvatarView;
                    xamlType_53_AvatarView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_53_AvatarView.Activator = new Activator(Activate_53_AvatarView);
                    xamlType_53_AvatarView.StaticInitializer = new StaticInitializer(StaticInitializer_53_AvatarView);

                    xamlType_53_AvatarView.AddMemberName("AvatarSize");
                    xamlType_53_AvatarView.SetIsLocalType();
                systemBaseType = xamlType_53_AvatarView;
                break;

            case 54: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}EmptyStateView
                XamlUserType xamlType_54_EmptyStateView;
                    xamlType_54_EmptyStateView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_54_EmptyStateView.Activator = new Activator(Activate_54_EmptyStateView);
                    xamlType_54_EmptyStateView.StaticInitializer = new StaticInitializer(StaticInitializer_54_EmptyStateView);

                    xamlType_54_EmptyStateView.AddMemberName("Glyph");
                    xamlType_54_EmptyStateView.AddMemberName("Title");
                    xamlType_54_EmptyStateView.AddMemberName("Caption");
                    xamlType_54_EmptyStateView.SetIsLocalType();
                systemBaseType = xamlType_54_EmptyStateView;
                break;

            case 55: // {http://schemas.microsoft.com/winfx/2006/xaml}Type
                var xamlType_55_Type = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_55_Type;
                break;

            case 56: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}QrCodeView
                XamlUserType xamlType_56_QrCodeView;
                    xamlType_56_QrCodeView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_56_QrCodeView.Activator = new Activator(Activate_56_QrCodeView);
                    xamlType_56_QrCodeView.StaticInitializer = new StaticInitializer(StaticInitializer_56_QrCodeView);

                    xamlType_56_QrCodeView.AddMemberName("SaveTitle");
                    xamlType_56_QrCodeView.AddMemberName("OffersCopyImage");
                    xamlType_56_QrCodeView.SetIsLocalType();
                systemBaseType = xamlType_56_QrCodeView;
                break;

            case 57: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}CommentTextEditor
                XamlUserType xamlType_57_CommentTextEditor;
                    xamlType_57_CommentTextEditor = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_57_CommentTextEditor.Activator = new Activator(Activate_57_CommentTextEditor);
                    xamlType_57_CommentTextEditor.StaticInitializer = new StaticInitializer(StaticInitializer_57_CommentTextEditor);

                    xamlType_57_CommentTextEditor.AddMemberName("Value");
                    xamlType_57_CommentTextEditor.AddMemberName("SubmitRequested");
                    xamlType_57_CommentTextEditor.AddMemberName("EscapeRequested");
                    xamlType_57_CommentTextEditor.AddMemberName("Placeholder");
                    xamlType_57_CommentTextEditor.AddMemberName("MinEditorHeight");
                    xamlType_57_CommentTextEditor.AddMemberName("MaxEditorHeight");
                    xamlType_57_CommentTextEditor.AddMemberName("LeadingExclusionWidth");
                    xamlType_57_CommentTextEditor.SetIsLocalType();
                systemBaseType = xamlType_57_CommentTextEditor;
                break;

            case 58: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}AttributedText
                var xamlType_58_AttributedText = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_58_AttributedText.StaticInitializer = new StaticInitializer(StaticInitializer_58_AttributedText);

                    xamlType_58_AttributedText.SetIsReturnTypeStub();
                    xamlType_58_AttributedText.SetIsLocalType();
                systemBaseType = xamlType_58_AttributedText;
                break;

            case 59: // {http://schemas.microsoft.com/winfx/2006/xaml}Func
                var xamlType_59_Func = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.MulticastDelegate"));
                    xamlType_59_Func.StaticInitializer = new StaticInitializer(StaticInitializer_59_Func);

                    xamlType_59_Func.SetIsReturnTypeStub();
                systemBaseType = xamlType_59_Func;
                break;

            case 60: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}WrapPanel
                XamlUserType xamlType_60_WrapPanel;
                    xamlType_60_WrapPanel = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
                    xamlType_60_WrapPanel.Activator = new Activator(Activate_60_WrapPanel);
                    xamlType_60_WrapPanel.StaticInitializer = new StaticInitializer(StaticInitializer_60_WrapPanel);

                    xamlType_60_WrapPanel.AddMemberName("HorizontalSpacing");
                    xamlType_60_WrapPanel.AddMemberName("VerticalSpacing");
                    xamlType_60_WrapPanel.SetIsLocalType();
                systemBaseType = xamlType_60_WrapPanel;
                break;

            case 61: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}CommentComposerView
                XamlUserType xamlType_61_CommentComposerView;
                    xamlType_61_CommentComposerView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_61_CommentComposerView.Activator = new Activator(Activate_61_CommentComposerView);
                    xamlType_61_CommentComposerView.StaticInitializer = new StaticInitializer(StaticInitializer_61_CommentComposerView);

                    xamlType_61_CommentComposerView.SetIsLocalType();
                systemBaseType = xamlType_61_CommentComposerView;
                break;

            case 62: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ItemsRepeater
                XamlUserType xamlType_62_ItemsRepeater;
                    xamlType_62_ItemsRepeater = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    xamlType_62_ItemsRepeater.Activator = new Activator(Activate_62_ItemsRepeater);
                    xamlType_62_ItemsRepeater.StaticInitializer = new StaticInitializer(StaticInitializer_62_ItemsRepeater);

                    xamlType_62_ItemsRepeater.SetContentPropertyName("Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
                    xamlType_62_ItemsRepeater.AddMemberName("ItemTemplate");
                    xamlType_62_ItemsRepeater.AddMemberName("Layout");
                    xamlType_62_ItemsRepeater.AddMemberName("Background");
                    xamlType_62_ItemsRepeater.AddMemberName("HorizontalCacheLength");
                    xamlType_62_ItemsRepeater.AddMemberName("ItemTransitionProvider");
                    xamlType_62_ItemsRepeater.AddMemberName("ItemsSource");
                    xamlType_62_ItemsRepeater.AddMemberName("ItemsSourceView");
                    xamlType_62_ItemsRepeater.AddMemberName("VerticalCacheLength");
                systemBaseType = xamlType_62_ItemsRepeater;
                break;

            case 63: // {http://schemas.microsoft.com/winfx/2006/xaml}Double
                var xamlType_63_Double = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_63_Double;
                break;

            case 64: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}Layout
                XamlUserType xamlType_64_Layout;
                    xamlType_64_Layout = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlType_64_Layout.StaticInitializer = new StaticInitializer(StaticInitializer_64_Layout);

                    xamlType_64_Layout.AddMemberName("IndexBasedLayoutOrientation");
                systemBaseType = xamlType_64_Layout;
                break;

            case 65: // {http://schemas.microsoft.com/winfx/2006/xaml}Double
                var xamlType_65_Double = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_65_Double;
                break;

            case 66: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ItemCollectionTransitionProvider
                var xamlType_66_ItemCollectionTransitionProvider = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_66_ItemCollectionTransitionProvider.StaticInitializer = new StaticInitializer(StaticInitializer_66_ItemCollectionTransitionProvider);

                    xamlType_66_ItemCollectionTransitionProvider.SetIsReturnTypeStub();
                systemBaseType = xamlType_66_ItemCollectionTransitionProvider;
                break;

            case 67: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ItemsSourceView
                var xamlType_67_ItemsSourceView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_67_ItemsSourceView.StaticInitializer = new StaticInitializer(StaticInitializer_67_ItemsSourceView);

                    xamlType_67_ItemsSourceView.SetIsReturnTypeStub();
                systemBaseType = xamlType_67_ItemsSourceView;
                break;

            case 68: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}StackLayout
                XamlUserType xamlType_68_StackLayout;
                    xamlType_68_StackLayout = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    xamlType_68_StackLayout.Activator = new Activator(Activate_68_StackLayout);
                    xamlType_68_StackLayout.StaticInitializer = new StaticInitializer(StaticInitializer_68_StackLayout);

                    xamlType_68_StackLayout.AddMemberName("Orientation");
                    xamlType_68_StackLayout.AddMemberName("Spacing");
                systemBaseType = xamlType_68_StackLayout;
                break;

            case 69: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}VirtualizingLayout
                var xamlType_69_VirtualizingLayout = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                    xamlType_69_VirtualizingLayout.Activator = new Activator(Activate_69_VirtualizingLayout);
                    xamlType_69_VirtualizingLayout.StaticInitializer = new StaticInitializer(StaticInitializer_69_VirtualizingLayout);


                systemBaseType = xamlType_69_VirtualizingLayout;
                break;

            case 70: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}FileBrowserHostView
                var xamlType_70_FileBrowserHostView = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_70_FileBrowserHostView;
                break;

            case 71: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}IndexBasedLayoutOrientation
                XamlUserType xamlType_71_IndexBasedLayoutOrientation;
                    xamlType_71_IndexBasedLayoutOrientation = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_71_IndexBasedLayoutOrientation.StaticInitializer = new StaticInitializer(StaticInitializer_71_IndexBasedLayoutOrientation);

                    xamlType_71_IndexBasedLayoutOrientation.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None);
                    xamlType_71_IndexBasedLayoutOrientation.AddEnumValue("TopToBottom", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom);
                    xamlType_71_IndexBasedLayoutOrientation.AddEnumValue("LeftToRight", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight);
                systemBaseType = xamlType_71_IndexBasedLayoutOrientation;
                break;

            case 72: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}PendingCommentCard
                XamlUserType xamlType_72_PendingCommentCard;
                    xamlType_72_PendingCommentCard = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_72_PendingCommentCard.Activator = new Activator(Activate_72_PendingCommentCard);
                    xamlType_72_PendingCommentCard.StaticInitializer = new StaticInitializer(StaticInitializer_72_PendingCommentCard);

                    xamlType_72_PendingCommentCard.SetIsLocalType();
                systemBaseType = xamlType_72_PendingCommentCard;
                break;

            case 73: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}CommentThreadCard
                XamlUserType xamlType_73_CommentThreadCard;
                    xamlType_73_CommentThreadCard = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_73_CommentThreadCard.Activator = new Activator(Activate_73_CommentThreadCard);
                    xamlType_73_CommentThreadCard.StaticInitializer = new StaticInitializer(StaticInitializer_73_CommentThreadCard);

                    xamlType_73_CommentThreadCard.AddMemberName("ShowsActionPill");
                    xamlType_73_CommentThreadCard.AddMemberName("CanReply");
                    xamlType_73_CommentThreadCard.AddMemberName("CanResolve");
                    xamlType_73_CommentThreadCard.AddMemberName("ActionPill");
                    xamlType_73_CommentThreadCard.SetIsLocalType();
                systemBaseType = xamlType_73_CommentThreadCard;
                break;

            case 74: // {http://schemas.microsoft.com/winfx/2006/xaml}Nullable
                var xamlType_74_Nullable = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlType_74_Nullable.SetBoxedType(GetXamlTypeByName("Guid"));
                    xamlType_74_Nullable.BoxInstance = new BoxInstanceMethod(xamlType_74_Nullable.BoxType<global::System.Guid>);
                    xamlType_74_Nullable.StaticInitializer = new StaticInitializer(StaticInitializer_74_Nullable);

                    xamlType_74_Nullable.SetIsReturnTypeStub();
                systemBaseType = xamlType_74_Nullable;
                break;

            case 75: // {http://schemas.microsoft.com/winfx/2006/xaml}Guid
                var xamlType_75_Guid = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlType_75_Guid.StaticInitializer = new StaticInitializer(StaticInitializer_75_Guid);


                systemBaseType = xamlType_75_Guid;
                break;

            case 76: // {http://schemas.microsoft.com/winfx/2006/xaml}IReadOnlySet
                XamlUserType xamlType_76_IReadOnlySet;
                    xamlType_76_IReadOnlySet = new XamlUserType(this, typeName, userType, null);
                    xamlType_76_IReadOnlySet.StaticInitializer = new StaticInitializer(StaticInitializer_76_IReadOnlySet);

                    xamlType_76_IReadOnlySet.SetIsReturnTypeStub();
                systemBaseType = xamlType_76_IReadOnlySet;
                break;

            case 77: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}RadioMenuFlyoutItem
                XamlUserType xamlType_77_RadioMenuFlyoutItem;
                    xamlType_77_RadioMenuFlyoutItem = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuFlyoutItem"));
                    xamlType_77_RadioMenuFlyoutItem.Activator = new Activator(Activate_77_RadioMenuFlyoutItem);
                    xamlType_77_RadioMenuFlyoutItem.StaticInitializer = new StaticInitializer(StaticInitializer_77_RadioMenuFlyoutItem);

                    xamlType_77_RadioMenuFlyoutItem.AddMemberName("GroupName");
                    xamlType_77_RadioMenuFlyoutItem.AddMemberName("IsChecked");
                    xamlType_77_RadioMenuFlyoutItem.AddMemberName("AreCheckStatesEnabled");
                systemBaseType = xamlType_77_RadioMenuFlyoutItem;
                break;

            case 78: // {http://schemas.microsoft.com/winfx/2006/xaml}String
                var xamlType_78_String = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_78_String;
                break;

            case 79: // {http://schemas.microsoft.com/winfx/2006/xaml}Boolean
                var xamlType_79_Boolean = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_79_Boolean;
                break;

            case 80: // {http://schemas.microsoft.com/winfx/2006/xaml}Color
                var xamlType_80_Color = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlType_80_Color.StaticInitializer = new StaticInitializer(StaticInitializer_80_Color);

                    xamlType_80_Color.AddMemberName("A");
                    xamlType_80_Color.AddMemberName("R");
                    xamlType_80_Color.AddMemberName("G");
                    xamlType_80_Color.AddMemberName("B");
                systemBaseType = xamlType_80_Color;
                break;

            case 81: // {http://schemas.microsoft.com/winfx/2006/xaml}Byte
                var xamlType_81_Byte = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlType_81_Byte.StaticInitializer = new StaticInitializer(StaticInitializer_81_Byte);

                    xamlType_81_Byte.SetIsReturnTypeStub();
                systemBaseType = xamlType_81_Byte;
                break;

            case 82: // {http://schemas.microsoft.com/winfx/2006/xaml}Thickness
                var xamlType_82_Thickness = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlType_82_Thickness.StaticInitializer = new StaticInitializer(StaticInitializer_82_Thickness);

                    xamlType_82_Thickness.AddMemberName("Left");
                    xamlType_82_Thickness.AddMemberName("Top");
                    xamlType_82_Thickness.AddMemberName("Right");
                    xamlType_82_Thickness.AddMemberName("Bottom");
                systemBaseType = xamlType_82_Thickness;
                break;

            case 83: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}PlayerChromeView
                XamlUserType xamlType_83_PlayerChromeView;
                    xamlType_83_PlayerChromeView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_83_PlayerChromeView.Activator = new Activator(Activate_83_PlayerChromeView);
                    xamlType_83_PlayerChromeView.StaticInitializer = new StaticInitializer(StaticInitializer_83_PlayerChromeView);

                    xamlType_83_PlayerChromeView.AddMemberName("Session");
                    xamlType_83_PlayerChromeView.SetIsLocalType();
                systemBaseType = xamlType_83_PlayerChromeView;
                break;

            case 84: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}PlayerViewModel
                var xamlType_84_PlayerViewModel = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlType_84_PlayerViewModel.StaticInitializer = new StaticInitializer(StaticInitializer_84_PlayerViewModel);

                    xamlType_84_PlayerViewModel.SetIsReturnTypeStub();
                    xamlType_84_PlayerViewModel.SetIsLocalType();
                systemBaseType = xamlType_84_PlayerViewModel;
                break;

            case 85: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ImageViewerView
                XamlUserType xamlType_85_ImageViewerView;
                    xamlType_85_ImageViewerView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_85_ImageViewerView.Activator = new Activator(Activate_85_ImageViewerView);
                    xamlType_85_ImageViewerView.StaticInitializer = new StaticInitializer(StaticInitializer_85_ImageViewerView);

                    xamlType_85_ImageViewerView.AddMemberName("IsFullscreen");
                    xamlType_85_ImageViewerView.SetIsLocalType();
                systemBaseType = xamlType_85_ImageViewerView;
                break;

            case 86: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ImageViewerFooter
                XamlUserType xamlType_86_ImageViewerFooter;
                    xamlType_86_ImageViewerFooter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_86_ImageViewerFooter.Activator = new Activator(Activate_86_ImageViewerFooter);
                    xamlType_86_ImageViewerFooter.StaticInitializer = new StaticInitializer(StaticInitializer_86_ImageViewerFooter);

                    xamlType_86_ImageViewerFooter.SetIsLocalType();
                systemBaseType = xamlType_86_ImageViewerFooter;
                break;

            case 87: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollView
                XamlUserType xamlType_87_ScrollView;
                    xamlType_87_ScrollView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    xamlType_87_ScrollView.Activator = new Activator(Activate_87_ScrollView);
                    xamlType_87_ScrollView.StaticInitializer = new StaticInitializer(StaticInitializer_87_ScrollView);

                    xamlType_87_ScrollView.SetContentPropertyName("Microsoft.UI.Xaml.Controls.ScrollView.Content");
                    xamlType_87_ScrollView.AddMemberName("Content");
                    xamlType_87_ScrollView.AddMemberName("ZoomMode");
                    xamlType_87_ScrollView.AddMemberName("ContentOrientation");
                    xamlType_87_ScrollView.AddMemberName("HorizontalScrollBarVisibility");
                    xamlType_87_ScrollView.AddMemberName("VerticalScrollBarVisibility");
                    xamlType_87_ScrollView.AddMemberName("ComputedHorizontalScrollBarVisibility");
                    xamlType_87_ScrollView.AddMemberName("ComputedHorizontalScrollMode");
                    xamlType_87_ScrollView.AddMemberName("ComputedVerticalScrollBarVisibility");
                    xamlType_87_ScrollView.AddMemberName("ComputedVerticalScrollMode");
                    xamlType_87_ScrollView.AddMemberName("CurrentAnchor");
                    xamlType_87_ScrollView.AddMemberName("ExpressionAnimationSources");
                    xamlType_87_ScrollView.AddMemberName("ExtentHeight");
                    xamlType_87_ScrollView.AddMemberName("ExtentWidth");
                    xamlType_87_ScrollView.AddMemberName("HorizontalAnchorRatio");
                    xamlType_87_ScrollView.AddMemberName("HorizontalOffset");
                    xamlType_87_ScrollView.AddMemberName("HorizontalScrollChainMode");
                    xamlType_87_ScrollView.AddMemberName("HorizontalScrollMode");
                    xamlType_87_ScrollView.AddMemberName("HorizontalScrollRailMode");
                    xamlType_87_ScrollView.AddMemberName("IgnoredInputKinds");
                    xamlType_87_ScrollView.AddMemberName("MaxZoomFactor");
                    xamlType_87_ScrollView.AddMemberName("MinZoomFactor");
                    xamlType_87_ScrollView.AddMemberName("ScrollPresenter");
                    xamlType_87_ScrollView.AddMemberName("ScrollableHeight");
                    xamlType_87_ScrollView.AddMemberName("ScrollableWidth");
                    xamlType_87_ScrollView.AddMemberName("State");
                    xamlType_87_ScrollView.AddMemberName("VerticalAnchorRatio");
                    xamlType_87_ScrollView.AddMemberName("VerticalOffset");
                    xamlType_87_ScrollView.AddMemberName("VerticalScrollChainMode");
                    xamlType_87_ScrollView.AddMemberName("VerticalScrollMode");
                    xamlType_87_ScrollView.AddMemberName("VerticalScrollRailMode");
                    xamlType_87_ScrollView.AddMemberName("ViewportHeight");
                    xamlType_87_ScrollView.AddMemberName("ViewportWidth");
                    xamlType_87_ScrollView.AddMemberName("ZoomChainMode");
                    xamlType_87_ScrollView.AddMemberName("ZoomFactor");
                systemBaseType = xamlType_87_ScrollView;
                break;

            case 88: // {http://schemas.microsoft.com/winfx/2006/xaml}Double
                var xamlType_88_Double = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_88_Double;
                break;

            case 89: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingZoomMode
                XamlUserType xamlType_89_ScrollingZoomMode;
                    xamlType_89_ScrollingZoomMode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_89_ScrollingZoomMode.StaticInitializer = new StaticInitializer(StaticInitializer_89_ScrollingZoomMode);

                    xamlType_89_ScrollingZoomMode.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode.Enabled);
                    xamlType_89_ScrollingZoomMode.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode.Disabled);
                systemBaseType = xamlType_89_ScrollingZoomMode;
                break;

            case 90: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingContentOrientation
                XamlUserType xamlType_90_ScrollingContentOrientation;
                    xamlType_90_ScrollingContentOrientation = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_90_ScrollingContentOrientation.StaticInitializer = new StaticInitializer(StaticInitializer_90_ScrollingContentOrientation);

                    xamlType_90_ScrollingContentOrientation.AddEnumValue("Vertical", global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.Vertical);
                    xamlType_90_ScrollingContentOrientation.AddEnumValue("Horizontal", global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.Horizontal);
                    xamlType_90_ScrollingContentOrientation.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.None);
                    xamlType_90_ScrollingContentOrientation.AddEnumValue("Both", global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.Both);
                systemBaseType = xamlType_90_ScrollingContentOrientation;
                break;

            case 91: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingScrollBarVisibility
                XamlUserType xamlType_91_ScrollingScrollBarVisibility;
                    xamlType_91_ScrollingScrollBarVisibility = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_91_ScrollingScrollBarVisibility.StaticInitializer = new StaticInitializer(StaticInitializer_91_ScrollingScrollBarVisibility);

                    xamlType_91_ScrollingScrollBarVisibility.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility.Auto);
                    xamlType_91_ScrollingScrollBarVisibility.AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility.Visible);
                    xamlType_91_ScrollingScrollBarVisibility.AddEnumValue("Hidden", global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility.Hidden);
                systemBaseType = xamlType_91_ScrollingScrollBarVisibility;
                break;

            case 92: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingScrollBarVisibility
                var xamlType_92_ScrollingScrollBarVisibility = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_92_ScrollingScrollBarVisibility;
                break;

            case 93: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingScrollMode
                XamlUserType xamlType_93_ScrollingScrollMode;
                    xamlType_93_ScrollingScrollMode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_93_ScrollingScrollMode.StaticInitializer = new StaticInitializer(StaticInitializer_93_ScrollingScrollMode);

                    xamlType_93_ScrollingScrollMode.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode.Enabled);
                    xamlType_93_ScrollingScrollMode.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode.Disabled);
                    xamlType_93_ScrollingScrollMode.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode.Auto);
                systemBaseType = xamlType_93_ScrollingScrollMode;
                break;

            case 94: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}CompositionPropertySet
                var xamlType_94_CompositionPropertySet = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Composition.CompositionObject"));
                    xamlType_94_CompositionPropertySet.StaticInitializer = new StaticInitializer(StaticInitializer_94_CompositionPropertySet);

                    xamlType_94_CompositionPropertySet.SetIsReturnTypeStub();
                systemBaseType = xamlType_94_CompositionPropertySet;
                break;

            case 95: // {http://schemas.microsoft.com/winfx/2006/xaml}CompositionObject
                var xamlType_95_CompositionObject = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_95_CompositionObject.StaticInitializer = new StaticInitializer(StaticInitializer_95_CompositionObject);


                systemBaseType = xamlType_95_CompositionObject;
                break;

            case 96: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingChainMode
                XamlUserType xamlType_96_ScrollingChainMode;
                    xamlType_96_ScrollingChainMode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_96_ScrollingChainMode.StaticInitializer = new StaticInitializer(StaticInitializer_96_ScrollingChainMode);

                    xamlType_96_ScrollingChainMode.AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.ScrollingChainMode.Auto);
                    xamlType_96_ScrollingChainMode.AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.ScrollingChainMode.Always);
                    xamlType_96_ScrollingChainMode.AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.ScrollingChainMode.Never);
                systemBaseType = xamlType_96_ScrollingChainMode;
                break;

            case 97: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingRailMode
                XamlUserType xamlType_97_ScrollingRailMode;
                    xamlType_97_ScrollingRailMode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_97_ScrollingRailMode.StaticInitializer = new StaticInitializer(StaticInitializer_97_ScrollingRailMode);

                    xamlType_97_ScrollingRailMode.AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.ScrollingRailMode.Enabled);
                    xamlType_97_ScrollingRailMode.AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.ScrollingRailMode.Disabled);
                systemBaseType = xamlType_97_ScrollingRailMode;
                break;

            case 98: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingInputKinds
                XamlUserType xamlType_98_ScrollingInputKinds;
                    xamlType_98_ScrollingInputKinds = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_98_ScrollingInputKinds.StaticInitializer = new StaticInitializer(StaticInitializer_98_ScrollingInputKinds);

                    xamlType_98_ScrollingInputKinds.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds.None);
                    xamlType_98_ScrollingInputKinds.AddEnumValue("Touch", global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Touch);
                    xamlType_98_ScrollingInputKinds.AddEnumValue("Pen", global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Pen);
                    xamlType_98_ScrollingInputKinds.AddEnumValue("MouseWheel", global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds.MouseWheel);
                    xamlType_98_ScrollingInputKinds.AddEnumValue("Keyboard", global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Keyboard);
                    xamlType_98_ScrollingInputKinds.AddEnumValue("Gamepad", global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Gamepad);
                    xamlType_98_ScrollingInputKinds.AddEnumValue("All", global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds.All);
                systemBaseType = xamlType_98_ScrollingInputKinds;
                break;

            case 99: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollPresenter
                var xamlType_99_ScrollPresenter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    xamlType_99_ScrollPresenter.StaticInitializer = new StaticInitializer(StaticInitializer_99_ScrollPresenter);

                    xamlType_99_ScrollPresenter.SetContentPropertyName("Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter.Content");
                    xamlType_99_ScrollPresenter.AddMemberName("Content");
                    xamlType_99_ScrollPresenter.SetIsReturnTypeStub();
                systemBaseType = xamlType_99_ScrollPresenter;
                break;

            case 100: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ScrollingInteractionState
                XamlUserType xamlType_100_ScrollingInteractionState;
                    xamlType_100_ScrollingInteractionState = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_100_ScrollingInteractionState.StaticInitializer = new StaticInitializer(StaticInitializer_100_ScrollingInteractionState);

                    xamlType_100_ScrollingInteractionState.AddEnumValue("Idle", global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Idle);
                    xamlType_100_ScrollingInteractionState.AddEnumValue("Interaction", global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Interaction);
                    xamlType_100_ScrollingInteractionState.AddEnumValue("Inertia", global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Inertia);
                    xamlType_100_ScrollingInteractionState.AddEnumValue("Animation", global::Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Animation);
                systemBaseType = xamlType_100_ScrollingInteractionState;
                break;

            case 101: // {http://schemas.microsoft.com/winfx/2006/xaml}Double
                var xamlType_101_Double = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_101_Double;
                break;

            case 102: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}AnnotationOverlayView
                XamlUserType xamlType_102_AnnotationOverlayView;
                    xamlType_102_AnnotationOverlayView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Grid"));
                    xamlType_102_AnnotationOverlayView.Activator = new Activator(Activate_102_AnnotationOverlayView);
                    xamlType_102_AnnotationOverlayView.StaticInitializer = new StaticInitializer(StaticInitializer_102_AnnotationOverlayView);

                    xamlType_102_AnnotationOverlayView.SetIsLocalType();
                systemBaseType = xamlType_102_AnnotationOverlayView;
                break;

            case 103: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}AnnotationDrawSurface
                XamlUserType xamlType_103_AnnotationDrawSurface;
                    xamlType_103_AnnotationDrawSurface = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Grid"));
                    xamlType_103_AnnotationDrawSurface.Activator = new Activator(Activate_103_AnnotationDrawSurface);
                    xamlType_103_AnnotationDrawSurface.StaticInitializer = new StaticInitializer(StaticInitializer_103_AnnotationDrawSurface);

                    xamlType_103_AnnotationDrawSurface.SetIsLocalType();
                systemBaseType = xamlType_103_AnnotationDrawSurface;
                break;

            case 104: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}TrackBadgeStrip
                XamlUserType xamlType_104_TrackBadgeStrip;
                    xamlType_104_TrackBadgeStrip = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StackPanel"));
                    xamlType_104_TrackBadgeStrip.Activator = new Activator(Activate_104_TrackBadgeStrip);
                    xamlType_104_TrackBadgeStrip.StaticInitializer = new StaticInitializer(StaticInitializer_104_TrackBadgeStrip);

                    xamlType_104_TrackBadgeStrip.AddMemberName("AvailableWidth");
                    xamlType_104_TrackBadgeStrip.AddMemberName("IsAudioCollapsed");
                    xamlType_104_TrackBadgeStrip.AddMemberName("CollapsedAudioElement");
                    xamlType_104_TrackBadgeStrip.SetIsLocalType();
                systemBaseType = xamlType_104_TrackBadgeStrip;
                break;

            case 105: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}IAnnotationCanvas
                var xamlType_105_IAnnotationCanvas = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_105_IAnnotationCanvas;
                break;

            case 106: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}PlayerScrubBar
                XamlUserType xamlType_106_PlayerScrubBar;
                    xamlType_106_PlayerScrubBar = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Grid"));
                    xamlType_106_PlayerScrubBar.Activator = new Activator(Activate_106_PlayerScrubBar);
                    xamlType_106_PlayerScrubBar.StaticInitializer = new StaticInitializer(StaticInitializer_106_PlayerScrubBar);

                    xamlType_106_PlayerScrubBar.AddMemberName("Progress");
                    xamlType_106_PlayerScrubBar.SetIsLocalType();
                systemBaseType = xamlType_106_PlayerScrubBar;
                break;

            case 107: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}VideoSurface
                XamlUserType xamlType_107_VideoSurface;
                    xamlType_107_VideoSurface = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Grid"));
                    xamlType_107_VideoSurface.Activator = new Activator(Activate_107_VideoSurface);
                    xamlType_107_VideoSurface.StaticInitializer = new StaticInitializer(StaticInitializer_107_VideoSurface);

                    xamlType_107_VideoSurface.AddMemberName("ChildHandle");
                    xamlType_107_VideoSurface.SetIsLocalType();
                systemBaseType = xamlType_107_VideoSurface;
                break;

            case 108: // {http://schemas.microsoft.com/winfx/2006/xaml}IntPtr
                var xamlType_108_IntPtr = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    xamlType_108_IntPtr.StaticInitializer = new StaticInitializer(StaticInitializer_108_IntPtr);

                    xamlType_108_IntPtr.SetIsReturnTypeStub();
                systemBaseType = xamlType_108_IntPtr;
                break;

            case 109: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}CodecRequirementsOverlay
                XamlUserType xamlType_109_CodecRequirementsOverlay;
                    xamlType_109_CodecRequirementsOverlay = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_109_CodecRequirementsOverlay.Activator = new Activator(Activate_109_CodecRequirementsOverlay);
                    xamlType_109_CodecRequirementsOverlay.StaticInitializer = new StaticInitializer(StaticInitializer_109_CodecRequirementsOverlay);

                    xamlType_109_CodecRequirementsOverlay.SetIsLocalType();
                systemBaseType = xamlType_109_CodecRequirementsOverlay;
                break;

            case 110: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}PlayerOverlayView
                XamlUserType xamlType_110_PlayerOverlayView;
                    xamlType_110_PlayerOverlayView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_110_PlayerOverlayView.Activator = new Activator(Activate_110_PlayerOverlayView);
                    xamlType_110_PlayerOverlayView.StaticInitializer = new StaticInitializer(StaticInitializer_110_PlayerOverlayView);

                    xamlType_110_PlayerOverlayView.AddMemberName("IsInteractive");
                    xamlType_110_PlayerOverlayView.SetIsLocalType();
                systemBaseType = xamlType_110_PlayerOverlayView;
                break;

            case 111: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ListBrowserView
                XamlUserType xamlType_111_ListBrowserView;
                    xamlType_111_ListBrowserView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_111_ListBrowserView.Activator = new Activator(Activate_111_ListBrowserView);
                    xamlType_111_ListBrowserView.StaticInitializer = new StaticInitializer(StaticInitializer_111_ListBrowserView);

                    xamlType_111_ListBrowserView.SetIsLocalType();
                systemBaseType = xamlType_111_ListBrowserView;
                break;

            case 112: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}GridBrowserView
                XamlUserType xamlType_112_GridBrowserView;
                    xamlType_112_GridBrowserView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_112_GridBrowserView.Activator = new Activator(Activate_112_GridBrowserView);
                    xamlType_112_GridBrowserView.StaticInitializer = new StaticInitializer(StaticInitializer_112_GridBrowserView);

                    xamlType_112_GridBrowserView.SetIsLocalType();
                systemBaseType = xamlType_112_GridBrowserView;
                break;

            case 113: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}EntryGlyphConverter
                XamlUserType xamlType_113_EntryGlyphConverter;
                    xamlType_113_EntryGlyphConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_113_EntryGlyphConverter.Activator = new Activator(Activate_113_EntryGlyphConverter);
                    xamlType_113_EntryGlyphConverter.StaticInitializer = new StaticInitializer(StaticInitializer_113_EntryGlyphConverter);

                    xamlType_113_EntryGlyphConverter.SetIsLocalType();
                systemBaseType = xamlType_113_EntryGlyphConverter;
                break;

            case 114: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}BoolToOpacityConverter
                XamlUserType xamlType_114_BoolToOpacityConverter;
                    xamlType_114_BoolToOpacityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_114_BoolToOpacityConverter.Activator = new Activator(Activate_114_BoolToOpacityConverter);
                    xamlType_114_BoolToOpacityConverter.StaticInitializer = new StaticInitializer(StaticInitializer_114_BoolToOpacityConverter);

                    xamlType_114_BoolToOpacityConverter.SetIsLocalType();
                systemBaseType = xamlType_114_BoolToOpacityConverter;
                break;

            case 115: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}OptimizedChipVisibilityConverter
                XamlUserType xamlType_115_OptimizedChipVisibilityConverter;
                    xamlType_115_OptimizedChipVisibilityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_115_OptimizedChipVisibilityConverter.Activator = new Activator(Activate_115_OptimizedChipVisibilityConverter);
                    xamlType_115_OptimizedChipVisibilityConverter.StaticInitializer = new StaticInitializer(StaticInitializer_115_OptimizedChipVisibilityConverter);

                    xamlType_115_OptimizedChipVisibilityConverter.SetIsLocalType();
                systemBaseType = xamlType_115_OptimizedChipVisibilityConverter;
                break;

            case 116: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}OptimizedBoltVisibilityConverter
                XamlUserType xamlType_116_OptimizedBoltVisibilityConverter;
                    xamlType_116_OptimizedBoltVisibilityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_116_OptimizedBoltVisibilityConverter.Activator = new Activator(Activate_116_OptimizedBoltVisibilityConverter);
                    xamlType_116_OptimizedBoltVisibilityConverter.StaticInitializer = new StaticInitializer(StaticInitializer_116_OptimizedBoltVisibilityConverter);

                    xamlType_116_OptimizedBoltVisibilityConverter.SetIsLocalType();
                systemBaseType = xamlType_116_OptimizedBoltVisibilityConverter;
                break;

            case 117: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}OptimizedEncodingVisibilityConverter
                XamlUserType xamlType_117_OptimizedEncodingVisibilityConverter;
                    xamlType_117_OptimizedEncodingVisibilityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_117_OptimizedEncodingVisibilityConverter.Activator = new Activator(Activate_117_OptimizedEncodingVisibilityConverter);
                    xamlType_117_OptimizedEncodingVisibilityConverter.StaticInitializer = new StaticInitializer(StaticInitializer_117_OptimizedEncodingVisibilityConverter);

                    xamlType_117_OptimizedEncodingVisibilityConverter.SetIsLocalType();
                systemBaseType = xamlType_117_OptimizedEncodingVisibilityConverter;
                break;

            case 118: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}OptimizedNameBrushConverter
                XamlUserType xamlType_118_OptimizedNameBrushConverter;
                    xamlType_118_OptimizedNameBrushConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_118_OptimizedNameBrushConverter.Activator = new Activator(Activate_118_OptimizedNameBrushConverter);
                    xamlType_118_OptimizedNameBrushConverter.StaticInitializer = new StaticInitializer(StaticInitializer_118_OptimizedNameBrushConverter);

                    xamlType_118_OptimizedNameBrushConverter.SetIsLocalType();
                systemBaseType = xamlType_118_OptimizedNameBrushConverter;
                break;

            case 119: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ListBrowserView
                var xamlType_119_ListBrowserView = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_119_ListBrowserView;
                break;

            case 120: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}EntryKindConverter
                XamlUserType xamlType_120_EntryKindConverter;
                    xamlType_120_EntryKindConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_120_EntryKindConverter.Activator = new Activator(Activate_120_EntryKindConverter);
                    xamlType_120_EntryKindConverter.StaticInitializer = new StaticInitializer(StaticInitializer_120_EntryKindConverter);

                    xamlType_120_EntryKindConverter.SetIsLocalType();
                systemBaseType = xamlType_120_EntryKindConverter;
                break;

            case 121: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}EntrySizeConverter
                XamlUserType xamlType_121_EntrySizeConverter;
                    xamlType_121_EntrySizeConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_121_EntrySizeConverter.Activator = new Activator(Activate_121_EntrySizeConverter);
                    xamlType_121_EntrySizeConverter.StaticInitializer = new StaticInitializer(StaticInitializer_121_EntrySizeConverter);

                    xamlType_121_EntrySizeConverter.SetIsLocalType();
                systemBaseType = xamlType_121_EntrySizeConverter;
                break;

            case 122: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}DateModifiedConverter
                XamlUserType xamlType_122_DateModifiedConverter;
                    xamlType_122_DateModifiedConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_122_DateModifiedConverter.Activator = new Activator(Activate_122_DateModifiedConverter);
                    xamlType_122_DateModifiedConverter.StaticInitializer = new StaticInitializer(StaticInitializer_122_DateModifiedConverter);

                    xamlType_122_DateModifiedConverter.SetIsLocalType();
                systemBaseType = xamlType_122_DateModifiedConverter;
                break;

            case 123: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}OptimizedColumnBrushConverter
                XamlUserType xamlType_123_OptimizedColumnBrushConverter;
                    xamlType_123_OptimizedColumnBrushConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_123_OptimizedColumnBrushConverter.Activator = new Activator(Activate_123_OptimizedColumnBrushConverter);
                    xamlType_123_OptimizedColumnBrushConverter.StaticInitializer = new StaticInitializer(StaticInitializer_123_OptimizedColumnBrushConverter);

                    xamlType_123_OptimizedColumnBrushConverter.SetIsLocalType();
                systemBaseType = xamlType_123_OptimizedColumnBrushConverter;
                break;

            case 124: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}OptimizedRowBackgroundConverter
                XamlUserType xamlType_124_OptimizedRowBackgroundConverter;
                    xamlType_124_OptimizedRowBackgroundConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_124_OptimizedRowBackgroundConverter.Activator = new Activator(Activate_124_OptimizedRowBackgroundConverter);
                    xamlType_124_OptimizedRowBackgroundConverter.StaticInitializer = new StaticInitializer(StaticInitializer_124_OptimizedRowBackgroundConverter);

                    xamlType_124_OptimizedRowBackgroundConverter.SetIsLocalType();
                systemBaseType = xamlType_124_OptimizedRowBackgroundConverter;
                break;

            case 125: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}GridBrowserView
                var xamlType_125_GridBrowserView = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_125_GridBrowserView;
                break;

            case 126: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}EmailPillInput
                var xamlType_126_EmailPillInput = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_126_EmailPillInput;
                break;

            case 127: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}EmailPillInput
                XamlUserType xamlType_127_EmailPillInput;
                    xamlType_127_EmailPillInput = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_127_EmailPillInput.Activator = new Activator(Activate_127_EmailPillInput);
                    xamlType_127_EmailPillInput.StaticInitializer = new StaticInitializer(StaticInitializer_127_EmailPillInput);

                    xamlType_127_EmailPillInput.AddMemberName("Placeholder");
                    xamlType_127_EmailPillInput.SetIsLocalType();
                systemBaseType = xamlType_127_EmailPillInput;
                break;

            case 128: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}DropDownButton
                XamlUserType xamlType_128_DropDownButton;
                    xamlType_128_DropDownButton = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
                    xamlType_128_DropDownButton.Activator = new Activator(Activate_128_DropDownButton);
                    xamlType_128_DropDownButton.StaticInitializer = new StaticInitializer(StaticInitializer_128_DropDownButton);

                systemBaseType = xamlType_128_DropDownButton;
                break;

            case 129: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}InviteToFolderDialog
                XamlUserType xamlType_129_InviteToFolderDialog;
                    xamlType_129_InviteToFolderDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    xamlType_129_InviteToFolderDialog.StaticInitializer = new StaticInitializer(StaticInitializer_129_InviteToFolderDialog);

                    xamlType_129_InviteToFolderDialog.SetIsLocalType();
                systemBaseType = xamlType_129_InviteToFolderDialog;
                break;

            case 130: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ProgressBar
                var xamlType_130_ProgressBar = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_130_ProgressBar;
                break;

            case 131: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ProgressBar
                XamlUserType xamlType_131_ProgressBar;
                    xamlType_131_ProgressBar = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                    xamlType_131_ProgressBar.Activator = new Activator(Activate_131_ProgressBar);
                    xamlType_131_ProgressBar.StaticInitializer = new StaticInitializer(StaticInitializer_131_ProgressBar);

                    xamlType_131_ProgressBar.AddMemberName("IsIndeterminate");
                    xamlType_131_ProgressBar.AddMemberName("ShowError");
                    xamlType_131_ProgressBar.AddMemberName("ShowPaused");
                    xamlType_131_ProgressBar.AddMemberName("TemplateSettings");
                systemBaseType = xamlType_131_ProgressBar;
                break;

            case 132: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}Object
                var xamlType_132_Object = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_132_Object;
                break;

            case 133: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ProgressBarTemplateSettings
                XamlUserType xamlType_133_ProgressBarTemplateSettings;
                    xamlType_133_ProgressBarTemplateSettings = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlType_133_ProgressBarTemplateSettings.StaticInitializer = new StaticInitializer(StaticInitializer_133_ProgressBarTemplateSettings);

                    xamlType_133_ProgressBarTemplateSettings.SetIsReturnTypeStub();
                systemBaseType = xamlType_133_ProgressBarTemplateSettings;
                break;

            case 134: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ReceiveLinkPage
                XamlUserType xamlType_134_ReceiveLinkPage;
                    xamlType_134_ReceiveLinkPage = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_134_ReceiveLinkPage.Activator = new Activator(Activate_134_ReceiveLinkPage);
                    xamlType_134_ReceiveLinkPage.StaticInitializer = new StaticInitializer(StaticInitializer_134_ReceiveLinkPage);

                    xamlType_134_ReceiveLinkPage.SetIsLocalType();
                systemBaseType = xamlType_134_ReceiveLinkPage;
                break;

            case 135: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SettingsActionButton
                XamlUserType xamlType_135_SettingsActionButton;
                    xamlType_135_SettingsActionButton = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_135_SettingsActionButton.Activator = new Activator(Activate_135_SettingsActionButton);
                    xamlType_135_SettingsActionButton.StaticInitializer = new StaticInitializer(StaticInitializer_135_SettingsActionButton);

                    xamlType_135_SettingsActionButton.AddMemberName("Text");
                    xamlType_135_SettingsActionButton.AddMemberName("Glyph");
                    xamlType_135_SettingsActionButton.AddMemberName("IsPrimary");
                    xamlType_135_SettingsActionButton.SetIsLocalType();
                systemBaseType = xamlType_135_SettingsActionButton;
                break;

            case 136: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SettingsRow
                XamlUserType xamlType_136_SettingsRow;
                    xamlType_136_SettingsRow = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_136_SettingsRow.Activator = new Activator(Activate_136_SettingsRow);
                    xamlType_136_SettingsRow.StaticInitializer = new StaticInitializer(StaticInitializer_136_SettingsRow);

                    xamlType_136_SettingsRow.AddMemberName("Title");
                    xamlType_136_SettingsRow.AddMemberName("Accessory");
                    xamlType_136_SettingsRow.AddMemberName("ShowDivider");
                    xamlType_136_SettingsRow.SetIsLocalType();
                systemBaseType = xamlType_136_SettingsRow;
                break;

            case 137: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SettingsStatusPill
                XamlUserType xamlType_137_SettingsStatusPill;
                    xamlType_137_SettingsStatusPill = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_137_SettingsStatusPill.Activator = new Activator(Activate_137_SettingsStatusPill);
                    xamlType_137_SettingsStatusPill.StaticInitializer = new StaticInitializer(StaticInitializer_137_SettingsStatusPill);

                    xamlType_137_SettingsStatusPill.AddMemberName("Text");
                    xamlType_137_SettingsStatusPill.SetIsLocalType();
                systemBaseType = xamlType_137_SettingsStatusPill;
                break;

            case 138: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}SettingsTwoLineRow
                XamlUserType xamlType_138_SettingsTwoLineRow;
                    xamlType_138_SettingsTwoLineRow = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_138_SettingsTwoLineRow.Activator = new Activator(Activate_138_SettingsTwoLineRow);
                    xamlType_138_SettingsTwoLineRow.StaticInitializer = new StaticInitializer(StaticInitializer_138_SettingsTwoLineRow);

                    xamlType_138_SettingsTwoLineRow.AddMemberName("Title");
                    xamlType_138_SettingsTwoLineRow.AddMemberName("Subtitle");
                    xamlType_138_SettingsTwoLineRow.AddMemberName("Accessory");
                    xamlType_138_SettingsTwoLineRow.AddMemberName("ShowDivider");
                    xamlType_138_SettingsTwoLineRow.AddMemberName("IsError");
                    xamlType_138_SettingsTwoLineRow.SetIsLocalType();
                systemBaseType = xamlType_138_SettingsTwoLineRow;
                break;

            case 139: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ComputerRow
                XamlUserType xamlType_139_ComputerRow;
                    xamlType_139_ComputerRow = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_139_ComputerRow.StaticInitializer = new StaticInitializer(StaticInitializer_139_ComputerRow);

                    xamlType_139_ComputerRow.AddMemberName("ViewModel");
                    xamlType_139_ComputerRow.SetIsLocalType();
                systemBaseType = xamlType_139_ComputerRow;
                break;

            case 140: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}ComputerViewModel
                var xamlType_140_ComputerViewModel = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    xamlType_140_ComputerViewModel.StaticInitializer = new StaticInitializer(StaticInitializer_140_ComputerViewModel);

                    xamlType_140_ComputerViewModel.SetIsReturnTypeStub();
                    xamlType_140_ComputerViewModel.SetIsLocalType();
                systemBaseType = xamlType_140_ComputerViewModel;
                break;

            case 141: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}WebView2
                XamlUserType xamlType_141_WebView2;
                    xamlType_141_WebView2 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    xamlType_141_WebView2.Activator = new Activator(Activate_141_WebView2);
                    xamlType_141_WebView2.StaticInitializer = new StaticInitializer(StaticInitializer_141_WebView2);

                    xamlType_141_WebView2.AddMemberName("CanGoBack");
                    xamlType_141_WebView2.AddMemberName("CanGoForward");
                    xamlType_141_WebView2.AddMemberName("CoreWebView2");
                    xamlType_141_WebView2.AddMemberName("DefaultBackgroundColor");
                    xamlType_141_WebView2.AddMemberName("Source");
                systemBaseType = xamlType_141_WebView2;
                break;

            case 142: // {http://schemas.microsoft.com/winfx/2006/xaml}CoreWebView2
                var xamlType_142_CoreWebView2 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_142_CoreWebView2.StaticInitializer = new StaticInitializer(StaticInitializer_142_CoreWebView2);

                    xamlType_142_CoreWebView2.SetIsReturnTypeStub();
                systemBaseType = xamlType_142_CoreWebView2;
                break;

            case 143: // {http://schemas.microsoft.com/winfx/2006/xaml}Uri
                var xamlType_143_Uri = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_143_Uri.StaticInitializer = new StaticInitializer(StaticInitializer_143_Uri);

                    xamlType_143_Uri.SetIsReturnTypeStub();
                systemBaseType = xamlType_143_Uri;
                break;

            case 144: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}RowEnabledOpacityConverter
                XamlUserType xamlType_144_RowEnabledOpacityConverter;
                    xamlType_144_RowEnabledOpacityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_144_RowEnabledOpacityConverter.Activator = new Activator(Activate_144_RowEnabledOpacityConverter);
                    xamlType_144_RowEnabledOpacityConverter.StaticInitializer = new StaticInitializer(StaticInitializer_144_RowEnabledOpacityConverter);

                    xamlType_144_RowEnabledOpacityConverter.SetIsLocalType();
                systemBaseType = xamlType_144_RowEnabledOpacityConverter;
                break;

            case 145: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}DestinationPickerDialog
                XamlUserType xamlType_145_DestinationPickerDialog;
                    xamlType_145_DestinationPickerDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    xamlType_145_DestinationPickerDialog.StaticInitializer = new StaticInitializer(StaticInitializer_145_DestinationPickerDialog);

                    xamlType_145_DestinationPickerDialog.AddMemberName("SelectedDestination");
                    xamlType_145_DestinationPickerDialog.SetIsLocalType();
                systemBaseType = xamlType_145_DestinationPickerDialog;
                break;

            case 146: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}JobCard
                XamlUserType xamlType_146_JobCard;
                    xamlType_146_JobCard = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_146_JobCard.Activator = new Activator(Activate_146_JobCard);
                    xamlType_146_JobCard.StaticInitializer = new StaticInitializer(StaticInitializer_146_JobCard);

                    xamlType_146_JobCard.SetIsLocalType();
                systemBaseType = xamlType_146_JobCard;
                break;

            case 147: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}JobDetailView
                XamlUserType xamlType_147_JobDetailView;
                    xamlType_147_JobDetailView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_147_JobDetailView.Activator = new Activator(Activate_147_JobDetailView);
                    xamlType_147_JobDetailView.StaticInitializer = new StaticInitializer(StaticInitializer_147_JobDetailView);

                    xamlType_147_JobDetailView.SetIsLocalType();
                systemBaseType = xamlType_147_JobDetailView;
                break;

            case 148: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}BoolToVisibilityConverter
                XamlUserType xamlType_148_BoolToVisibilityConverter;
                    xamlType_148_BoolToVisibilityConverter = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    xamlType_148_BoolToVisibilityConverter.Activator = new Activator(Activate_148_BoolToVisibilityConverter);
                    xamlType_148_BoolToVisibilityConverter.StaticInitializer = new StaticInitializer(StaticInitializer_148_BoolToVisibilityConverter);

                    xamlType_148_BoolToVisibilityConverter.SetIsLocalType();
                systemBaseType = xamlType_148_BoolToVisibilityConverter;
                break;

            case 149: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}LinkDetailView
                XamlUserType xamlType_149_LinkDetailView;
                    xamlType_149_LinkDetailView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_149_LinkDetailView.Activator = new Activator(Activate_149_LinkDetailView);
                    xamlType_149_LinkDetailView.StaticInitializer = new StaticInitializer(StaticInitializer_149_LinkDetailView);

                    xamlType_149_LinkDetailView.SetIsLocalType();
                systemBaseType = xamlType_149_LinkDetailView;
                break;

            case 150: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UniformGridLayout
                XamlUserType xamlType_150_UniformGridLayout;
                    xamlType_150_UniformGridLayout = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    xamlType_150_UniformGridLayout.Activator = new Activator(Activate_150_UniformGridLayout);
                    xamlType_150_UniformGridLayout.StaticInitializer = new StaticInitializer(StaticInitializer_150_UniformGridLayout);

                    xamlType_150_UniformGridLayout.AddMemberName("MinItemWidth");
                    xamlType_150_UniformGridLayout.AddMemberName("MinItemHeight");
                    xamlType_150_UniformGridLayout.AddMemberName("ItemsJustification");
                    xamlType_150_UniformGridLayout.AddMemberName("ItemsStretch");
                    xamlType_150_UniformGridLayout.AddMemberName("MaximumRowsOrColumns");
                    xamlType_150_UniformGridLayout.AddMemberName("MinColumnSpacing");
                    xamlType_150_UniformGridLayout.AddMemberName("MinRowSpacing");
                    xamlType_150_UniformGridLayout.AddMemberName("Orientation");
                systemBaseType = xamlType_150_UniformGridLayout;
                break;

            case 151: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UniformGridLayoutItemsJustification
                XamlUserType xamlType_151_UniformGridLayoutItemsJustification;
                    xamlType_151_UniformGridLayoutItemsJustification = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_151_UniformGridLayoutItemsJustification.StaticInitializer = new StaticInitializer(StaticInitializer_151_UniformGridLayoutItemsJustification);

                    xamlType_151_UniformGridLayoutItemsJustification.AddEnumValue("Start", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Start);
                    xamlType_151_UniformGridLayoutItemsJustification.AddEnumValue("Center", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Center);
                    xamlType_151_UniformGridLayoutItemsJustification.AddEnumValue("End", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.End);
                    xamlType_151_UniformGridLayoutItemsJustification.AddEnumValue("SpaceAround", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceAround);
                    xamlType_151_UniformGridLayoutItemsJustification.AddEnumValue("SpaceBetween", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceBetween);
                    xamlType_151_UniformGridLayoutItemsJustification.AddEnumValue("SpaceEvenly", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceEvenly);
                systemBaseType = xamlType_151_UniformGridLayoutItemsJustification;
                break;

            case 152: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UniformGridLayoutItemsStretch
                XamlUserType xamlType_152_UniformGridLayoutItemsStretch;
                    xamlType_152_UniformGridLayoutItemsStretch = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    xamlType_152_UniformGridLayoutItemsStretch.StaticInitializer = new StaticInitializer(StaticInitializer_152_UniformGridLayoutItemsStretch);

                    xamlType_152_UniformGridLayoutItemsStretch.AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.None);
                    xamlType_152_UniformGridLayoutItemsStretch.AddEnumValue("Fill", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Fill);
                    xamlType_152_UniformGridLayoutItemsStretch.AddEnumValue("Uniform", global::Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Uniform);
                systemBaseType = xamlType_152_UniformGridLayoutItemsStretch;
                break;

            case 153: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}TrackBadgeStrip
                var xamlType_153_TrackBadgeStrip = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_153_TrackBadgeStrip;
                break;

            case 154: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}WrapPanel
                XamlUserType xamlType_154_WrapPanel;
                    xamlType_154_WrapPanel = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
                    xamlType_154_WrapPanel.Activator = new Activator(Activate_154_WrapPanel);
                    xamlType_154_WrapPanel.StaticInitializer = new StaticInitializer(StaticInitializer_154_WrapPanel);

                    xamlType_154_WrapPanel.AddMemberName("HorizontalSpacing");
                    xamlType_154_WrapPanel.AddMemberName("VerticalSpacing");
                    xamlType_154_WrapPanel.SetIsLocalType();
                systemBaseType = xamlType_154_WrapPanel;
                break;

            case 155: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UploadLinkCreateDialog
                XamlUserType xamlType_155_UploadLinkCreateDialog;
                    xamlType_155_UploadLinkCreateDialog = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    xamlType_155_UploadLinkCreateDialog.StaticInitializer = new StaticInitializer(StaticInitializer_155_UploadLinkCreateDialog);

                    xamlType_155_UploadLinkCreateDialog.SetIsLocalType();
                systemBaseType = xamlType_155_UploadLinkCreateDialog;
                break;

            case 156: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UploadLinkDetailView
                XamlUserType xamlType_156_UploadLinkDetailView;
                    xamlType_156_UploadLinkDetailView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_156_UploadLinkDetailView.Activator = new Activator(Activate_156_UploadLinkDetailView);
                    xamlType_156_UploadLinkDetailView.StaticInitializer = new StaticInitializer(StaticInitializer_156_UploadLinkDetailView);

                    xamlType_156_UploadLinkDetailView.SetIsLocalType();
                systemBaseType = xamlType_156_UploadLinkDetailView;
                break;

            case 157: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UploadLinksTable
                XamlUserType xamlType_157_UploadLinksTable;
                    xamlType_157_UploadLinksTable = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_157_UploadLinksTable.Activator = new Activator(Activate_157_UploadLinksTable);
                    xamlType_157_UploadLinksTable.StaticInitializer = new StaticInitializer(StaticInitializer_157_UploadLinksTable);

                    xamlType_157_UploadLinksTable.SetIsLocalType();
                systemBaseType = xamlType_157_UploadLinksTable;
                break;

            case 158: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UploadLinksUpgradeView
                XamlUserType xamlType_158_UploadLinksUpgradeView;
                    xamlType_158_UploadLinksUpgradeView = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_158_UploadLinksUpgradeView.Activator = new Activator(Activate_158_UploadLinksUpgradeView);
                    xamlType_158_UploadLinksUpgradeView.StaticInitializer = new StaticInitializer(StaticInitializer_158_UploadLinksUpgradeView);

                    xamlType_158_UploadLinksUpgradeView.SetIsLocalType();
                systemBaseType = xamlType_158_UploadLinksUpgradeView;
                break;

            case 159: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UploadProgressRing
                XamlUserType xamlType_159_UploadProgressRing;
                    xamlType_159_UploadProgressRing = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_159_UploadProgressRing.Activator = new Activator(Activate_159_UploadProgressRing);
                    xamlType_159_UploadProgressRing.StaticInitializer = new StaticInitializer(StaticInitializer_159_UploadProgressRing);

                    xamlType_159_UploadProgressRing.AddMemberName("Fraction");
                    xamlType_159_UploadProgressRing.AddMemberName("FillBrush");
                    xamlType_159_UploadProgressRing.SetIsLocalType();
                systemBaseType = xamlType_159_UploadProgressRing;
                break;

            case 160: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}UploadLinkPage
                XamlUserType xamlType_160_UploadLinkPage;
                    xamlType_160_UploadLinkPage = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    xamlType_160_UploadLinkPage.Activator = new Activator(Activate_160_UploadLinkPage);
                    xamlType_160_UploadLinkPage.StaticInitializer = new StaticInitializer(StaticInitializer_160_UploadLinkPage);

                    xamlType_160_UploadLinkPage.SetIsLocalType();
                systemBaseType = xamlType_160_UploadLinkPage;
                break;

            case 161: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}MainWindow
                XamlUserType xamlType_161_MainWindow;
                    xamlType_161_MainWindow = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    xamlType_161_MainWindow.StaticInitializer = new StaticInitializer(StaticInitializer_161_MainWindow);

                    xamlType_161_MainWindow.SetIsLocalType();
                systemBaseType = xamlType_161_MainWindow;
                break;

            case 162: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}TreeViewNode
                var xamlType_162_TreeViewNode = new XamlSystemBaseType(typeName, userType);

                systemBaseType = xamlType_162_TreeViewNode;
                break;

            case 163: // {http://schemas.microsoft.com/winfx/2006/xaml/presentation}TreeViewNode
                XamlUserType xamlType_163_TreeViewNode;
                    xamlType_163_TreeViewNode = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    xamlType_163_TreeViewNode.Activator = new Activator(Activate_163_TreeViewNode);
                    xamlType_163_TreeViewNode.StaticInitializer = new StaticInitializer(StaticInitializer_163_TreeViewNode);

                    xamlType_163_TreeViewNode.AddMemberName("Children");
                    xamlType_163_TreeViewNode.AddMemberName("Content");
                    xamlType_163_TreeViewNode.AddMemberName("Depth");
                    xamlType_163_TreeViewNode.AddMemberName("HasChildren");
                    xamlType_163_TreeViewNode.AddMemberName("HasUnrealizedChildren");
                    xamlType_163_TreeViewNode.AddMemberName("IsExpanded");
                    xamlType_163_TreeViewNode.AddMemberName("Parent");
                    xamlType_163_TreeViewNode.SetIsBindable();
                systemBaseType = xamlType_163_TreeViewNode;
                break;

            case 164: // IList<TreeViewNode>
                XamlUserType xamlType_164_IList;
                    xamlType_164_IList = new XamlUserType(this, typeName, userType, null);
                    xamlType_164_IList.StaticInitializer = new StaticInitializer(StaticInitializer_164_IList);
                    xamlType_164_IList.CollectionAdd = new AddToCollection(VectorAdd_164_IList);

                    xamlType_164_IList.SetIsReturnTypeStub();
                systemBaseType = xamlType_164_IList;
                break;
            }
            return systemBaseType;
        }
    }
}

#pragma warning restore 1591

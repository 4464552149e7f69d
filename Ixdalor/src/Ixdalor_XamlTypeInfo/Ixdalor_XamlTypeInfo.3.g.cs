#pragma warning disable 1591
namespace Ixdalor.Ixdalor_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if(_otherProviders is null)
                {
                    global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> otherProviders 
                        = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider noaProvider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    otherProviders.Add(noaProvider);
                    _otherProviders = otherProviders;
                }
                return _otherProviders;
            }
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType providerType = null;
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider prov in OtherProviders)
            {
                xamlType = prov.GetXamlType(typeName);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    
                    providerType = xamlType;                    
                }
            }
            return providerType;
        }

        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType providerType = null;
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider prov in OtherProviders)
            {
                xamlType = prov.GetXamlType(type);
                if(xamlType != null)
                {
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    
                    providerType = xamlType;                    
                }
            }
            return providerType;
        }
        private object get_0_XamlControlsResources_UseCompactResources(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance);
            return that.UseCompactResources;
        }
        private void set_0_XamlControlsResources_UseCompactResources(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = ((global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance);
            that.UseCompactResources = (global::System.Boolean)Value;
        }
        private object get_1_ProgressRing_IsActive(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            return that.IsActive;
        }
        private void set_1_ProgressRing_IsActive(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            that.IsActive = (global::System.Boolean)Value;
        }
        private object get_2_ProgressRing_IsIndeterminate(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            return that.IsIndeterminate;
        }
        private void set_2_ProgressRing_IsIndeterminate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            that.IsIndeterminate = (global::System.Boolean)Value;
        }
        private object get_3_ProgressRing_Maximum(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            return that.Maximum;
        }
        private void set_3_ProgressRing_Maximum(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            that.Maximum = (global::System.Double)Value;
        }
        private object get_4_ProgressRing_Minimum(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            return that.Minimum;
        }
        private void set_4_ProgressRing_Minimum(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            that.Minimum = (global::System.Double)Value;
        }
        private object get_5_ProgressRing_TemplateSettings(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            return that.TemplateSettings;
        }
        private object get_6_ProgressRing_Value(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            return that.Value;
        }
        private void set_6_ProgressRing_Value(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressRing that = ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance);
            that.Value = (global::System.Double)Value;
        }
        private object get_7_SupportPanel_IsOpen(object instance)
        {
            global::Ixdalor.Features.Support.SupportPanel that = ((global::Ixdalor.Features.Support.SupportPanel)instance);
            return that.IsOpen;
        }
        private object get_8_ActivityStrip_ActiveSection(object instance)
        {
            global::Ixdalor.Core.Components.ActivityStrip that = ((global::Ixdalor.Core.Components.ActivityStrip)instance);
            return that.ActiveSection;
        }
        private object get_9_ShortcutsOverlay_IsOpen(object instance)
        {
            global::Ixdalor.Features.Shortcuts.Views.ShortcutsOverlay that = ((global::Ixdalor.Features.Shortcuts.Views.ShortcutsOverlay)instance);
            return that.IsOpen;
        }
        private object get_10_FileBrowserHostView_ViewModel(object instance)
        {
            global::Ixdalor.Features.FileBrowser.FileBrowserHostView that = ((global::Ixdalor.Features.FileBrowser.FileBrowserHostView)instance);
            return that.ViewModel;
        }
        private object get_11_FileBrowserHostView_ZoomPreempt(object instance)
        {
            global::Ixdalor.Features.FileBrowser.FileBrowserHostView that = ((global::Ixdalor.Features.FileBrowser.FileBrowserHostView)instance);
            return that.ZoomPreempt;
        }
        private void set_11_FileBrowserHostView_ZoomPreempt(object instance, object Value)
        {
            global::Ixdalor.Features.FileBrowser.FileBrowserHostView that = ((global::Ixdalor.Features.FileBrowser.FileBrowserHostView)instance);
            that.ZoomPreempt = (global::System.Func<global::System.Int32, global::System.Boolean>)Value;
        }
        private object get_12_CommentsPanelView_List(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentsPanelView that = ((global::Ixdalor.Features.Comments.Views.CommentsPanelView)instance);
            return that.List;
        }
        private object get_13_CommentsPanelView_Composer(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentsPanelView that = ((global::Ixdalor.Features.Comments.Views.CommentsPanelView)instance);
            return that.Composer;
        }
        private object get_14_DetailPanelView_IsShowingImage(object instance)
        {
            global::Ixdalor.Features.DetailPanel.DetailPanelView that = ((global::Ixdalor.Features.DetailPanel.DetailPanelView)instance);
            return that.IsShowingImage;
        }
        private object get_15_DetailPanelView_IsPlaying(object instance)
        {
            global::Ixdalor.Features.DetailPanel.DetailPanelView that = ((global::Ixdalor.Features.DetailPanel.DetailPanelView)instance);
            return that.IsPlaying;
        }
        private object get_16_AvatarView_AvatarSize(object instance)
        {
            global::Ixdalor.Core.Components.AvatarView that = ((global::Ixdalor.Core.Components.AvatarView)instance);
            return that.AvatarSize;
        }
        private void set_16_AvatarView_AvatarSize(object instance, object Value)
        {
            global::Ixdalor.Core.Components.AvatarView that = ((global::Ixdalor.Core.Components.AvatarView)instance);
            that.AvatarSize = (global::System.Double)Value;
        }
        private object get_17_EmptyStateView_Glyph(object instance)
        {
            global::Ixdalor.Core.Components.EmptyStateView that = ((global::Ixdalor.Core.Components.EmptyStateView)instance);
            return that.Glyph;
        }
        private void set_17_EmptyStateView_Glyph(object instance, object Value)
        {
            global::Ixdalor.Core.Components.EmptyStateView that = ((global::Ixdalor.Core.Components.EmptyStateView)instance);
            that.Glyph = (global::System.String)Value;
        }
        private object get_18_EmptyStateView_Title(object instance)
        {
            global::Ixdalor.Core.Components.EmptyStateView that = ((global::Ixdalor.Core.Components.EmptyStateView)instance);
            return that.Title;
        }
        private void set_18_EmptyStateView_Title(object instance, object Value)
        {
            global::Ixdalor.Core.Components.EmptyStateView that = ((global::Ixdalor.Core.Components.EmptyStateView)instance);
            that.Title = (global::System.String)Value;
        }
        private object get_19_EmptyStateView_Caption(object instance)
        {
            global::Ixdalor.Core.Components.EmptyStateView that = ((global::Ixdalor.Core.Components.EmptyStateView)instance);
            return that.Caption;
        }
        private void set_19_EmptyStateView_Caption(object instance, object Value)
        {
            global::Ixdalor.Core.Components.EmptyStateView that = ((global::Ixdalor.Core.Components.EmptyStateView)instance);
            that.Caption = (global::System.String)Value;
        }
        private object get_20_QrCodeView_SaveTitle(object instance)
        {
            global::Ixdalor.Core.Components.QrCodeView that = ((global::Ixdalor.Core.Components.QrCodeView)instance);
            return that.SaveTitle;
        }
        private void set_20_QrCodeView_SaveTitle(object instance, object Value)
        {
            global::Ixdalor.Core.Components.QrCodeView that = ((global::Ixdalor.Core.Components.QrCodeView)instance);
            that.SaveTitle = (global::System.String)Value;
        }
        private object get_21_QrCodeView_OffersCopyImage(object instance)
        {
            global::Ixdalor.Core.Components.QrCodeView that = ((global::Ixdalor.Core.Components.QrCodeView)instance);
            return that.OffersCopyImage;
        }
        private void set_21_QrCodeView_OffersCopyImage(object instance, object Value)
        {
            global::Ixdalor.Core.Components.QrCodeView that = ((global::Ixdalor.Core.Components.QrCodeView)instance);
            that.OffersCopyImage = (global::System.Boolean)Value;
        }
        private object get_22_CommentTextEditor_Value(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            return that.Value;
        }
        private object get_23_CommentTextEditor_SubmitRequested(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            return that.SubmitRequested;
        }
        private void set_23_CommentTextEditor_SubmitRequested(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            that.SubmitRequested = (global::System.Func<global::System.Boolean>)Value;
        }
        private object get_24_CommentTextEditor_EscapeRequested(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            return that.EscapeRequested;
        }
        private void set_24_CommentTextEditor_EscapeRequested(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            that.EscapeRequested = (global::System.Func<global::System.Boolean>)Value;
        }
        private object get_25_CommentTextEditor_Placeholder(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            return that.Placeholder;
        }
        private void set_25_CommentTextEditor_Placeholder(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            that.Placeholder = (global::System.String)Value;
        }
        private object get_26_CommentTextEditor_MinEditorHeight(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            return that.MinEditorHeight;
        }
        private void set_26_CommentTextEditor_MinEditorHeight(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            that.MinEditorHeight = (global::System.Double)Value;
        }
        private object get_27_CommentTextEditor_MaxEditorHeight(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            return that.MaxEditorHeight;
        }
        private void set_27_CommentTextEditor_MaxEditorHeight(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            that.MaxEditorHeight = (global::System.Double)Value;
        }
        private object get_28_CommentTextEditor_LeadingExclusionWidth(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            return that.LeadingExclusionWidth;
        }
        private void set_28_CommentTextEditor_LeadingExclusionWidth(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentTextEditor that = ((global::Ixdalor.Features.Comments.Views.CommentTextEditor)instance);
            that.LeadingExclusionWidth = (global::System.Double)Value;
        }
        private object get_29_WrapPanel_HorizontalSpacing(object instance)
        {
            global::Ixdalor.Features.Invites.WrapPanel that = ((global::Ixdalor.Features.Invites.WrapPanel)instance);
            return that.HorizontalSpacing;
        }
        private void set_29_WrapPanel_HorizontalSpacing(object instance, object Value)
        {
            global::Ixdalor.Features.Invites.WrapPanel that = ((global::Ixdalor.Features.Invites.WrapPanel)instance);
            that.HorizontalSpacing = (global::System.Double)Value;
        }
        private object get_30_WrapPanel_VerticalSpacing(object instance)
        {
            global::Ixdalor.Features.Invites.WrapPanel that = ((global::Ixdalor.Features.Invites.WrapPanel)instance);
            return that.VerticalSpacing;
        }
        private void set_30_WrapPanel_VerticalSpacing(object instance, object Value)
        {
            global::Ixdalor.Features.Invites.WrapPanel that = ((global::Ixdalor.Features.Invites.WrapPanel)instance);
            that.VerticalSpacing = (global::System.Double)Value;
        }
        private object get_31_ItemsRepeater_ItemTemplate(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.ItemTemplate;
        }
        private void set_31_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            that.ItemTemplate = Value;
        }
        private object get_32_ItemsRepeater_Layout(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.Layout;
        }
        private void set_32_ItemsRepeater_Layout(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            that.Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        private object get_33_ItemsRepeater_Background(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.Background;
        }
        private void set_33_ItemsRepeater_Background(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            that.Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_34_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.HorizontalCacheLength;
        }
        private void set_34_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            that.HorizontalCacheLength = (global::System.Double)Value;
        }
        private object get_35_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.ItemTransitionProvider;
        }
        private void set_35_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            that.ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }
        private object get_36_ItemsRepeater_ItemsSource(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.ItemsSource;
        }
        private void set_36_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            that.ItemsSource = Value;
        }
        private object get_37_ItemsRepeater_ItemsSourceView(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.ItemsSourceView;
        }
        private object get_38_ItemsRepeater_VerticalCacheLength(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            return that.VerticalCacheLength;
        }
        private void set_38_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = ((global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance);
            that.VerticalCacheLength = (global::System.Double)Value;
        }
        private object get_39_StackLayout_Orientation(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.StackLayout that = ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance);
            return that.Orientation;
        }
        private void set_39_StackLayout_Orientation(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.StackLayout that = ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance);
            that.Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_40_StackLayout_Spacing(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.StackLayout that = ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance);
            return that.Spacing;
        }
        private void set_40_StackLayout_Spacing(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.StackLayout that = ((global::Microsoft.UI.Xaml.Controls.StackLayout)instance);
            that.Spacing = (global::System.Double)Value;
        }
        private object get_41_Layout_IndexBasedLayoutOrientation(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Layout that = ((global::Microsoft.UI.Xaml.Controls.Layout)instance);
            return that.IndexBasedLayoutOrientation;
        }
        private object get_42_CommentThreadCard_ShowsActionPill(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentThreadCard that = ((global::Ixdalor.Features.Comments.Views.CommentThreadCard)instance);
            return that.ShowsActionPill;
        }
        private object get_43_CommentThreadCard_CanReply(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentThreadCard that = ((global::Ixdalor.Features.Comments.Views.CommentThreadCard)instance);
            return that.CanReply;
        }
        private void set_43_CommentThreadCard_CanReply(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentThreadCard that = ((global::Ixdalor.Features.Comments.Views.CommentThreadCard)instance);
            that.CanReply = (global::System.Boolean)Value;
        }
        private object get_44_CommentThreadCard_CanResolve(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentThreadCard that = ((global::Ixdalor.Features.Comments.Views.CommentThreadCard)instance);
            return that.CanResolve;
        }
        private void set_44_CommentThreadCard_CanResolve(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentThreadCard that = ((global::Ixdalor.Features.Comments.Views.CommentThreadCard)instance);
            that.CanResolve = (global::System.Boolean)Value;
        }
        private object get_45_CommentThreadCard_ActionPill(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentThreadCard that = ((global::Ixdalor.Features.Comments.Views.CommentThreadCard)instance);
            return that.ActionPill;
        }
        private object get_46_CommentsListView_ViewerId(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            return that.ViewerId;
        }
        private void set_46_CommentsListView_ViewerId(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            that.ViewerId = (global::System.Nullable<global::System.Guid>)Value;
        }
        private object get_47_CommentsListView_CanReply(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            return that.CanReply;
        }
        private object get_48_CommentsListView_CanResolve(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            return that.CanResolve;
        }
        private object get_49_CommentsListView_LocallySeen(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            return that.LocallySeen;
        }
        private void set_49_CommentsListView_LocallySeen(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            that.LocallySeen = (global::System.Collections.Generic.IReadOnlySet<global::System.Guid>)Value;
        }
        private object get_50_CommentsListView_SelectedCommentId(object instance)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            return that.SelectedCommentId;
        }
        private void set_50_CommentsListView_SelectedCommentId(object instance, object Value)
        {
            global::Ixdalor.Features.Comments.Views.CommentsListView that = ((global::Ixdalor.Features.Comments.Views.CommentsListView)instance);
            that.SelectedCommentId = (global::System.Nullable<global::System.Guid>)Value;
        }
        private object get_51_RadioMenuFlyoutItem_GroupName(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem that = ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance);
            return that.GroupName;
        }
        private void set_51_RadioMenuFlyoutItem_GroupName(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem that = ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance);
            that.GroupName = (global::System.String)Value;
        }
        private object get_52_RadioMenuFlyoutItem_IsChecked(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem that = ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance);
            return that.IsChecked;
        }
        private void set_52_RadioMenuFlyoutItem_IsChecked(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem that = ((global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem)instance);
            that.IsChecked = (global::System.Boolean)Value;
        }
        private object get_53_RadioMenuFlyoutItem_AreCheckStatesEnabled(object instance)
        {
            return global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.GetAreCheckStatesEnabled((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance);
        }
        private void set_53_RadioMenuFlyoutItem_AreCheckStatesEnabled(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RadioMenuFlyoutItem.SetAreCheckStatesEnabled((global::Microsoft.UI.Xaml.Controls.MenuFlyoutSubItem)instance, (global::System.Boolean)Value);
        }
        private object get_54_Color_A(object instance)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            return that.A;
        }
        private void set_54_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.A = (global::System.Byte)Value;
        }
        private object get_55_Color_R(object instance)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            return that.R;
        }
        private void set_55_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.R = (global::System.Byte)Value;
        }
        private object get_56_Color_G(object instance)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            return that.G;
        }
        private void set_56_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.G = (global::System.Byte)Value;
        }
        private object get_57_Color_B(object instance)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            return that.B;
        }
        private void set_57_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = ((global::Windows.UI.Color)instance);
            that.B = (global::System.Byte)Value;
        }
        private object get_58_Thickness_Left(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            return that.Left;
        }
        private void set_58_Thickness_Left(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Left = (global::System.Double)Value;
        }
        private object get_59_Thickness_Top(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            return that.Top;
        }
        private void set_59_Thickness_Top(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Top = (global::System.Double)Value;
        }
        private object get_60_Thickness_Right(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            return that.Right;
        }
        private void set_60_Thickness_Right(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Right = (global::System.Double)Value;
        }
        private object get_61_Thickness_Bottom(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            return that.Bottom;
        }
        private void set_61_Thickness_Bottom(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = ((global::Microsoft.UI.Xaml.Thickness)instance);
            that.Bottom = (global::System.Double)Value;
        }
        private object get_62_PlayerChromeView_Session(object instance)
        {
            global::Ixdalor.Features.DetailPanel.Player.PlayerChromeView that = ((global::Ixdalor.Features.DetailPanel.Player.PlayerChromeView)instance);
            return that.Session;
        }
        private object get_63_ImageViewerView_IsFullscreen(object instance)
        {
            global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerView that = ((global::Ixdalor.Features.DetailPanel.ImageViewer.ImageViewerView)instance);
            return that.IsFullscreen;
        }
        private object get_64_ScrollView_Content(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.Content;
        }
        private void set_64_ScrollView_Content(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.Content = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_65_ScrollView_ZoomMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ZoomMode;
        }
        private void set_65_ScrollView_ZoomMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.ZoomMode = (global::Microsoft.UI.Xaml.Controls.ScrollingZoomMode)Value;
        }
        private object get_66_ScrollView_ContentOrientation(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ContentOrientation;
        }
        private void set_66_ScrollView_ContentOrientation(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.ContentOrientation = (global::Microsoft.UI.Xaml.Controls.ScrollingContentOrientation)Value;
        }
        private object get_67_ScrollView_HorizontalScrollBarVisibility(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.HorizontalScrollBarVisibility;
        }
        private void set_67_ScrollView_HorizontalScrollBarVisibility(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.HorizontalScrollBarVisibility = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility)Value;
        }
        private object get_68_ScrollView_VerticalScrollBarVisibility(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.VerticalScrollBarVisibility;
        }
        private void set_68_ScrollView_VerticalScrollBarVisibility(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.VerticalScrollBarVisibility = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility)Value;
        }
        private object get_69_ScrollView_ComputedHorizontalScrollBarVisibility(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ComputedHorizontalScrollBarVisibility;
        }
        private object get_70_ScrollView_ComputedHorizontalScrollMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ComputedHorizontalScrollMode;
        }
        private object get_71_ScrollView_ComputedVerticalScrollBarVisibility(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ComputedVerticalScrollBarVisibility;
        }
        private object get_72_ScrollView_ComputedVerticalScrollMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ComputedVerticalScrollMode;
        }
        private object get_73_ScrollView_CurrentAnchor(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.CurrentAnchor;
        }
        private object get_74_ScrollView_ExpressionAnimationSources(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ExpressionAnimationSources;
        }
        private object get_75_ScrollView_ExtentHeight(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ExtentHeight;
        }
        private object get_76_ScrollView_ExtentWidth(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ExtentWidth;
        }
        private object get_77_ScrollView_HorizontalAnchorRatio(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.HorizontalAnchorRatio;
        }
        private void set_77_ScrollView_HorizontalAnchorRatio(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.HorizontalAnchorRatio = (global::System.Double)Value;
        }
        private object get_78_ScrollView_HorizontalOffset(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.HorizontalOffset;
        }
        private object get_79_ScrollView_HorizontalScrollChainMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.HorizontalScrollChainMode;
        }
        private void set_79_ScrollView_HorizontalScrollChainMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.HorizontalScrollChainMode = (global::Microsoft.UI.Xaml.Controls.ScrollingChainMode)Value;
        }
        private object get_80_ScrollView_HorizontalScrollMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.HorizontalScrollMode;
        }
        private void set_80_ScrollView_HorizontalScrollMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.HorizontalScrollMode = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode)Value;
        }
        private object get_81_ScrollView_HorizontalScrollRailMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.HorizontalScrollRailMode;
        }
        private void set_81_ScrollView_HorizontalScrollRailMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.HorizontalScrollRailMode = (global::Microsoft.UI.Xaml.Controls.ScrollingRailMode)Value;
        }
        private object get_82_ScrollView_IgnoredInputKinds(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.IgnoredInputKinds;
        }
        private void set_82_ScrollView_IgnoredInputKinds(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.IgnoredInputKinds = (global::Microsoft.UI.Xaml.Controls.ScrollingInputKinds)Value;
        }
        private object get_83_ScrollView_MaxZoomFactor(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.MaxZoomFactor;
        }
        private void set_83_ScrollView_MaxZoomFactor(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.MaxZoomFactor = (global::System.Double)Value;
        }
        private object get_84_ScrollView_MinZoomFactor(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.MinZoomFactor;
        }
        private void set_84_ScrollView_MinZoomFactor(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.MinZoomFactor = (global::System.Double)Value;
        }
        private object get_85_ScrollView_ScrollPresenter(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ScrollPresenter;
        }
        private object get_86_ScrollPresenter_Content(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter that = ((global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter)instance);
            return that.Content;
        }
        private void set_86_ScrollPresenter_Content(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter that = ((global::Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter)instance);
            that.Content = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        private object get_87_ScrollView_ScrollableHeight(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ScrollableHeight;
        }
        private object get_88_ScrollView_ScrollableWidth(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ScrollableWidth;
        }
        private object get_89_ScrollView_State(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.State;
        }
        private object get_90_ScrollView_VerticalAnchorRatio(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.VerticalAnchorRatio;
        }
        private void set_90_ScrollView_VerticalAnchorRatio(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.VerticalAnchorRatio = (global::System.Double)Value;
        }
        private object get_91_ScrollView_VerticalOffset(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.VerticalOffset;
        }
        private object get_92_ScrollView_VerticalScrollChainMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.VerticalScrollChainMode;
        }
        private void set_92_ScrollView_VerticalScrollChainMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.VerticalScrollChainMode = (global::Microsoft.UI.Xaml.Controls.ScrollingChainMode)Value;
        }
        private object get_93_ScrollView_VerticalScrollMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.VerticalScrollMode;
        }
        private void set_93_ScrollView_VerticalScrollMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.VerticalScrollMode = (global::Microsoft.UI.Xaml.Controls.ScrollingScrollMode)Value;
        }
        private object get_94_ScrollView_VerticalScrollRailMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.VerticalScrollRailMode;
        }
        private void set_94_ScrollView_VerticalScrollRailMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            that.VerticalScrollRailMode = (global::Microsoft.UI.Xaml.Controls.ScrollingRailMode)Value;
        }
        private object get_95_ScrollView_ViewportHeight(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ViewportHeight;
        }
        private object get_96_ScrollView_ViewportWidth(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ScrollView that = ((global::Microsoft.UI.Xaml.Controls.ScrollView)instance);
            return that.ViewportWidth;
        }
    }
}
#pragma warning restore 1591

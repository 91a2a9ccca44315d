/*
 * Builds a ribbon group of eight bar items for the comparison section and turns each button click
 * into a parameterless public event. The check item is the exception: its event carries the new
 * Checked state. CreateGroupControl creates the items, registers them with the ribbon, links them
 * into the group in display order, styles them and then calls AddEvent, and RemoveEvent detaches
 * the same handlers. UpdateUI copies head settings from a ProfileGlobalInfo message into a
 * PageGroupWellHead that this class holds but does not link into the group. The two Set...Visible
 * methods let callers show or hide sets of items.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using Google.Protobuf;
using WellSectionUI.Properties;
using BELNEZA.WellProperty;
using UIRibbonPage.UIBase;
using UIRibbonPage.WellPageGroup;
using BELNEZA.Profile;

namespace WellSectionUI.UIRibbonGroup
{
    public class PageGroupContrastSection : UIRibbonGroupControl
    {
        /// <summary>
        /// Callback types for the group's commands; apart from ShowContrastToolBarDeleagate they
        /// take no arguments, so a subscriber learns only that the button was pressed.
        /// </summary>
        public delegate void ShowAddSmallLayerNodeDeleagate();
        public delegate void ExportSmallLayerConnectStateDeleagate();
        public delegate void ImportSmallLayerConnectStateDeleagate();
        public delegate void AutoConnectCurSmallLayerDeleagate();
        public delegate void DisAutoConnectCurSmallLayerDeleagate();
        /// <summary>
        /// Receives the check item's Checked value after it changes: true when the item has just
        /// been checked.
        /// </summary>
        public delegate void ShowContrastToolBarDeleagate(bool check);

        private BarButtonItem windowSetting;                        // 窗口设置
        /// <summary>
        /// Created alongside the buttons but never added to this group's ItemLinks; callers reach
        /// it through GroupWellHead, and UpdateUI feeds it head settings.
        /// </summary>
        private PageGroupWellHead wellHeadPageGroup;                // 井头样式设置
        private BarButtonItem addSmallLayerNode;                    // 新建对比
        private BarButtonItem AutoConnectCurSmallLayer;             // 自动连线
        private BarButtonItem DisAutoConnectCurSmallLayer;          // 取消连线
        private BarButtonItem ImportSmallLayerConnectState;         // 导入连线关系
        private BarButtonItem ExportSmallLayerConnectState;         // 导出连线关系
        /// <summary>
        /// Public and a check item, so it keeps a Checked state that outside code can read or set;
        /// any change of that state raises ShowContrastToolBarEvent.
        /// </summary>
        public BarCheckItem contrastToolBar;                      // 地层对比  
        private BarButtonItem sectionSetting;                       // 剖面设置

        public event DelegateEvent.DelegateDeclare.XSectionSettingClickDelegate XSectionSettingClickEvent;
        public event DelegateEvent.DelegateDeclare.SectionWndSettingClickDelegate SectionWndSettingClickEvent;
        //新建对比
        public event ShowAddSmallLayerNodeDeleagate ShowAddSmallLayerNodeEvent;  
        //自动连线 
        public event AutoConnectCurSmallLayerDeleagate AutoConnectCurSmallLayerEvent;                   
        //取消连线
        public event DisAutoConnectCurSmallLayerDeleagate DisAutoConnectCurSmallLayerEvent;             
        //导入连线关系
        public event ImportSmallLayerConnectStateDeleagate ImportSmallLayerConnectStateEvent;            
        //导出连线关系
        public event ExportSmallLayerConnectStateDeleagate ExportSmallLayerConnectStateEvent;              
        //地层对比
        public event ShowContrastToolBarDeleagate ShowContrastToolBarEvent;                              
       
        public PageGroupContrastSection(DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
            : base(ribbon)
        {
        }
        /// <summary>
        /// Builds in a fixed order: create the items, register them with the ribbon, link them into
        /// this group, set captions, names, alignment, style and images, then attach handlers.
        /// Every field is assigned here and nowhere else, so the handlers, UpdateUI and
        /// GroupWellHead all depend on this method having run.
        /// </summary>
        protected override void CreateGroupControl(DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
        {
            // Sets the group caption and hides the small button in the group caption bar.
            this.Text = "对比剖面";
            this.ShowCaptionButton = false;
            windowSetting = new BarButtonItem();
            addSmallLayerNode = new BarButtonItem();
            AutoConnectCurSmallLayer = new BarButtonItem();
            DisAutoConnectCurSmallLayer = new BarButtonItem();
            ImportSmallLayerConnectState = new BarButtonItem();
            ExportSmallLayerConnectState = new BarButtonItem();
            contrastToolBar = new BarCheckItem();
            sectionSetting = new BarButtonItem();          
            wellHeadPageGroup = new PageGroupWellHead(ribbon);

            // The items must belong to the ribbon's shared Items collection; the group itself
            // holds only links to them, which are added below.
            this.ribbon.Items.AddRange(new BarItem[] {
                windowSetting, addSmallLayerNode, AutoConnectCurSmallLayer,
                DisAutoConnectCurSmallLayer, ImportSmallLayerConnectState,ExportSmallLayerConnectState,
                contrastToolBar, sectionSetting});

            // Link order sets display order. The true argument on the import and check item links
            // begins a new visual group, giving three clusters: window, new, auto and cancel
            // connect; import and export; contrast and section.
            ItemLinks.Add(windowSetting);
            ItemLinks.Add(addSmallLayerNode);
            ItemLinks.Add(AutoConnectCurSmallLayer);
            ItemLinks.Add(DisAutoConnectCurSmallLayer);
            ItemLinks.Add(ImportSmallLayerConnectState, true);
            ItemLinks.Add(ExportSmallLayerConnectState);
            ItemLinks.Add(contrastToolBar, true);
            ItemLinks.Add(sectionSetting);

            windowSetting.Caption = "窗口设置";
            windowSetting.Name = "windowSetting";
            // The four Large, left-aligned items (window, new comparison, contrast, section) show
            // as big buttons. The four connection items below set only right alignment and keep
            // the default ribbon style.
            windowSetting.Alignment = BarItemLinkAlignment.Left;
            windowSetting.RibbonStyle = RibbonItemStyles.Large;
            windowSetting.ImageOptions.Image = Resources._00_公共_窗口设置;

            addSmallLayerNode.Caption = "新建对比";
            addSmallLayerNode.Name = "addSmallLayerNode";
            addSmallLayerNode.Alignment = BarItemLinkAlignment.Left;
            addSmallLayerNode.RibbonStyle = RibbonItemStyles.Large;
            // The same image resource is used for the auto and cancel connect buttons and for
            // sectionSetting, so these buttons differ only by caption.
            addSmallLayerNode.ImageOptions.Image = Resources._08_地层对比_剖面设置;

            AutoConnectCurSmallLayer.Caption = "自动连线";
            AutoConnectCurSmallLayer.Alignment = BarItemLinkAlignment.Right;
            AutoConnectCurSmallLayer.Name = "AutoConnectCurSmallLayer";
            AutoConnectCurSmallLayer.ImageOptions.Image = Resources._08_地层对比_剖面设置;

            DisAutoConnectCurSmallLayer.Caption = "取消连线";
            DisAutoConnectCurSmallLayer.Alignment = BarItemLinkAlignment.Right;
            DisAutoConnectCurSmallLayer.Name = "DisAutoConnectCurSmallLayer";
            DisAutoConnectCurSmallLayer.ImageOptions.Image = Resources._08_地层对比_剖面设置;

            // The caption is empty so only the icon shows; the SuperTip title supplies the name on
            // hover, and the export button follows the same pattern.
            ImportSmallLayerConnectState.Caption = "";
            ImportSmallLayerConnectState.Alignment = BarItemLinkAlignment.Right;
            ImportSmallLayerConnectState.Name = "ImportSmallLayerConnectState";
            ImportSmallLayerConnectState.ImageOptions.Image = Resources._00_公共_导入;
            ImportSmallLayerConnectState.SuperTip = new SuperToolTip();
            ImportSmallLayerConnectState.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "导入连线关系" });

            ExportSmallLayerConnectState.Caption = "";
            ExportSmallLayerConnectState.Alignment = BarItemLinkAlignment.Right;
            ExportSmallLayerConnectState.Name = "ExportSmallLayerConnectState";
            ExportSmallLayerConnectState.ImageOptions.Image = Resources._00_公共_导出;
            ExportSmallLayerConnectState.SuperTip = new SuperToolTip();
            ExportSmallLayerConnectState.SuperTip.Items.Add(new ToolTipTitleItem() { Text = "导出连线关系" });

            contrastToolBar.Caption = "地层对比";
            contrastToolBar.Name = "contrastToolBar";
            contrastToolBar.Alignment = BarItemLinkAlignment.Left;
            contrastToolBar.RibbonStyle = RibbonItemStyles.Large;
            contrastToolBar.ImageOptions.Image = Resources._08_地层对比_地层对比;

            sectionSetting.Caption = "剖面设置";
            sectionSetting.Name = "sectionSetting";
            sectionSetting.Alignment = BarItemLinkAlignment.Left;
            sectionSetting.RibbonStyle = RibbonItemStyles.Large;
            sectionSetting.ImageOptions.Image = Resources._08_地层对比_剖面设置;

            AddEvent();
        }

        /// <summary>
        /// Attaches one handler per item; RemoveEvent detaches exactly this set, so an item added
        /// here needs a matching line there.
        /// </summary>
        protected override void AddEvent()
        {
            windowSetting.ItemClick += WindowSetting_ItemClick;
            addSmallLayerNode.ItemClick += AddSmallLayerNode_ItemClick;
            AutoConnectCurSmallLayer.ItemClick += AutoConnectCurSmallLayer_ItemClick;
            DisAutoConnectCurSmallLayer.ItemClick += DisAutoConnectCurSmallLayer_ItemClick;
            ImportSmallLayerConnectState.ItemClick += ImportSmallLayerConnectState_ItemClick;
            ExportSmallLayerConnectState.ItemClick += ExportSmallLayerConnectState_ItemClick;
            // Listens to CheckedChanged instead of ItemClick, so the event follows every change of
            // Checked, including one made in code through the public field.
            contrastToolBar.CheckedChanged += ContrastToolBar_CheckedChanged;
            sectionSetting.ItemClick += SectionSetting_ItemClick;
        }
        /// <summary>
        /// Expects message to be a ProfileGlobalInfo. Only HeadSetting.HeadHeight and HeadStyle are
        /// copied into a new PropertyTemplate; other template values stay as a fresh instance has
        /// them, and isPorperty is not used.
        /// </summary>
        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
            var global = message as ProfileGlobalInfo;

            var headProp = new PropertyTemplate();
            headProp.HeadHeight = global.HeadSetting.HeadHeight;
            headProp.HeadStyle = global.HeadSetting.HeadStyle;
            wellHeadPageGroup.UpdateUI(headProp);
        }

        /// <summary>
        /// Shows or hides the five comparison-link items as one set: true sets Always and false
        /// sets Never. windowSetting, contrastToolBar and sectionSetting are left untouched.
        /// </summary>
        public void SetSmallLayerItemsVisible(bool flag)
        {
            if (flag)
            {
                addSmallLayerNode.Visibility = BarItemVisibility.Always;
                AutoConnectCurSmallLayer.Visibility = BarItemVisibility.Always;
                DisAutoConnectCurSmallLayer.Visibility = BarItemVisibility.Always;
                ImportSmallLayerConnectState.Visibility = BarItemVisibility.Always;
                ExportSmallLayerConnectState.Visibility = BarItemVisibility.Always;
            }
            else
            {
                addSmallLayerNode.Visibility = BarItemVisibility.Never;
                AutoConnectCurSmallLayer.Visibility = BarItemVisibility.Never;
                DisAutoConnectCurSmallLayer.Visibility = BarItemVisibility.Never;
                ImportSmallLayerConnectState.Visibility = BarItemVisibility.Never;
                ExportSmallLayerConnectState.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Affects only contrastToolBar, independently of SetSmallLayerItemsVisible; changing
        /// Visibility leaves Checked as it is, so no ShowContrastToolBarEvent is raised.
        /// </summary>
        public void SetContrastToolBarVisible(bool flag)
        {
            if (flag)
            {
                contrastToolBar.Visibility = BarItemVisibility.Always;
            }
            else
            {
                contrastToolBar.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// 窗口视图
        /// </summary>
        private void WindowSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Like the other button handlers below, this one keeps no state and forwards straight
            // to its public event, here SectionWndSettingClickEvent.
            SectionWndSettingClickEvent();
        }
        /// <summary>
        /// 地层对比
        /// </summary>
        private void ContrastToolBar_ItemClick(object sender, ItemClickEventArgs e)
        {           
        }

        /// <summary>
        /// 新建对比
        /// </summary>
        private void AddSmallLayerNode_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowAddSmallLayerNodeEvent();
        }

        /// <summary>
        /// 自动连线 
        /// </summary>
        private void AutoConnectCurSmallLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            AutoConnectCurSmallLayerEvent();
        }

        /// <summary>
        /// 取消连线
        /// </summary>
        private void DisAutoConnectCurSmallLayer_ItemClick(object sender, ItemClickEventArgs e)
        {
            DisAutoConnectCurSmallLayerEvent();
        }

        /// <summary>
        /// 导入连线关系
        /// </summary>
        private void ImportSmallLayerConnectState_ItemClick(object sender, ItemClickEventArgs e)
        {
            ImportSmallLayerConnectStateEvent();
        }

        /// <summary>
        /// 导出连线关系
        /// </summary>
        private void ExportSmallLayerConnectState_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportSmallLayerConnectStateEvent();
        }

        private void ContrastToolBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // Reads Checked after the change, so checking the item passes true and unchecking it
            // passes false.
            ShowContrastToolBarEvent(contrastToolBar.Checked);
        }

        /// <summary>
        /// 对比剖面设置
        /// </summary>
        private void SectionSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The section button raises XSectionSettingClickEvent; SectionWndSettingClickEvent
            // belongs to the window button.
            XSectionSettingClickEvent();
        }

        /// <summary>
        /// Mirrors AddEvent line for line; removing a handler that is not attached has no effect.
        /// </summary>
        protected override void RemoveEvent()
        {
            windowSetting.ItemClick -= WindowSetting_ItemClick;
            addSmallLayerNode.ItemClick -= AddSmallLayerNode_ItemClick;
            AutoConnectCurSmallLayer.ItemClick -= AutoConnectCurSmallLayer_ItemClick;
            DisAutoConnectCurSmallLayer.ItemClick -= DisAutoConnectCurSmallLayer_ItemClick;
            ImportSmallLayerConnectState.ItemClick -= ImportSmallLayerConnectState_ItemClick;
            ExportSmallLayerConnectState.ItemClick -= ExportSmallLayerConnectState_ItemClick;
            contrastToolBar.CheckedChanged -= ContrastToolBar_CheckedChanged;
            sectionSetting.ItemClick -= SectionSetting_ItemClick;
        }

        /// <summary>
        /// 井头窗口视图，编辑管理工具集
        /// </summary>
        public PageGroupWellHead GroupWellHead
        {
            // Returns the instance made in CreateGroupControl, or null if that method has not run.
            get
            {
                return wellHeadPageGroup;
            }
        }
    }
}

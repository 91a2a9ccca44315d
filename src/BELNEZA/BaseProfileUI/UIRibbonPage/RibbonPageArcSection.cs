/*
 * Builds the ribbon page for arc-shaped sections by taking the strata comparison page and adding a
 * layer-system group. PageGroupStratumLayer holds a layer drop-down and a location-line button,
 * and gets all of its data through events. Opening the drop-down reloads its names from
 * GetLayerTableListEvent. Picking a name raises CreateStratumEvent with that name. The button
 * reads the profile's global info and location columns, then opens LocationLineSetForm and passes
 * ModifyConnectModeEvent on to it. DelegateDeclare holds the delegate types these events use.
 */
using System.Collections.Generic;
using BELNEZA.BaseWellUI;
using BELNEZAProjectManage;
using BELNEZA.ModuleInterface;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using UIRibbonPage.UIBase;
using UIRibbonPage.WellPageGroup;


namespace BELNEZA.BaseProfileUI.UIRibbonPage
{
    /// <summary>
    /// 弧形剖面控件
    /// </summary>
    public class RibbonPageArcSection : WellSectionUI.UIRibbonPage.RibbonPageSection
    {
        public RibbonPageArcSection(RibbonControl ribbon)
            : base(ribbon)
        {
        }
        /// <summary>
        /// Left empty because the arc page wires no handlers of its own; the added group subscribes
        /// its own items inside its CreateGroupControl.
        /// </summary>
        protected override void AddEvent()
        {
        }

        protected override void RemoveEvent()
        {
        }
        protected override void CreatePageControl(RibbonControl ribbon)
        {
            //创建剖面页面
            base.CreatePageControl(ribbon);
            // Assigns the stratumLayerGroup field declared in RibbonPageSection, which the base
            // page never creates, so StratumlayerGroup returns this instance on the arc page.
            stratumLayerGroup = new BELNEZA.BaseProfileUI.UIRibbonGroup.PageGroupStratumLayer(ribbon);
            // base.CreatePageControl has already added ten groups (template, contrast, vertical
            // scale, horizontal scale, export, ...), so index 4 places this group after horizontal
            // scale and before export; it must run after the base call, because Insert at 4 needs
            // at least four groups to exist.
            Groups.Insert(4, stratumLayerGroup);
            AddEvent();
        }

        /// <summary>
        /// 依据界面数据更新页面UI
        /// </summary>
        /// <param name="message"></param>
        /// <param name="isPorperty"></param>
        public override void UpdateUI(Google.Protobuf.IMessage message, bool isPorperty = true)
        {
            base.UpdateUI(message, isPorperty);
            // Forwards the same message and flag so the layer group is refreshed together with the
            // base groups.
            stratumLayerGroup.UpdateUI(message, isPorperty);
        }
    }
}

namespace BELNEZA.BaseProfileUI.UIRibbonGroup
{
    /// <summary>
    /// 连层体系页面组
    /// </summary>
    public class PageGroupStratumLayer : UIRibbonGroupControl
    {
        private BarHeaderItem LayerHeadItem;
        private BarEditItem LayerListItem;
        /// <summary>
        /// Editor repository behind LayerListItem; its Items are the layer names shown in the
        /// drop-down.
        /// </summary>
        private RepositoryItemComboBox rperepositoryLayerItemComboBox;
        private BarButtonItem LocationLineItem;
        public PageGroupStratumLayer(RibbonControl ribbon)
            : base(ribbon, 0)
        {
        }
        #region 事件定义
        //获取层位列表
        public event DelegateEvent.DelegateDeclare.GetLayerTableListDelegate GetLayerTableListEvent;
        /// <summary>
        /// Raised with the chosen layer name when the drop-down value changes.
        /// </summary>
        public event DelegateEvent.DelegateDeclare.CreateStratumDelegate CreateStratumEvent;
        /// <summary>
        /// These two supply the data for the location-line dialog, while the handlers of
        /// ModifyConnectModeEvent are handed to that dialog.
        /// </summary>
        public event DelegateEvent.DelegateDeclare.GetProfileGlobalInfoDelegate GetProfileGlobalInfoEvent;
        public event DelegateEvent.DelegateDeclare.GetLocLineColNamesDeleagte GetLocLineColNamesEvent;
        public event DelegateEvent.DelegateDeclare.ModifyConnectModeDelegate ModifyConnectModeEvent;
        #endregion
        protected override void CreateGroupControl(RibbonControl ribbon)
        {
            // The items are created before they are linked and configured; AddEvent at the end
            // subscribes to them, so it must stay after these constructors.
            LayerHeadItem = new BarHeaderItem();
            LayerListItem = new BarEditItem();
            LocationLineItem = new BarButtonItem();
            rperepositoryLayerItemComboBox = new RepositoryItemComboBox();

            ItemLinks.Add(LayerHeadItem);
            ItemLinks.Add(LayerListItem);
            // The true argument begins a new link group, which separates the button from the
            // header and drop-down.
            ItemLinks.Add(LocationLineItem, true);

            LayerHeadItem.Caption = "连层体系";
            LayerHeadItem.Id = 4;
            LayerHeadItem.Name = "layerHeadItem";

            // Binding the combo repository makes LayerListItem an in-ribbon drop-down.
            LayerListItem.Edit = rperepositoryLayerItemComboBox;
            LayerListItem.Id = 1;
            LayerListItem.Name = "LayerListItem";
            LayerListItem.Width = 80;

            LocationLineItem.Caption = "定位线设置";
            LocationLineItem.Name = "LocationLineItem";
            LocationLineItem.LargeWidth = 80;
            LocationLineItem.RibbonStyle = RibbonItemStyles.Large;

            rperepositoryLayerItemComboBox.AutoHeight = false;
            rperepositoryLayerItemComboBox.Name = "rperepositoryLayerItemComboBox";

            // Registers the items in the ribbon's item collection as well as linking them into
            // this group.
            ribbon.Items.AddRange(new BarItem[] { LayerHeadItem, LayerListItem, LocationLineItem });
            AddEvent();
        }

        /// <summary>
        /// 初始化层名列表
        /// </summary>
        protected void InitStratumLayerList()
        {
            // Clearing first stops names from piling up across opens; each open rebuilds the list
            // from the event result, and duplicates are not removed.
            rperepositoryLayerItemComboBox.Items.Clear();
            // The event is invoked directly, so a handler must be attached before the drop-down is
            // first opened.
            List<string> list = GetLayerTableListEvent();
            rperepositoryLayerItemComboBox.Items.AddRange(list);
        }

        public override void UpdateUI(Google.Protobuf.IMessage message, bool isPorperty = true)
        {
        }

        protected override void AddEvent()
        {
            LayerListItem.ShowingEditor += new ItemCancelEventHandler(LayerListItem_ShowingEditor);
            LayerListItem.EditValueChanged += new System.EventHandler(LayerListItem_EditValueChanged);
            LocationLineItem.ItemClick += new ItemClickEventHandler(LocationLineItem_ItemClick);

        }

        protected override void RemoveEvent()
        {
            // Each -= builds a new delegate, but it still removes the one added in AddEvent
            // because delegates compare equal by method and target.
            LayerListItem.ShowingEditor -= new ItemCancelEventHandler(LayerListItem_ShowingEditor);
            LayerListItem.EditValueChanged -= new System.EventHandler(LayerListItem_EditValueChanged);
            LocationLineItem.ItemClick -= new ItemClickEventHandler(LocationLineItem_ItemClick);
        }
        #region 自定义方法
        /// <summary>
        /// 连层事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayerListItem_EditValueChanged(object sender, System.EventArgs e)
        {
            // The selected item's text is passed on as the layer name.
            string layer = LayerListItem.EditValue.ToString();
            CreateStratumEvent(layer);
        }

        private void LocationLineItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both data sources are read again on every click, so the dialog opens with the
            // current connect mode and columns.
            BELNEZA.Profile.ProfileGlobalInfo globalInfo = GetProfileGlobalInfoEvent();

            List<WellSectionUI.Section.LocationColumn> locationColumns = GetLocLineColNamesEvent();

            // The using block disposes the form once the modal ShowDialog returns.
            using (WellSectionUI.Dialog.LocationLineSetForm locationLineSetForm = new WellSectionUI.Dialog.LocationLineSetForm(globalInfo.ConnectMode, locationColumns))
            {
                // Adds the current invocation list of this group's event to the form's event;
                // handlers subscribed to the group later do not reach an already open form, and an
                // empty event adds nothing.
                locationLineSetForm.ModifyConnectModeEvent += ModifyConnectModeEvent;
                locationLineSetForm.ShowDialog();
            }
        }
        /// <summary>
        /// 连层下拉框显示前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayerListItem_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            // Rebuilding just before the editor shows keeps the list in step with layers added
            // since the last open.
            InitStratumLayerList();
        }

        #endregion
    }
}

namespace DelegateEvent
{
    /// <summary>
    /// Holds only delegate signatures, which the ribbon pages and groups use for their events.
    /// </summary>
    public class DelegateDeclare
    {
        public delegate void RefreshUITemplateNameDelegate();

        public delegate void SectionWndSettingDelegate(BELNEZA.Profile.SectionWndSetting wndSetInfo, bool showemptycol);

        public delegate void SectionWndSettingClickDelegate();

        public delegate void XSectionSettingDelegate(BELNEZA.Profile.X_SectionSetting xsecSetting, BELNEZA.ModuleInterface.PropertyManager.Property.SectionWellSetting secWellSetting);

        public delegate void XSectionSettingClickDelegate();

        public delegate void SectionLevelingModeClickDelegate();

        public delegate void AutoConnectWellTopDelegate();

        public delegate void createSectionWellDelegate();

        public delegate void EditSectionDelegate(List<string> wellNames);

        public delegate void createGhostCurveDelegate();

        public delegate void DeleteWellDelegate(string wellname);

        public delegate void BindRtWellTrackDelegate(bool check, string wellCode);

        public delegate void CheckRtCurveDelegate(bool isChecked, BELNEZA.ModuleInterface.PropertyManager.Property.WellRtLogProperty prop);

        public delegate List<string> XSectionGetUsingLayerNamesDelegate();

        /// <summary>
        /// 删除相似剖面
        /// </summary>
        public delegate void DeleteContrastSectionDelegate(string sectionGuid, ProSubDirType proSubDirType);

        /// <summary>
        /// 同步相似剖面
        /// </summary>
        public delegate void SyncContrastSectionDelegate(BELNEZA.ModuleInterface.PropertyManager.Property.ContrastSectionProperty contrastSectionProp);

        public delegate void SyncScalingDelegate(bool sync);

        public delegate void SyncScrollingDelegate(bool sync);

        public delegate void RefreshAttribute(string tempName);

        public delegate void ModifyGlobalInfoDelegate(BELNEZA.Profile.ProfileGlobalInfo globalProp);

        /// <summary>
        /// 获取层位
        /// </summary>
        /// <returns></returns>
        public delegate List<string> GetLayerTableListDelegate();
        /// <summary>
        /// 创建地层文件
        /// </summary>
        public delegate void CreateStratumDelegate(string layer);

        public delegate List<string> GetWellNamesDelagate();
        //获取剖面全局属性
        public delegate BELNEZA.Profile.ProfileGlobalInfo GetProfileGlobalInfoDelegate();
        //修改剖面连接方式
        public delegate void ModifyConnectModeDelegate(BELNEZA.Profile.ConnectLineMode conMode);

        /// <summary>
        /// Returns the location columns that LocationLineItem_ItemClick passes to
        /// LocationLineSetForm.
        /// </summary>
        public delegate List<WellSectionUI.Section.LocationColumn> GetLocLineColNamesDeleagte();

    }
}

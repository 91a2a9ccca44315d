/*
 * Builds the vertical-scale ribbon group: a read-only domain combo, an editable scale combo, two
 * check items for synchronized scrolling and scaling, and a layer-align button. Each control
 * passes user input to the host through its own event or delegate. UpdateUI copies a
 * ProfileGlobalInfo into the controls with handlers detached, so a refresh from the model does not
 * come back as change events. Scale text of the form "1:N" is parsed into a float. A domain
 * selection is sent as its index in DomainUI.DomainList, followed by keepFlattenEvent. AddEvent
 * and RemoveEvent attach and detach the same five handlers and must stay paired.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Google.Protobuf;
using System;
using System.Windows.Forms;
using BELNEZA.BaseWellUI.UIDefine;
using BELNEZA.Profile;
using BELNEZA.Utility;
using UIRibbonPage.UIBase;

namespace WellSectionUI.UIRibbonGroup
{
    /// <summary>
    /// 页面组：纵向比例
    /// </summary>
    public class PageGroupVerticalScale : UIRibbonGroupControl
    {
        /// <summary>
        /// Receives the selected domain's position in DomainUI.DomainList, or -1 if the shown text
        /// is not found there.
        /// </summary>
        public delegate void ChangeDomainType(int depthType);

        /// <summary>
        /// Receives the number after the colon, e.g. 500 for "1:500", or 0 when the first list
        /// entry is chosen.
        /// </summary>
        public delegate void ChangeWellsScale(float yScale);

        /// <summary>
        /// Raised after every domain change, right after ChangeDominTypeEvent.
        /// </summary>
        public delegate void KeepFlattenSatet();

        /// <summary>
        /// This is a public field rather than an event, so any caller can replace or invoke it. The
        /// layer-align button invokes it directly, so it must be assigned.
        /// </summary>
        public Action LayerAlignItemEvent;

        /// <summary>
        /// 切换深度类型事件
        /// </summary>
        public event ChangeDomainType ChangeDominTypeEvent;

        public event KeepFlattenSatet keepFlattenEvent;

        /// <summary>
        /// 切换纵向比例事件
        /// </summary>
        public event ChangeWellsScale ChangeWellsScaleEvent;

        /// <summary>
        /// Receives the sync-scale item's new checked state after a user toggle.
        /// </summary>
        public event DelegateEvent.DelegateDeclare.SyncScalingDelegate SyncScalingEvent;

        /// <summary>
        /// Receives the sync-scroll item's checked state, either from a user toggle or from
        /// SyncScrollItem.
        /// </summary>
        public event DelegateEvent.DelegateDeclare.SyncScrollingDelegate SyncScrollingEvent;

        private DevExpress.XtraBars.BarEditItem DomainItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox DomainrperepositoryItemComboBox;
        /// <summary>
        /// Its EditValue is scale text such as "1:500", set by UpdateUI, chosen from the list or
        /// typed.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem verticalScaleItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox verticalScalerepositoryItemComboBox;
        private DevExpress.XtraBars.BarCheckItem syncScrollItem;
        private DevExpress.XtraBars.BarCheckItem syncScaleItem;
        private DevExpress.XtraBars.BarButtonItem layerAlignItem;

        public PageGroupVerticalScale(RibbonControl ribbon) : base(ribbon)
        {
        }

        /// <summary>
        /// Items are created, registered with ribbon.Items and linked into the group, and their
        /// editors are registered with ribbon.RepositoryItems before being configured. Handlers are
        /// attached last, so setup raises no events.
        /// </summary>
        protected override void CreateGroupControl(RibbonControl ribbon)
        {
            this.Text = "纵向比例";
            this.ShowCaptionButton = false;
            //
            // Init Domain
            //
            this.DomainItem = new DevExpress.XtraBars.BarEditItem();
            this.DomainrperepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            //
            // Init Vertical Scale
            //
            this.verticalScaleItem = new DevExpress.XtraBars.BarEditItem();
            this.verticalScalerepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

            this.syncScrollItem = new DevExpress.XtraBars.BarCheckItem();
            this.syncScaleItem = new DevExpress.XtraBars.BarCheckItem();
            layerAlignItem = new BarButtonItem();


            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {  this.DomainItem,  this.verticalScaleItem,  this.syncScrollItem, this.syncScaleItem, layerAlignItem});

            //
            // Add UI ITem
            //
            this.ItemLinks.Add(this.DomainItem);
            this.ItemLinks.Add(this.verticalScaleItem);    
            this.ItemLinks.Add(this.syncScrollItem);
            this.ItemLinks.Add(this.syncScaleItem);
            this.ItemLinks.Add(layerAlignItem);

            // Both combo editors are added to the ribbon's repository alongside the items that use
            // them.
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
           this.DomainrperepositoryItemComboBox, this.verticalScalerepositoryItemComboBox
            });
            
            //
            // depthTypeItem
            ///
            this.DomainItem.Edit = this.DomainrperepositoryItemComboBox;
            this.DomainItem.Name = "depthTypeItem";
            this.DomainItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.DomainItem.Width = 75;
            //
            // depthTyperepositoryItemComboBox
            //
            this.DomainrperepositoryItemComboBox.AutoHeight = false;
            this.DomainrperepositoryItemComboBox.Name = "depthTyperepositoryItemComboBox";
            // Domains can only be picked from DomainList, which the index lookup in
            // DomainItem_EditValueChanged relies on.
            this.DomainrperepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            DomainrperepositoryItemComboBox.Items.AddRange(DomainUI.DomainList);
            //
            // verticalScaleItem
            //
            this.verticalScaleItem.Edit = this.verticalScalerepositoryItemComboBox;
            this.verticalScaleItem.Name = "verticalScaleItem";
            this.verticalScaleItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            this.verticalScaleItem.Width = 75;
            //
            // verticalScalerepositoryItemComboBox
            //
            this.verticalScalerepositoryItemComboBox.AutoHeight = false;
            this.verticalScalerepositoryItemComboBox.Name = "verticalScalerepositoryItemComboBox";
            // TextEditStyle is left at its default here, so a custom scale can be typed besides
            // the list entries, and VerticalScaleItem_EditValueChanged parses both.
            this.verticalScalerepositoryItemComboBox.Items.AddRange(DomainUI.VerticalScaleList);

            //
            // syncScrollItem
            //
            this.syncScrollItem.Caption = "同步滚动";
            this.syncScrollItem.Hint = "同步滚动";
            this.syncScrollItem.Id = 2;
            this.syncScrollItem.Name = "syncScrollItem";
            this.syncScrollItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.syncScrollItem.ImageOptions.Image = global::WellSectionUI.Properties.Resources._08_地层对比_同步滚动;

            //
            // syncScaleItem
            //
            this.syncScaleItem.Caption = "同步比例";
            this.syncScaleItem.Hint = "同步比例";
            this.syncScaleItem.Id = 3;
            this.syncScaleItem.Name = "syncScaleItem";
            this.syncScaleItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.syncScaleItem.ImageOptions.Image = global::WellSectionUI.Properties.Resources._08_地层对比_同步比例;

            //
            // LayerAlignItem
            //
            layerAlignItem.Caption = "拉平方式";
            layerAlignItem.Hint = "拉平方式";
            layerAlignItem.Id = 4;
            layerAlignItem.Name = "layerAlignItem";
            layerAlignItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            layerAlignItem.ImageOptions.Image = global::WellSectionUI.Properties.Resources._08_地层对比_拉平方式;
            AddEvent();
        }

        /// <summary>
        /// 添加事件
        /// </summary>
        protected override void AddEvent()
        {
            this.DomainItem.EditValueChanged += new System.EventHandler(this.DomainItem_EditValueChanged);
            this.verticalScaleItem.EditValueChanged += new System.EventHandler(this.VerticalScaleItem_EditValueChanged);
            this.syncScaleItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SyncScaleItem_CheckedChanged);
            this.syncScrollItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.SyncScrollItem_CheckedChanged);
            this.layerAlignItem.ItemClick += LayerAlignItem_ItemClick;
        }

        private void LayerAlignItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            LayerAlignItemEvent();
        }

        private void SyncScrollItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            SyncScrollingEvent(this.syncScrollItem.Checked);
        }

        public void SyncScrollItem(bool sync)
        {
            // Raises SyncScrollingEvent only when the state really changes. Handlers are detached
            // while Checked is set, so the host is notified once.
            if(syncScrollItem.Checked!=sync)
            {
                RemoveEvent();
                syncScrollItem.Checked = sync;
                AddEvent();
                this.SyncScrollingEvent(sync);
            }
        }

        private void SyncScaleItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            SyncScalingEvent( this.syncScaleItem.Checked);
        }

        /// <summary>
        /// Mirrors AddEvent. Removing through a new delegate works because delegates to the same
        /// method on the same instance compare equal.
        /// </summary>
        protected override void RemoveEvent()
        {
            this.DomainItem.EditValueChanged -= new System.EventHandler(this.DomainItem_EditValueChanged);
            this.verticalScaleItem.EditValueChanged -= new System.EventHandler(this.VerticalScaleItem_EditValueChanged);
            this.syncScaleItem.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.SyncScaleItem_CheckedChanged);
            this.syncScrollItem.CheckedChanged -= new DevExpress.XtraBars.ItemClickEventHandler(this.SyncScrollItem_CheckedChanged);
            layerAlignItem.ItemClick -= LayerAlignItem_ItemClick;
        }

        /// <summary>
        /// Expects message to be a ProfileGlobalInfo. Its Yscale, Domain and Extens sync flags are
        /// copied into the controls with handlers detached, so no scale, domain or sync event is
        /// raised back to the host.
        /// </summary>
        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
            RemoveEvent();
            ProfileGlobalInfo info = message as ProfileGlobalInfo;
            // A Yscale of 500 is shown as "1:500", the same form
            // VerticalScaleItem_EditValueChanged parses.
            verticalScaleItem.EditValue = "1:"+info.Yscale;
            DomainItem.EditValue = DomainUI.GetDomainText((int)info.Domain);

            syncScaleItem.Checked = info.Extens.SyncScaling;
            syncScrollItem.Checked = info.Extens.SyncScrolling;
            AddEvent();
        }

        #region Methods

        /// <summary>
        /// The try block covers both the parsing and the ChangeWellsScaleEvent call, so an
        /// exception from either is logged rather than passed on.
        /// </summary>
        private void VerticalScaleItem_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                string yscale = verticalScaleItem.EditValue.ToString();
                float yscaleNum = 0;
                // The first list entry (index 0) skips parsing through the short-circuit and sends
                // 0. Any other text, listed or typed, is split on ':' and the part after it
                // parsed, so "1:750" sends 750 and "1:abc" is ignored. Text without a colon makes
                // [1] throw, and the exception is logged.
                if (verticalScalerepositoryItemComboBox.Items.IndexOf(yscale) != 0 && !float.TryParse(verticalScaleItem.EditValue.ToString().Split(':')[1], out yscaleNum))
                {//不是系统纵向比例
                    return;
                }
                ChangeWellsScaleEvent(yscaleNum);
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Error("深度切换异常！", ex);
            }
        }

        private void DomainItem_EditValueChanged(object sender, EventArgs e)
        {
            // The combo was filled from DomainList in the same order, so this index matches the
            // position of the chosen item.
            int depth = DomainUI.DomainList.IndexOf(DomainItem.EditValue.ToString());
            // The domain index is always sent before keepFlattenEvent is raised.
            ChangeDominTypeEvent(depth);
            keepFlattenEvent();
        }

        #endregion
    }
}

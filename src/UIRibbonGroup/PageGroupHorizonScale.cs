/*
 * Keeps a working ProfileGlobalInfo holding the horizontal comparison mode and scale and shows it
 * in two combo boxes. It sends that object through ModifyGlobalInfoEvent whenever the user changes
 * the type or the value. UpdateUI loads the working copy from a message with handlers detached, so
 * filling the controls raises nothing. The type combo's selected index decides the mode: index 0
 * means distance, stored in HorzContraMode.Dist, and any other index means scale, stored in
 * Xscale. A separate align button invokes the AlignModeItemEvent action.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using UIRibbonPage.UIBase;
using WellSectionUI.UIDefine;
using DevExpress.Utils.Drawing;
using WellSectionUI.Properties;
using Google.Protobuf;
using BELNEZA.Profile;

namespace WellSectionUI.UIRibbonGroup
{
    public class PageGroupHorizonScale : UIRibbonGroupControl
    {
        /// <summary>
        /// Working copy that the controls edit and that is passed whole to ModifyGlobalInfoEvent;
        /// after UpdateUI it carries only HorzContraMode and Xscale, with other fields at their
        /// defaults.
        /// </summary>
        private ProfileGlobalInfo m_global;
        /// <summary>
        /// Index of the selected type text in the type combo, set by UpdateHorizoScaleValueList. 0
        /// selects distance; any other value, including -1 for text not in the list, selects scale.
        /// </summary>
        private int m_horizonScaleType;
        /// <summary>
        /// Last value parsed from the value combo; it starts at 1 and is then copied into Dist or
        /// Xscale.
        /// </summary>
        private int m_horizonScaleValue = 1;

        //横向比例类型
        private BarEditItem HorizontalScaleType;
        private RepositoryItemComboBox HorzScaleTypeRerepositoryItemComboBox;
        //横向比例大小
        private BarEditItem HorizontalScaleValue;
        private RepositoryItemComboBox HorzScaleValueRepositoryItemComboBox;
        //对齐方式
        private BarButtonItem AlignModeItem;                        // 对齐方式
        
        public event DelegateEvent.DelegateDeclare.ModifyGlobalInfoDelegate ModifyGlobalInfoEvent;
        /// <summary>
        /// A public Action field rather than an event, so any caller may assign or replace it; the
        /// align button invokes it.
        /// </summary>
        public Action AlignModeItemEvent;

        public PageGroupHorizonScale(DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
            : base(ribbon)
        {
            m_global = new ProfileGlobalInfo();
        }

        protected override void CreateGroupControl(DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
        {
            this.Text = "横向比例";
            this.ShowCaptionButton = false;

            HorizontalScaleType = new BarEditItem();
            HorzScaleTypeRerepositoryItemComboBox = new RepositoryItemComboBox();
            HorizontalScaleValue = new BarEditItem();
            HorzScaleValueRepositoryItemComboBox = new RepositoryItemComboBox();
            AlignModeItem = new BarButtonItem();

            this.ribbon.Items.AddRange(new BarItem[] { HorizontalScaleType, HorizontalScaleValue, AlignModeItem });

            ItemLinks.Add(HorizontalScaleType);
            ItemLinks.Add(HorizontalScaleValue);
            ItemLinks.Add(AlignModeItem);

            //横向比例类型
            HorizontalScaleType.Edit = HorzScaleTypeRerepositoryItemComboBox;
            HorizontalScaleType.Name = "HorizontalScaleType";
            HorizontalScaleType.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            HorizontalScaleType.Width = 75;
            HorizontalScaleType.ImageOptions.Image  =global::WellSectionUI.Properties.Resources._08_地层对比_等距;

            HorzScaleTypeRerepositoryItemComboBox.AutoHeight = false;
            HorzScaleTypeRerepositoryItemComboBox.Name = "HorzScaleTypeRerepositoryItemComboBox";
            HorzScaleTypeRerepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // List order matters: UpdateUI selects entry 0 for distance mode and entry 1 for scale
            // mode.
            HorzScaleTypeRerepositoryItemComboBox.Items.AddRange(HorzScaleUI.DistanceType);

            //横向比例大小
            HorizontalScaleValue.Edit = HorzScaleValueRepositoryItemComboBox;
            HorizontalScaleValue.Name = "HorizontalScaleValue";
            HorizontalScaleValue.RibbonStyle = RibbonItemStyles.SmallWithoutText;
            HorizontalScaleValue.Width = 75;
            HorizontalScaleValue.ImageOptions.Image = global::WellSectionUI.Properties.Resources._08_地层对比_井间距离;

            HorzScaleValueRepositoryItemComboBox.AutoHeight = false;
            HorzScaleValueRepositoryItemComboBox.Name = "HorzScaleValueRepositoryItemComboBox";
            // Text editing is disabled, so the value handler only parses entries picked from the
            // current list.
            HorzScaleValueRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Filled with the scale list at build time; UpdateHorizoScaleValueList swaps in the
            // distance list when type index 0 is selected.
            HorzScaleValueRepositoryItemComboBox.Items.Clear();
            HorzScaleValueRepositoryItemComboBox.Items.AddRange(HorzScaleUI.HorzScale);

            // 对齐方式
            AlignModeItem.Caption = "对齐方式";
            AlignModeItem.Hint = "对齐方式";
            AlignModeItem.ImageOptions.Image = global::WellSectionUI.Properties.Resources._08_地层对比_对齐方式;
            AlignModeItem.Id = 2;
            AlignModeItem.Name = "AlignModeItem";
            AlignModeItem.RibbonStyle = RibbonItemStyles.SmallWithText;

            AddEvent();
        }
        protected override void AddEvent()
        {
            HorizontalScaleType.EditValueChanged += HorizontalScaleType_EditValueChanged;
            HorizontalScaleValue.EditValueChanged += HorizontalScaleValue_EditValueChanged;
            AlignModeItem.ItemClick += AlignModeItem_ItemClick;
        }
        protected override void RemoveEvent()
        {
            HorizontalScaleType.EditValueChanged -= HorizontalScaleType_EditValueChanged;
            HorizontalScaleValue.EditValueChanged -= HorizontalScaleValue_EditValueChanged;
            AlignModeItem.ItemClick -= AlignModeItem_ItemClick;
        }

        /// <summary>
        /// Handlers are detached first, because setting EditValue below would otherwise run the
        /// change handlers and echo the incoming values back through ModifyGlobalInfoEvent.
        /// HorzContraMode is deep-copied with Clone, so later edits to m_global leave the message
        /// untouched.
        /// </summary>
        public override void UpdateUI(IMessage message, bool isPorperty = true)
        {
            RemoveEvent();
            var global = message as ProfileGlobalInfo;
            m_global = NewGolbal();
            m_global.HorzContraMode = global.HorzContraMode.Clone();
            m_global.Xscale = global.Xscale;

            if (m_global.HorzContraMode.HorzType == HorzContraMode.Types.HorzShowType.Dist)
            {
                HorizontalScaleType.EditValue = HorzScaleUI.DistanceType[0];
                HorizontalScaleValue.EditValue = m_global.HorzContraMode.Dist;
            }
            else
            {
                HorizontalScaleType.EditValue = HorzScaleUI.DistanceType[1];
                HorizontalScaleValue.EditValue = m_global.Xscale.ToString();
            }
            // Must run before UpdateHorizonScaleType, which reads the m_horizonScaleType computed
            // here; it also refills the value list and resets the shown value from m_global.
            UpdateHorizoScaleValueList();
            UpdateHorizonScaleType();
            AddEvent();
        }

        private ProfileGlobalInfo NewGolbal()
        {
            return new ProfileGlobalInfo()
            {
                HorzContraMode = new HorzContraMode()
            };
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        private void AlignModeItem_ItemClick(object sender, ItemClickEventArgs e)
        {     
            AlignModeItemEvent();
        }

        /// <summary>
        /// 横向比例版型
        /// </summary>
        private void HorizontalScaleType_EditValueChanged(object sender, EventArgs e)
        {
            // Handlers stay detached while the value list is refilled and the value reset, so the
            // value handler does not fire and the global info is sent once, after the new mode is
            // written.
            RemoveEvent();
            UpdateHorizoScaleValueList();
            UpdateHorizonScaleType();
            ModifyGlobalInfoEvent(m_global);
            AddEvent();
        }

        /// <summary>
        /// 横向比例参数更改
        /// </summary>
        private void HorizontalScaleValue_EditValueChanged(object sender, EventArgs e)
        {
            var str = HorizontalScaleValue.EditValue.ToString();
            // Example: with type index 0 and selected text "200", Dist becomes 200; with index 1
            // the same text sets Xscale to 200. The other field keeps its earlier value.
            m_horizonScaleValue = Convert.ToInt32(str);
            if (m_horizonScaleType == 0)
            {
                m_global.HorzContraMode.Dist = m_horizonScaleValue;
            }
            else
            {
                m_global.Xscale = m_horizonScaleValue;
            }
            ModifyGlobalInfoEvent(m_global);
        }

        private void UpdateHorizonScaleType()
        {
            if (m_horizonScaleType == 0)
            {
                m_global.HorzContraMode.HorzType = HorzContraMode.Types.HorzShowType.Dist;
            }
            else
            {
                m_global.HorzContraMode.HorzType = HorzContraMode.Types.HorzShowType.xscale;
            }
        }

        private void UpdateHorizoScaleValueList()
        {
            // IndexOf on the shown text gives the mode; the value list is then cleared and
            // refilled, and the shown value is set from the stored Dist or Xscale as text.
            var str = HorizontalScaleType.EditValue.ToString();
            m_horizonScaleType = HorzScaleTypeRerepositoryItemComboBox.Items.IndexOf(str);
            HorzScaleValueRepositoryItemComboBox.Items.Clear();
            if (m_horizonScaleType == 0)
            {
                HorzScaleValueRepositoryItemComboBox.Items.AddRange(HorzScaleUI.HorzDistance);
                HorizontalScaleValue.EditValue = m_global.HorzContraMode.Dist.ToString();
            }
            else
            {
                HorzScaleValueRepositoryItemComboBox.Items.AddRange(HorzScaleUI.HorzScale);
                HorizontalScaleValue.EditValue = m_global.Xscale.ToString();
            }
            
        }
    }
}

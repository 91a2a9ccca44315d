/*
 * Shows a print preview of a well section image in a ribbon window and lets the user choose
 * between printing the current visible area or a custom depth range. The constructor builds a
 * preview control inside a module container, merges its ribbon into this form's ribbon and
 * forwards the container's paging, picture and PDF export commands. Image sizes come from
 * subscribers of GetCurrentViewSizeEvent, GetDepthRangeViewSizeEvent and GetImageByRangeEvent;
 * each new size is passed to the preview control, followed by RefreshDocument. Depth texts are
 * loaded from PrintViewFormSettingRecord on construction and written back whenever the form is
 * deactivated. PrepareViewForOutput and revertViewAfterOutput act only in custom-range mode.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using XtraPrintingDemos;
using XtraPrintingDemos.HierarchicalReport;
using BELNEZA.BaseWellUI.UIDefine.DataModel;
using System;
using System.Windows.Forms;
using BELNEZA.BaseWellUI.UIRibbonPage.IPASPage;

namespace WellSectionUI.PrintviewForm
{
    public partial class WellSectionPrintForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// 基于当前视区的图片
        /// </summary>
        /// <param name="pictureWidth"></param>
        /// <param name="pictureHeight"></param>
        /// <param name="depthType"></param>
        public WellSectionPrintForm(int pictureWidth, int pictureHeight, int depthType)
        {
            // InitializeComponent has to run first, because InitControls writes to the ribbon
            // items and editors it creates.
            InitializeComponent();
            InitControls(depthType);
            ribbonContainer = new ModuleContainer { Dock = DockStyle.Fill };
            printCtrol = new PreviewControl(pictureWidth, pictureHeight);
            this.ribbonContainer.ModuleControl = this.printCtrol;
            this.ribbon.MergeRibbon(ribbonContainer.RibbonControl);
            ribbonContainer.CustomMultyPageEvent += Container_CustomMultyPageEvent;
            ribbonContainer.ExportPictureEvent += RibbonContainer_ExportPictureEvent;
            ribbonContainer.ExportPDFEvent += RibbonContainer_ExportPDFEvent;
            Controls.Add(ribbonContainer);
            //激活预览块，设置资源
            if (printCtrol != null)
            {
                ((DevExpress.Tutorials.Controls.IPreviewControl)printCtrol).Activate(ribbonContainer.PrintRibbonController);
            }
           
            // This call relies on printCtrol and ribbonContainer, so it must stay after both are
            // created.
            this.UpdateStatusBarText();

            //加载自定义深度配置文件
            string topDepth = "";
            string botDpeth = "";

            // Stored depths override the defaults that InitControls set; a null from the record
            // keeps those defaults.
            PrintViewFormSettingRecord.Instance.Read(ref topDepth, ref botDpeth);
            if (topDepth != null)
            {
                barEditItem_startDepth.EditValue = topDepth;
            }
            if (botDpeth != null)
            {
                barEditItem_endDepth.EditValue = botDpeth;
            }
        }
        /// <summary>
        /// 刷新页面大小状态栏文本
        /// </summary>
        public void UpdateStatusBarText()
        {
            // The preview control fills in the page size and margins, and the status text shows
            // the page width and height in millimetres.
            PageMarginData margins = new PageMarginData();
            printCtrol.GetPageMargins(ref margins);
            string str = "当前页面大小:" + margins.pageWidth.ToString() + "mm*" + margins.pageHeight.ToString() + "mm";
            ribbonContainer.SetStatusBarSizeText(str);
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControls(int depthType)
        {
            // These are the defaults for domains whose values grow downward; the TVDSS and TWT
            // branch below replaces them with negatives.
            barEditItem_startDepth.EditValue = 500;
            barEditItem_endDepth.EditValue = 1000;

            cmb_Depth.Items.AddRange(BELNEZA.BaseWellUI.UIDefine.DomainUI.DomainList);
            cmb_Depth.ReadOnly = true;
            // The domain combo shows the text for depthType and is read-only, so the domain stays
            // fixed for the form's lifetime; isDepthAvailable and the unit captions compare this
            // text.
            barEditItem1.EditValue = DepthTypeAssist.GetDepthTypeText(depthType);
            barCheck_View.Checked = true;
            barCheck_Range.Checked = false;

            barEditItem_startDepth.Enabled = false;
            barEditItem_endDepth.Enabled = false;

            // In TVDSS or TWT the defaults become top -500 and bottom -1000, so top is greater
            // than bottom, which is the order isDepthAvailable requires in those domains.
            if (barEditItem1.EditValue.ToString() == "TVDSS" || barEditItem1.EditValue.ToString() == "TWT")
            {
                barEditItem_startDepth.EditValue = -500;
                barEditItem_endDepth.EditValue = -1000;
            }
            // TWT and OWT take millisecond units on both depth captions; every other domain uses
            // metres.
            if (barEditItem1.EditValue.ToString() == "TWT" || barEditItem1.EditValue.ToString() == "OWT")
            {
                barStaticItem2.Caption = "ms";
                barStaticItem3.Caption = "ms";
            }
            else
            {
                barStaticItem2.Caption = "m";
                barStaticItem3.Caption = "m";
            }
        }
        /// <summary>
        /// 统一输出pdf事件
        /// </summary>
        private void RibbonContainer_ExportPDFEvent()
        {
            // The export subscriber receives the current page size, margins and paging flag
            // together with the form.
            PageMarginData data = new PageMarginData();
            printCtrol.GetPageMargins(ref data);
            ExportPDFEvent?.Invoke(this, data);
        }
        /// <summary>
        /// 统一输出png事件
        /// </summary>
        private void RibbonContainer_ExportPictureEvent()
        {
            ExportImageEvent?.Invoke(this);
        }
        /// <summary>
        /// 切换预览分页模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Container_CustomMultyPageEvent(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If the sender is not a check item, the paging mode stays as it is, but the document
            // is still refreshed and the status text updated.
            BarCheckItem checkItem = sender as BarCheckItem;
            if (checkItem != null)
            {
                printCtrol.SetIspaging(checkItem.Checked);
            }
            printCtrol.RefreshDocument();
            UpdateStatusBarText();
        }
        /// <summary>
        /// 绘制用户自定义深度段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_useCustonDepth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            float startVal;
            float endVal;
            // Only parsing is checked here, not the depth order; the subscriber gets the values as
            // typed.
            if (!float.TryParse(Convert.ToString(barEditItem_startDepth.EditValue), out startVal)
                || !float.TryParse(Convert.ToString(barEditItem_endDepth.EditValue), out endVal))
            {
                XtraMessageBox.Show("深度值无效！");
                return;
            }
            if (this.GetImageByRangeEvent != null)
            {
                int width = 0;
                int height = 0;
                // The subscriber reports the rendered image size through the ref arguments, which
                // start at 0; with no subscriber nothing is redrawn.
                GetImageByRangeEvent.Invoke(startVal, endVal, ref width, ref height);
                printCtrol.SetDrawImageRange(width, height);
                printCtrol.RefreshDocument();
            }
        }
        /// <summary>
        /// “按深度范围出图”勾选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barCheck_Range_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The two check items behave as a radio pair, so each click sets both states by hand
            // and enables the depth editors only in range mode.
            barCheck_View.Checked = false;
            barCheck_Range.Checked = true;
            barEditItem_startDepth.Enabled = true;
            barEditItem_endDepth.Enabled = true;
            float topDepth;
            float botDepth;
            // An empty or partly typed depth keeps the previous image until it is a number.
            if (float.TryParse(Convert.ToString(barEditItem_startDepth.EditValue), out topDepth)
                && float.TryParse(Convert.ToString(barEditItem_endDepth.EditValue), out botDepth))
            {
                refreshDrawImage(topDepth, botDepth);
            }
            UpdateStatusBarText();
        }
        /// <summary>
        /// “按视区范围出图”勾选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barCheck_View_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barCheck_View.Checked = true;
            barCheck_Range.Checked = false;
            barEditItem_startDepth.Enabled = false;
            barEditItem_endDepth.Enabled = false;
            // The depths are not used in visible-area mode, so an unreadable one is left at 0.
            float topDepth;
            float botDepth;
            float.TryParse(Convert.ToString(barEditItem_startDepth.EditValue), out topDepth);
            float.TryParse(Convert.ToString(barEditItem_endDepth.EditValue), out botDepth);
            refreshDrawImage(topDepth, botDepth);
            UpdateStatusBarText();
        }
        /// <summary>
        /// 视区范围
        /// </summary>
        /// <param name="topDepth"></param>
        /// <param name="botDepth"></param>
        private void refreshDrawImage(float topDepth, float botDepth)
        {
            int width = 0;
            int height = 0;
            int scrolleBarWidth = 0;
            // In visible-area mode the depth arguments are ignored and the size comes from the
            // current view.
            if (barCheck_View.Checked)//按视区范围出图
            {
                GetCurrentViewSizeEvent?.Invoke(ref width, ref height, ref scrolleBarWidth);
                printCtrol.SetDrawImageRange(width, height);
            }
            else if (isDepthAvailable(topDepth,botDepth))
            {
                GetDepthRangeViewSizeEvent?.Invoke(topDepth, botDepth, ref width, ref height);
                printCtrol.SetDrawImageRange(width, height);
            }
            //根据页面大小计算打印视图图片尺寸，需要减去页面边距
            PageMarginData margins = new PageMarginData();
            printCtrol.GetPageMargins(ref margins);
            printCtrol.SetIspaging(margins.paging);//刷新页面可打印区域宽高
            printCtrol.RefreshDocument();
        }
        
        /// <summary>
        /// 为输出图片做准备
        /// </summary>
        public void PrepareViewForOutput()
        {
            // Only custom-range mode re-renders the image before output; visible-area output uses
            // the view as it stands.
            if (barCheck_Range.Checked)//按自定义范围输出
            {
                int width = 0;
                int height = 0;
                float topDepth;
                float botDepth;
                if (float.TryParse(Convert.ToString(barEditItem_startDepth.EditValue), out topDepth)
                    && float.TryParse(Convert.ToString(barEditItem_endDepth.EditValue), out botDepth)
                    && isDepthAvailable(topDepth, botDepth))
                {
                    // For example, in MD with 500 and 1000 the subscriber is asked for that range;
                    // in TVDSS the same values fail isDepthAvailable and nothing is rendered.
                    GetImageByRangeEvent?.Invoke(topDepth, botDepth, ref width,ref height);
                }
            }
        }

        public void revertViewAfterOutput()
        {
            // RevertViewEvent fires only in range mode, matching PrepareViewForOutput, which only
            // changes the view in that mode.
            if (barCheck_Range.Checked)
            {
               RevertViewEvent?.Invoke();
            }
        }
        /// <summary>
        /// 判断深度值是否可用
        /// </summary>
        /// <param name="topDepth"></param>
        /// <param name="botDpeth"></param>
        /// <returns></returns>
        private bool isDepthAvailable(float topDepth,float botDpeth)
        {
            // TVDSS and TWT need top strictly greater than bottom, such as -500 over -1000; every
            // other domain needs top strictly less than bottom, such as 500 over 1000. Equal
            // values are rejected in all domains.
            if (barEditItem1.EditValue.ToString() == "TVDSS" ||
                barEditItem1.EditValue.ToString() == "TWT")
            {
                if (topDepth <= botDpeth)
                {
                    return false;
                }
            }
            else
            {
                if (topDepth >= botDpeth)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 深度编辑框变动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repositoryItemTextEdit1_EditValueChanged(object sender, EventArgs e)
        {
            float topDepth;
            float botDepth;
            // An empty or partly typed value, such as a lone minus sign, is ignored until it is a
            // number.
            if (!float.TryParse(Convert.ToString((sender as TextEdit).EditValue), out topDepth)
                || !float.TryParse(Convert.ToString(barEditItem_endDepth.EditValue), out botDepth))
            {
                return;
            }
            // In visible-area mode refreshDrawImage ignores these depths, so editing only changes
            // the image in range mode.
            refreshDrawImage(topDepth, botDepth);
        }

        private void repositoryItemTextEdit2_EditValueChanged(object sender, EventArgs e)
        {
            float topDepth;
            float botDepth;
            // The sender here is the end-depth editor, so its value is the bottom depth.
            if (!float.TryParse(Convert.ToString((sender as TextEdit).EditValue), out botDepth)
                || !float.TryParse(Convert.ToString(barEditItem_startDepth.EditValue), out topDepth))
            {
                return;
            }
            // Both depth handlers end in refreshDrawImage, so they follow the same mode and order
            // rules.
            refreshDrawImage(topDepth, botDepth);
        }

        private void WellSectionPrintForm_Deactivate(object sender, EventArgs e)
        {
            // A null editor value is saved as an empty string rather than skipped.
            string topDepth = "";
            string botDpeth = "";
            if (barEditItem_startDepth.EditValue != null)
            {
                topDepth = barEditItem_startDepth.EditValue.ToString();
            }
            if (barEditItem_endDepth.EditValue != null)
            {
                botDpeth = barEditItem_endDepth.EditValue.ToString();
            }
            // Saving on every deactivation means the next form instance reloads the latest depths
            // in its constructor.
            PrintViewFormSettingRecord.Instance.Write(topDepth,botDpeth);
        }
    }
}

namespace WellSectionUI.PrintviewForm
{
    partial class WellSectionPrintForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            this.printCtrol.Dispos();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WellSectionPrintForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem_startDepth = new DevExpress.XtraBars.BarEditItem();
            this.TextEdit_Top = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem_endDepth = new DevExpress.XtraBars.BarEditItem();
            this.TextEdit_Bot = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem_useCustonDepth = new DevExpress.XtraBars.BarButtonItem();
            this.barCheck_View = new DevExpress.XtraBars.BarCheckItem();
            this.barCheck_Range = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.cmb_Depth = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit_Top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit_Bot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Depth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barCheckItem1,
            this.barCheckItem2,
            this.barEditItem_startDepth,
            this.barEditItem_endDepth,
            this.barStaticItem1,
            this.barStaticItem2,
            this.barStaticItem3,
            this.barButtonItem_useCustonDepth,
            this.barCheck_View,
            this.barCheck_Range,
            this.barEditItem1});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 12;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.TextEdit_Top,
            this.TextEdit_Bot,
            this.cmb_Depth});
            this.ribbon.Size = new System.Drawing.Size(1360, 147);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 2;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.BindableChecked = true;
            this.barCheckItem2.Caption = "barCheckItem2";
            this.barCheckItem2.Checked = true;
            this.barCheckItem2.Id = 3;
            this.barCheckItem2.Name = "barCheckItem2";
            // 
            // barEditItem_startDepth
            // 
            this.barEditItem_startDepth.Caption = "起始深度:";
            this.barEditItem_startDepth.Edit = this.TextEdit_Top;
            this.barEditItem_startDepth.EditWidth = 80;
            this.barEditItem_startDepth.Id = 5;
            this.barEditItem_startDepth.Name = "barEditItem_startDepth";
            // 
            // TextEdit_Top
            // 
            this.TextEdit_Top.AutoHeight = false;
            this.TextEdit_Top.DisplayFormat.FormatString = "n2";
            this.TextEdit_Top.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TextEdit_Top.EditFormat.FormatString = "n2";
            this.TextEdit_Top.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TextEdit_Top.Mask.EditMask = "n2";
            this.TextEdit_Top.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextEdit_Top.Name = "TextEdit_Top";
            this.TextEdit_Top.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit1_EditValueChanged);
            // 
            // barEditItem_endDepth
            // 
            this.barEditItem_endDepth.Caption = "终止深度:";
            this.barEditItem_endDepth.Edit = this.TextEdit_Bot;
            this.barEditItem_endDepth.EditWidth = 80;
            this.barEditItem_endDepth.Id = 6;
            this.barEditItem_endDepth.Name = "barEditItem_endDepth";
            // 
            // TextEdit_Bot
            // 
            this.TextEdit_Bot.AutoHeight = false;
            this.TextEdit_Bot.DisplayFormat.FormatString = "n2";
            this.TextEdit_Bot.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TextEdit_Bot.EditFormat.FormatString = "n2";
            this.TextEdit_Bot.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TextEdit_Bot.Mask.EditMask = "n2";
            this.TextEdit_Bot.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TextEdit_Bot.Name = "TextEdit_Bot";
            this.TextEdit_Bot.EditValueChanged += new System.EventHandler(this.repositoryItemTextEdit2_EditValueChanged);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = " ";
            this.barStaticItem1.Id = 7;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "m";
            this.barStaticItem2.Id = 8;
            this.barStaticItem2.Name = "barStaticItem2";
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "m";
            this.barStaticItem3.Id = 9;
            this.barStaticItem3.Name = "barStaticItem3";
            // 
            // barButtonItem_useCustonDepth
            // 
            this.barButtonItem_useCustonDepth.Caption = "生成预览";
            this.barButtonItem_useCustonDepth.Id = 8;
            this.barButtonItem_useCustonDepth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem_useCustonDepth.ImageOptions.Image")));
            this.barButtonItem_useCustonDepth.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem_useCustonDepth.ImageOptions.LargeImage")));
            this.barButtonItem_useCustonDepth.Name = "barButtonItem_useCustonDepth";
            this.barButtonItem_useCustonDepth.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItem_useCustonDepth.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItem_useCustonDepth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_useCustonDepth_ItemClick);
            // 
            // barCheck_View
            // 
            this.barCheck_View.Caption = "可视区\r\n范围";
            this.barCheck_View.Id = 9;
            this.barCheck_View.ImageOptions.Image = global::WellSectionUI.Properties.Resources.制图模式_按视图范围出图;
            this.barCheck_View.Name = "barCheck_View";
            this.barCheck_View.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barCheck_View.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheck_View_ItemClick);
            // 
            // barCheck_Range
            // 
            this.barCheck_Range.Caption = "自定义\r\n深度范围";
            this.barCheck_Range.Id = 10;
            this.barCheck_Range.ImageOptions.Image = global::WellSectionUI.Properties.Resources.制图模式_按深度范围出图;
            this.barCheck_Range.Name = "barCheck_Range";
            this.barCheck_Range.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barCheck_Range.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheck_Range_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "域:         ";
            this.barEditItem1.Edit = this.cmb_Depth;
            this.barEditItem1.EditWidth = 80;
            this.barEditItem1.Id = 11;
            this.barEditItem1.Name = "barEditItem1";
            this.barEditItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            // 
            // cmb_Depth
            // 
            this.cmb_Depth.AutoHeight = false;
            this.cmb_Depth.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_Depth.Name = "cmb_Depth";
            this.cmb_Depth.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "多井对比";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheck_View);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheck_Range);
            this.ribbonPageGroup1.ItemLinks.Add(this.barEditItem1, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barEditItem_startDepth);
            this.ribbonPageGroup1.ItemLinks.Add(this.barEditItem_endDepth);
            this.ribbonPageGroup1.ItemLinks.Add(this.barStaticItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barStaticItem2);
            this.ribbonPageGroup1.ItemLinks.Add(this.barStaticItem3);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_useCustonDepth);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "对比信息";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.Tag = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 839);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1360, 27);
            // 
            // WellSectionPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1360, 866);
            this.Controls.Add(this.ribbon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "WellSectionPrintForm";
            this.Ribbon = this.ribbon;
            this.ShowIcon = false;
            this.Text = "打印预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.WellSectionPrintForm_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit_Top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextEdit_Bot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmb_Depth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private XtraPrintingDemos.ModuleContainer ribbonContainer;//1.windows菜单及其他预览界面                   
        private XtraPrintingDemos.HierarchicalReport.PreviewControl printCtrol;//2.预览控件
        public delegate void GetDepthRangeViewSize(float topDepth, float botDepth, ref int width, ref int height);//获取深度段视区宽高
        public delegate void GetCurrentViewSize(ref int width, ref int height, ref int depth);//获取当前视区宽高
        public delegate void GetWellDepthRangeImgaEvent(float start, float end,ref int width,ref int height);//获取自定义深度范围图片事件
        public delegate void ExportImagePcitureEvent(WellSectionPrintForm form);//输出png事件
        public delegate void ExportImgePDFEventHander(WellSectionPrintForm form,XtraPrintingDemos.HierarchicalReport.PageMarginData data);//输出pdf事件
        public System.Action RevertViewEvent;
        //获取深度段图片事件
        public event GetWellDepthRangeImgaEvent GetImageByRangeEvent;
        //获取当前视图宽高事件
        public event GetCurrentViewSize GetCurrentViewSizeEvent;
        //获取深度段图片宽高事件
        public event GetDepthRangeViewSize GetDepthRangeViewSizeEvent;
        public event ExportImagePcitureEvent ExportImageEvent;
        public event ExportImgePDFEventHander ExportPDFEvent;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem_startDepth;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit_Top;
        private DevExpress.XtraBars.BarEditItem barEditItem_endDepth;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextEdit_Bot;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_useCustonDepth;
        private DevExpress.XtraBars.BarCheckItem barCheck_View;
        private DevExpress.XtraBars.BarCheckItem barCheck_Range;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmb_Depth;
    }
}

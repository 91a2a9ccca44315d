using BELNEZA.Controls.Cotrol;
namespace WellSectionUI.Control
{
    partial class SectionAlignmentControl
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
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.radio_AppointSurface = new System.Windows.Forms.RadioButton();
            this.radio_AppointLayer = new System.Windows.Forms.RadioButton();
            this.radio_AppointDepth = new System.Windows.Forms.RadioButton();
            this.radio_WellBot = new System.Windows.Forms.RadioButton();
            this.radio_WellTop = new System.Windows.Forms.RadioButton();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.check_ShowDistance = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.wellDisLabelFontSize = new FontHeightCombox();
            this.wellDisLabelFontStyle = new DevExpress.XtraEditors.FontEdit();
            this.wellDisLabelFontWidth = new DevExpress.XtraEditors.CheckButton();
            this.wellDisLabelIalic = new DevExpress.XtraEditors.CheckButton();
            this.wellDisLabelUnderLine = new DevExpress.XtraEditors.CheckButton();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.appointDepth_Btn = new DevExpress.XtraEditors.SimpleButton();
            this.appointDepth_TextEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.appointLayer_Btn = new DevExpress.XtraEditors.SimpleButton();
            this.appointLayer_ComboxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.appointSurface_Btn = new DevExpress.XtraEditors.SimpleButton();
            this.appointSurface_ComboxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.check_ShowDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wellDisLabelFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wellDisLabelFontStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointDepth_TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointLayer_ComboxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointSurface_ComboxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.radio_AppointSurface);
            this.layoutControl1.Controls.Add(this.radio_AppointLayer);
            this.layoutControl1.Controls.Add(this.radio_AppointDepth);
            this.layoutControl1.Controls.Add(this.radio_WellBot);
            this.layoutControl1.Controls.Add(this.radio_WellTop);
            this.layoutControl1.Controls.Add(this.labelControl17);
            this.layoutControl1.Controls.Add(this.check_ShowDistance);
            this.layoutControl1.Controls.Add(this.labelControl6);
            this.layoutControl1.Controls.Add(this.wellDisLabelFontSize);
            this.layoutControl1.Controls.Add(this.wellDisLabelFontStyle);
            this.layoutControl1.Controls.Add(this.wellDisLabelFontWidth);
            this.layoutControl1.Controls.Add(this.wellDisLabelIalic);
            this.layoutControl1.Controls.Add(this.wellDisLabelUnderLine);
            this.layoutControl1.Controls.Add(this.labelControl18);
            this.layoutControl1.Controls.Add(this.appointDepth_Btn);
            this.layoutControl1.Controls.Add(this.appointDepth_TextEdit);
            this.layoutControl1.Controls.Add(this.appointLayer_Btn);
            this.layoutControl1.Controls.Add(this.appointLayer_ComboxEdit);
            this.layoutControl1.Controls.Add(this.appointSurface_Btn);
            this.layoutControl1.Controls.Add(this.appointSurface_ComboxEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(680, 234, 562, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(620, 582);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // radio_AppointSurface
            // 
            this.radio_AppointSurface.Location = new System.Drawing.Point(15, 203);
            this.radio_AppointSurface.Name = "radio_AppointSurface";
            this.radio_AppointSurface.Size = new System.Drawing.Size(131, 24);
            this.radio_AppointSurface.TabIndex = 54;
            this.radio_AppointSurface.TabStop = true;
            this.radio_AppointSurface.Tag = "4";
            this.radio_AppointSurface.Text = "指定层面";
            this.radio_AppointSurface.UseVisualStyleBackColor = true;
            this.radio_AppointSurface.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radio_AppointLayer
            // 
            this.radio_AppointLayer.Location = new System.Drawing.Point(15, 173);
            this.radio_AppointLayer.Name = "radio_AppointLayer";
            this.radio_AppointLayer.Size = new System.Drawing.Size(131, 24);
            this.radio_AppointLayer.TabIndex = 53;
            this.radio_AppointLayer.TabStop = true;
            this.radio_AppointLayer.Tag = "3";
            this.radio_AppointLayer.Text = "指定地层";
            this.radio_AppointLayer.UseVisualStyleBackColor = true;
            this.radio_AppointLayer.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radio_AppointDepth
            // 
            this.radio_AppointDepth.Location = new System.Drawing.Point(15, 143);
            this.radio_AppointDepth.Name = "radio_AppointDepth";
            this.radio_AppointDepth.Size = new System.Drawing.Size(131, 24);
            this.radio_AppointDepth.TabIndex = 52;
            this.radio_AppointDepth.TabStop = true;
            this.radio_AppointDepth.Tag = "2";
            this.radio_AppointDepth.Text = "指定深度";
            this.radio_AppointDepth.UseVisualStyleBackColor = true;
            this.radio_AppointDepth.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radio_WellBot
            // 
            this.radio_WellBot.Location = new System.Drawing.Point(15, 107);
            this.radio_WellBot.Name = "radio_WellBot";
            this.radio_WellBot.Size = new System.Drawing.Size(487, 30);
            this.radio_WellBot.TabIndex = 51;
            this.radio_WellBot.TabStop = true;
            this.radio_WellBot.Tag = "1";
            this.radio_WellBot.Text = "按井底位置";
            this.radio_WellBot.UseVisualStyleBackColor = true;
            this.radio_WellBot.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radio_WellTop
            // 
            this.radio_WellTop.BackColor = System.Drawing.Color.Transparent;
            this.radio_WellTop.Location = new System.Drawing.Point(15, 81);
            this.radio_WellTop.Name = "radio_WellTop";
            this.radio_WellTop.Size = new System.Drawing.Size(602, 20);
            this.radio_WellTop.TabIndex = 50;
            this.radio_WellTop.TabStop = true;
            this.radio_WellTop.Tag = "0";
            this.radio_WellTop.Text = "按井口位置";
            this.radio_WellTop.UseVisualStyleBackColor = false;
            this.radio_WellTop.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // labelControl17
            // 
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl17.LineColor = System.Drawing.Color.Silver;
            this.labelControl17.LineVisible = true;
            this.labelControl17.Location = new System.Drawing.Point(3, 3);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(614, 18);
            this.labelControl17.StyleController = this.layoutControl1;
            this.labelControl17.TabIndex = 45;
            this.labelControl17.Text = "井间距标签";
            // 
            // check_ShowDistance
            // 
            this.check_ShowDistance.Location = new System.Drawing.Point(15, 27);
            this.check_ShowDistance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.check_ShowDistance.Name = "check_ShowDistance";
            this.check_ShowDistance.Properties.Caption = "显示井间距";
            this.check_ShowDistance.Size = new System.Drawing.Size(178, 22);
            this.check_ShowDistance.StyleController = this.layoutControl1;
            this.check_ShowDistance.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(199, 27);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(45, 18);
            this.labelControl6.StyleController = this.layoutControl1;
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "字体：";
            // 
            // wellDisLabelFontSize
            // 
            this.wellDisLabelFontSize.Location = new System.Drawing.Point(250, 27);
            this.wellDisLabelFontSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wellDisLabelFontSize.Name = "wellDisLabelFontSize";
            this.wellDisLabelFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.wellDisLabelFontSize.Size = new System.Drawing.Size(83, 24);
            this.wellDisLabelFontSize.StyleController = this.layoutControl1;
            this.wellDisLabelFontSize.TabIndex = 3;
            // 
            // wellDisLabelFontStyle
            // 
            this.wellDisLabelFontStyle.Location = new System.Drawing.Point(339, 27);
            this.wellDisLabelFontStyle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wellDisLabelFontStyle.Name = "wellDisLabelFontStyle";
            this.wellDisLabelFontStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.wellDisLabelFontStyle.Size = new System.Drawing.Size(172, 24);
            this.wellDisLabelFontStyle.StyleController = this.layoutControl1;
            this.wellDisLabelFontStyle.TabIndex = 4;
            // 
            // wellDisLabelFontWidth
            // 
            this.wellDisLabelFontWidth.Location = new System.Drawing.Point(517, 27);
            this.wellDisLabelFontWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wellDisLabelFontWidth.Name = "wellDisLabelFontWidth";
            this.wellDisLabelFontWidth.Size = new System.Drawing.Size(28, 24);
            this.wellDisLabelFontWidth.StyleController = this.layoutControl1;
            this.wellDisLabelFontWidth.TabIndex = 5;
            this.wellDisLabelFontWidth.Text = "B";
            // 
            // wellDisLabelIalic
            // 
            this.wellDisLabelIalic.Location = new System.Drawing.Point(551, 27);
            this.wellDisLabelIalic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wellDisLabelIalic.Name = "wellDisLabelIalic";
            this.wellDisLabelIalic.Size = new System.Drawing.Size(31, 24);
            this.wellDisLabelIalic.StyleController = this.layoutControl1;
            this.wellDisLabelIalic.TabIndex = 6;
            this.wellDisLabelIalic.Text = "I";
            // 
            // wellDisLabelUnderLine
            // 
            this.wellDisLabelUnderLine.Location = new System.Drawing.Point(588, 27);
            this.wellDisLabelUnderLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wellDisLabelUnderLine.Name = "wellDisLabelUnderLine";
            this.wellDisLabelUnderLine.Size = new System.Drawing.Size(29, 24);
            this.wellDisLabelUnderLine.StyleController = this.layoutControl1;
            this.wellDisLabelUnderLine.TabIndex = 7;
            this.wellDisLabelUnderLine.Text = "U";
            // 
            // labelControl18
            // 
            this.labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl18.LineColor = System.Drawing.Color.Silver;
            this.labelControl18.LineVisible = true;
            this.labelControl18.Location = new System.Drawing.Point(3, 57);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(614, 18);
            this.labelControl18.StyleController = this.layoutControl1;
            this.labelControl18.TabIndex = 46;
            this.labelControl18.Text = "对齐方式";
            // 
            // appointDepth_Btn
            // 
            this.appointDepth_Btn.Location = new System.Drawing.Point(152, 143);
            this.appointDepth_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.appointDepth_Btn.Name = "appointDepth_Btn";
            this.appointDepth_Btn.Size = new System.Drawing.Size(27, 24);
            this.appointDepth_Btn.StyleController = this.layoutControl1;
            this.appointDepth_Btn.TabIndex = 14;
            this.appointDepth_Btn.Text = "->";
            // 
            // appointDepth_TextEdit
            // 
            this.appointDepth_TextEdit.Location = new System.Drawing.Point(185, 143);
            this.appointDepth_TextEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.appointDepth_TextEdit.Name = "appointDepth_TextEdit";
            this.appointDepth_TextEdit.Size = new System.Drawing.Size(317, 24);
            this.appointDepth_TextEdit.StyleController = this.layoutControl1;
            this.appointDepth_TextEdit.TabIndex = 17;
            // 
            // appointLayer_Btn
            // 
            this.appointLayer_Btn.Location = new System.Drawing.Point(152, 173);
            this.appointLayer_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.appointLayer_Btn.Name = "appointLayer_Btn";
            this.appointLayer_Btn.Size = new System.Drawing.Size(27, 24);
            this.appointLayer_Btn.StyleController = this.layoutControl1;
            this.appointLayer_Btn.TabIndex = 15;
            this.appointLayer_Btn.Text = "->";
            this.appointLayer_Btn.Click += new System.EventHandler(this.AppointLayer_Btn_Click);
            // 
            // appointLayer_ComboxEdit
            // 
            this.appointLayer_ComboxEdit.Location = new System.Drawing.Point(185, 173);
            this.appointLayer_ComboxEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.appointLayer_ComboxEdit.Name = "appointLayer_ComboxEdit";
            this.appointLayer_ComboxEdit.Properties.ReadOnly = true;
            this.appointLayer_ComboxEdit.Size = new System.Drawing.Size(317, 24);
            this.appointLayer_ComboxEdit.StyleController = this.layoutControl1;
            this.appointLayer_ComboxEdit.TabIndex = 18;
            // 
            // appointSurface_Btn
            // 
            this.appointSurface_Btn.Location = new System.Drawing.Point(152, 203);
            this.appointSurface_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.appointSurface_Btn.Name = "appointSurface_Btn";
            this.appointSurface_Btn.Size = new System.Drawing.Size(27, 24);
            this.appointSurface_Btn.StyleController = this.layoutControl1;
            this.appointSurface_Btn.TabIndex = 16;
            this.appointSurface_Btn.Text = "->";
            this.appointSurface_Btn.Click += new System.EventHandler(this.AppointSurface_Btn_Click);
            // 
            // appointSurface_ComboxEdit
            // 
            this.appointSurface_ComboxEdit.Location = new System.Drawing.Point(185, 203);
            this.appointSurface_ComboxEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.appointSurface_ComboxEdit.Name = "appointSurface_ComboxEdit";
            this.appointSurface_ComboxEdit.Properties.ReadOnly = true;
            this.appointSurface_ComboxEdit.Size = new System.Drawing.Size(317, 24);
            this.appointSurface_ComboxEdit.StyleController = this.layoutControl1;
            this.appointSurface_ComboxEdit.TabIndex = 19;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem33,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem41,
            this.layoutControlItem43,
            this.layoutControlItem40,
            this.layoutControlItem42,
            this.layoutControlItem45,
            this.layoutControlItem44,
            this.emptySpaceItem11,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 4;
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(620, 582);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.labelControl17;
            this.layoutControlItem30.CustomizationFormText = "layoutControlItem30";
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.check_ShowDistance;
            this.layoutControlItem31.CustomizationFormText = "layoutControlItem31";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 3, 3, 3);
            this.layoutControlItem31.Size = new System.Drawing.Size(196, 30);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.labelControl6;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(196, 24);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(51, 30);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.wellDisLabelFontSize;
            this.layoutControlItem33.CustomizationFormText = "layoutControlItem33";
            this.layoutControlItem33.Location = new System.Drawing.Point(247, 24);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(89, 30);
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.wellDisLabelFontStyle;
            this.layoutControlItem34.CustomizationFormText = "layoutControlItem34";
            this.layoutControlItem34.Location = new System.Drawing.Point(336, 24);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(178, 30);
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.wellDisLabelFontWidth;
            this.layoutControlItem35.CustomizationFormText = "layoutControlItem35";
            this.layoutControlItem35.Location = new System.Drawing.Point(514, 24);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(34, 30);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(34, 30);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(34, 30);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.wellDisLabelIalic;
            this.layoutControlItem36.CustomizationFormText = "layoutControlItem36";
            this.layoutControlItem36.Location = new System.Drawing.Point(548, 24);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(37, 30);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(37, 30);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(37, 30);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.wellDisLabelUnderLine;
            this.layoutControlItem37.CustomizationFormText = "layoutControlItem37";
            this.layoutControlItem37.Location = new System.Drawing.Point(585, 24);
            this.layoutControlItem37.MaxSize = new System.Drawing.Size(35, 30);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(35, 30);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(35, 30);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.labelControl18;
            this.layoutControlItem38.CustomizationFormText = "layoutControlItem38";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.appointDepth_Btn;
            this.layoutControlItem40.CustomizationFormText = "layoutControlItem40";
            this.layoutControlItem40.Location = new System.Drawing.Point(149, 140);
            this.layoutControlItem40.MaxSize = new System.Drawing.Size(33, 30);
            this.layoutControlItem40.MinSize = new System.Drawing.Size(33, 30);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(33, 30);
            this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 230);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(620, 352);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.appointDepth_TextEdit;
            this.layoutControlItem41.CustomizationFormText = "layoutControlItem41";
            this.layoutControlItem41.Location = new System.Drawing.Point(182, 140);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(323, 30);
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.appointLayer_Btn;
            this.layoutControlItem42.CustomizationFormText = "layoutControlItem42";
            this.layoutControlItem42.Location = new System.Drawing.Point(149, 170);
            this.layoutControlItem42.MaxSize = new System.Drawing.Size(33, 30);
            this.layoutControlItem42.MinSize = new System.Drawing.Size(33, 30);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(33, 30);
            this.layoutControlItem42.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.appointLayer_ComboxEdit;
            this.layoutControlItem43.CustomizationFormText = "layoutControlItem43";
            this.layoutControlItem43.Location = new System.Drawing.Point(182, 170);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(323, 30);
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.appointSurface_Btn;
            this.layoutControlItem44.CustomizationFormText = "layoutControlItem44";
            this.layoutControlItem44.Location = new System.Drawing.Point(149, 200);
            this.layoutControlItem44.MaxSize = new System.Drawing.Size(33, 30);
            this.layoutControlItem44.MinSize = new System.Drawing.Size(33, 30);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(33, 30);
            this.layoutControlItem44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextVisible = false;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.appointSurface_ComboxEdit;
            this.layoutControlItem45.CustomizationFormText = "layoutControlItem45";
            this.layoutControlItem45.Location = new System.Drawing.Point(182, 200);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(323, 30);
            this.layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem45.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radio_WellBot;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(43, 25);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 3, 3, 3);
            this.layoutControlItem1.Size = new System.Drawing.Size(505, 36);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radio_AppointDepth;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(43, 25);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 3, 3, 3);
            this.layoutControlItem2.Size = new System.Drawing.Size(149, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radio_AppointLayer;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 170);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(43, 25);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 3, 3, 3);
            this.layoutControlItem3.Size = new System.Drawing.Size(149, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.radio_AppointSurface;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 200);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(43, 25);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 3, 3, 3);
            this.layoutControlItem5.Size = new System.Drawing.Size(149, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.radio_WellTop;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(43, 25);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 3, 3, 3);
            this.layoutControlItem4.Size = new System.Drawing.Size(620, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(505, 104);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(115, 126);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SectionAlignmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "SectionAlignmentControl";
            this.Size = new System.Drawing.Size(620, 582);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.check_ShowDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wellDisLabelFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wellDisLabelFontStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointDepth_TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointLayer_ComboxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointSurface_ComboxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckEdit check_ShowDistance;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private FontHeightCombox wellDisLabelFontSize;
        private DevExpress.XtraEditors.FontEdit wellDisLabelFontStyle;
        private DevExpress.XtraEditors.CheckButton wellDisLabelFontWidth;
        private DevExpress.XtraEditors.CheckButton wellDisLabelIalic;
        private DevExpress.XtraEditors.CheckButton wellDisLabelUnderLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.SimpleButton appointDepth_Btn;
        private DevExpress.XtraEditors.ComboBoxEdit appointDepth_TextEdit;
        private DevExpress.XtraEditors.SimpleButton appointLayer_Btn;
        private DevExpress.XtraEditors.ComboBoxEdit appointLayer_ComboxEdit;
        private DevExpress.XtraEditors.SimpleButton appointSurface_Btn;
        private DevExpress.XtraEditors.ComboBoxEdit appointSurface_ComboxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private System.Windows.Forms.RadioButton radio_AppointSurface;
        private System.Windows.Forms.RadioButton radio_AppointLayer;
        private System.Windows.Forms.RadioButton radio_AppointDepth;
        private System.Windows.Forms.RadioButton radio_WellBot;
        private System.Windows.Forms.RadioButton radio_WellTop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

    }
}

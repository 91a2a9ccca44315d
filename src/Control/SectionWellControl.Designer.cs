namespace WellSectionUI.Control
{
    partial class SectionWellControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        protected System.Windows.Forms.TreeView _treeView;
        private DevExpress.XtraEditors.CheckEdit defaultTemplateEdit;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.ComboBoxEdit templateEdit;
        private DevExpress.XtraEditors.SimpleButton Btn_EditTemplate;
        private DevExpress.XtraEditors.SimpleButton DeleteWell_Btn;
        private DevExpress.XtraEditors.SimpleButton AddWell_Btn;
        private DevExpress.XtraEditors.SimpleButton MoveUp_Btn;
        private DevExpress.XtraEditors.SimpleButton MoveDown_Btn;
        private DevExpress.XtraEditors.SimpleButton CopyWell_Btn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem useDefaultItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        protected DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;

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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            _treeView = new System.Windows.Forms.TreeView();
            defaultTemplateEdit = new DevExpress.XtraEditors.CheckEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            templateEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            Btn_EditTemplate = new DevExpress.XtraEditors.SimpleButton();
            DeleteWell_Btn = new DevExpress.XtraEditors.SimpleButton();
            AddWell_Btn = new DevExpress.XtraEditors.SimpleButton();
            MoveUp_Btn = new DevExpress.XtraEditors.SimpleButton();
            MoveDown_Btn = new DevExpress.XtraEditors.SimpleButton();
            CopyWell_Btn = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            useDefaultItem = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)defaultTemplateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)templateEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)useDefaultItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl13);
            layoutControl1.Controls.Add(_treeView);
            layoutControl1.Controls.Add(defaultTemplateEdit);
            layoutControl1.Controls.Add(labelControl16);
            layoutControl1.Controls.Add(templateEdit);
            layoutControl1.Controls.Add(Btn_EditTemplate);
            layoutControl1.Controls.Add(DeleteWell_Btn);
            layoutControl1.Controls.Add(AddWell_Btn);
            layoutControl1.Controls.Add(MoveUp_Btn);
            layoutControl1.Controls.Add(MoveDown_Btn);
            layoutControl1.Controls.Add(CopyWell_Btn);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(573, 469);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl13
            // 
            labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl13.LineColor = System.Drawing.Color.Silver;
            labelControl13.LineVisible = true;
            labelControl13.Location = new System.Drawing.Point(3, 3);
            labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(567, 18);
            labelControl13.StyleController = layoutControl1;
            labelControl13.TabIndex = 42;
            labelControl13.Text = "剖面井设置";
            // 
            // _treeView
            // 
            _treeView.CheckBoxes = true;
            _treeView.Location = new System.Drawing.Point(41, 27);
            _treeView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            _treeView.Name = "_treeView";
            _treeView.ShowRootLines = false;
            _treeView.Size = new System.Drawing.Size(257, 439);
            _treeView.TabIndex = 6;
            _treeView.BeforeCheck += SectionWellsTreeView_BeforeCheck;
            _treeView.AfterCheck += SectionWellsTreeView_AfterCheck;
            _treeView.AfterSelect += SectionWellsTreeView_AfterSelect;
            // 
            // defaultTemplateEdit
            // 
            defaultTemplateEdit.Location = new System.Drawing.Point(316, 51);
            defaultTemplateEdit.Name = "defaultTemplateEdit";
            defaultTemplateEdit.Properties.Caption = "使用默认模板";
            defaultTemplateEdit.Size = new System.Drawing.Size(254, 22);
            defaultTemplateEdit.StyleController = layoutControl1;
            defaultTemplateEdit.TabIndex = 44;
            defaultTemplateEdit.Visible = false;
            defaultTemplateEdit.CheckedChanged += defaultTemplateEdit_CheckedChanged;
            // 
            // labelControl16
            // 
            labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl16.LineColor = System.Drawing.Color.Silver;
            labelControl16.LineVisible = true;
            labelControl16.Location = new System.Drawing.Point(304, 27);
            labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(266, 18);
            labelControl16.StyleController = layoutControl1;
            labelControl16.TabIndex = 43;
            labelControl16.Text = "模板";
            // 
            // templateEdit
            // 
            templateEdit.Location = new System.Drawing.Point(304, 79);
            templateEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            templateEdit.Name = "templateEdit";
            templateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            templateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            templateEdit.Size = new System.Drawing.Size(219, 24);
            templateEdit.StyleController = layoutControl1;
            templateEdit.TabIndex = 8;
            templateEdit.SelectedIndexChanged += templateEdit_SelectedIndexChanged;
            // 
            // Btn_EditTemplate
            // 
            Btn_EditTemplate.Location = new System.Drawing.Point(529, 79);
            Btn_EditTemplate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Btn_EditTemplate.Name = "Btn_EditTemplate";
            Btn_EditTemplate.Size = new System.Drawing.Size(41, 27);
            Btn_EditTemplate.StyleController = layoutControl1;
            Btn_EditTemplate.TabIndex = 9;
            Btn_EditTemplate.Text = "编辑";
            // 
            // DeleteWell_Btn
            // 
            DeleteWell_Btn.Location = new System.Drawing.Point(3, 159);
            DeleteWell_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            DeleteWell_Btn.Name = "DeleteWell_Btn";
            DeleteWell_Btn.Size = new System.Drawing.Size(32, 27);
            DeleteWell_Btn.StyleController = layoutControl1;
            DeleteWell_Btn.TabIndex = 5;
            DeleteWell_Btn.Text = "删";
            DeleteWell_Btn.Click += DeleteWell_Btn_Click;
            // 
            // AddWell_Btn
            // 
            AddWell_Btn.Location = new System.Drawing.Point(3, 27);
            AddWell_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            AddWell_Btn.Name = "AddWell_Btn";
            AddWell_Btn.Size = new System.Drawing.Size(32, 27);
            AddWell_Btn.StyleController = layoutControl1;
            AddWell_Btn.TabIndex = 1;
            AddWell_Btn.Text = "->";
            // 
            // MoveUp_Btn
            // 
            MoveUp_Btn.Location = new System.Drawing.Point(3, 60);
            MoveUp_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MoveUp_Btn.Name = "MoveUp_Btn";
            MoveUp_Btn.Size = new System.Drawing.Size(32, 27);
            MoveUp_Btn.StyleController = layoutControl1;
            MoveUp_Btn.TabIndex = 2;
            MoveUp_Btn.Text = "上";
            // 
            // MoveDown_Btn
            // 
            MoveDown_Btn.Location = new System.Drawing.Point(3, 93);
            MoveDown_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MoveDown_Btn.Name = "MoveDown_Btn";
            MoveDown_Btn.Size = new System.Drawing.Size(32, 27);
            MoveDown_Btn.StyleController = layoutControl1;
            MoveDown_Btn.TabIndex = 3;
            MoveDown_Btn.Text = "下";
            // 
            // CopyWell_Btn
            // 
            CopyWell_Btn.Location = new System.Drawing.Point(3, 126);
            CopyWell_Btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            CopyWell_Btn.Name = "CopyWell_Btn";
            CopyWell_Btn.Size = new System.Drawing.Size(32, 27);
            CopyWell_Btn.StyleController = layoutControl1;
            CopyWell_Btn.TabIndex = 4;
            CopyWell_Btn.Text = "复";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem6, layoutControlItem9, useDefaultItem, layoutControlItem17, layoutControlItem23, layoutControlItem22, layoutControlItem25, layoutControlItem26, layoutControlItem27, layoutControlItem28, layoutControlItem29, emptySpaceItem9, emptySpaceItem8 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.OptionsItemText.TextToControlDistance = 4;
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(573, 469);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = labelControl13;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(573, 24);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = _treeView;
            layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            layoutControlItem9.Location = new System.Drawing.Point(38, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(263, 445);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // useDefaultItem
            // 
            useDefaultItem.Control = defaultTemplateEdit;
            useDefaultItem.CustomizationFormText = "layoutControlItem24";
            useDefaultItem.Location = new System.Drawing.Point(301, 48);
            useDefaultItem.Name = "useDefaultItem";
            useDefaultItem.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 3, 3, 3);
            useDefaultItem.Size = new System.Drawing.Size(272, 28);
            useDefaultItem.TextSize = new System.Drawing.Size(0, 0);
            useDefaultItem.TextVisible = false;
            useDefaultItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = labelControl16;
            layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            layoutControlItem17.Location = new System.Drawing.Point(301, 24);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(272, 24);
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = templateEdit;
            layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            layoutControlItem23.Location = new System.Drawing.Point(301, 76);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(225, 33);
            layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = Btn_EditTemplate;
            layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            layoutControlItem22.Location = new System.Drawing.Point(526, 76);
            layoutControlItem22.MaxSize = new System.Drawing.Size(47, 33);
            layoutControlItem22.MinSize = new System.Drawing.Size(47, 33);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(47, 33);
            layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = DeleteWell_Btn;
            layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            layoutControlItem25.Location = new System.Drawing.Point(0, 156);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(38, 33);
            layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = AddWell_Btn;
            layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            layoutControlItem26.Location = new System.Drawing.Point(0, 24);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(38, 33);
            layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = MoveUp_Btn;
            layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            layoutControlItem27.Location = new System.Drawing.Point(0, 57);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(38, 33);
            layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            layoutControlItem28.Control = MoveDown_Btn;
            layoutControlItem28.CustomizationFormText = "layoutControlItem28";
            layoutControlItem28.Location = new System.Drawing.Point(0, 90);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Size = new System.Drawing.Size(38, 33);
            layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem28.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            layoutControlItem29.Control = CopyWell_Btn;
            layoutControlItem29.CustomizationFormText = "layoutControlItem29";
            layoutControlItem29.Location = new System.Drawing.Point(0, 123);
            layoutControlItem29.Name = "layoutControlItem29";
            layoutControlItem29.Size = new System.Drawing.Size(38, 33);
            layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem29.TextVisible = false;
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            emptySpaceItem9.Location = new System.Drawing.Point(0, 189);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(38, 280);
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            emptySpaceItem8.AllowHotTrack = false;
            emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            emptySpaceItem8.Location = new System.Drawing.Point(301, 109);
            emptySpaceItem8.Name = "emptySpaceItem8";
            emptySpaceItem8.Size = new System.Drawing.Size(272, 360);
            emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SectionWellControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "SectionWellControl";
            Size = new System.Drawing.Size(573, 469);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)defaultTemplateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)templateEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)useDefaultItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem17).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem23).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem22).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem25).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem26).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem27).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem28).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem29).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem8).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

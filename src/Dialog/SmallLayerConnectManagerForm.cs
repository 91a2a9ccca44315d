/*
 * Shows a small picker dialog listing one display name for each table name passed in, taken from
 * the project's layer-folder properties whose TableName matches. On confirm it stores the chosen
 * table name in CurSmallLayerName and closes with an OK result. Combo entries are added in the
 * same order as smallLayerNames.Values, so the selected index maps straight back into that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.ModuleInterface.PropertyManager;

namespace WellSectionUI.Dialog
{
    public class SmallLayerConnectManagerForm : DevExpress.XtraEditors.XtraForm
    {
        private BELNEZAProjectManage.BELNEZAProject m_project;
        /// <summary>
        /// Kept so the confirm handler can turn the selected combo index back into the table name
        /// at the same position.
        /// </summary>
        private BELNEZA.BasePB.StringArray m_smallLayerNames;
        public string  CurSmallLayerName;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ComboBox comboBoxDataTable;
        private System.Windows.Forms.Label label1;

        public SmallLayerConnectManagerForm(BELNEZAProjectManage.BELNEZAProject project, BELNEZA.BasePB.StringArray smallLayerNames)
        {
            InitializeComponent();

            m_project = project;
            m_smallLayerNames = smallLayerNames;

            comboBoxDataTable.Items.Clear();

            foreach (var item in smallLayerNames.Values)
            {
                List<LayerFolderProperty> layerProps = PropertyHelper.Instance.GetPropertyInfo(m_project.getProjectPath()).GetPropertyList<LayerFolderProperty>(BELNEZA.ModuleInterface.PropertyManager.PropertyType.LayerFolder);
                //获取地层套数据表列表
                string suitname = item.ToString();
                // Each name must match at least one property's TableName, because ToList()[0]
                // throws on an empty result; with several matches, the first one's ShowName is
                // shown.
                comboBoxDataTable.Items.Add((from p in layerProps
                                          where p.TableName == suitname
                                          select p.ShowName).ToList()[0]);
            }
            if (comboBoxDataTable.Items.Count > 0)
            {
                comboBoxDataTable.SelectedIndex = 0;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // An empty list leaves nothing selected, so the dialog stays open and
            // CurSmallLayerName is not set.
            if (comboBoxDataTable.SelectedIndex < 0)
                return;
            // This only works because the constructor added exactly one combo item per name, in
            // order.
            CurSmallLayerName = m_smallLayerNames.Values[comboBoxDataTable.SelectedIndex];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonAdd = new System.Windows.Forms.Button();
            this.comboBoxDataTable = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(172, 58);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(70, 23);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "确定";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // comboBoxDataTable
            // 
            this.comboBoxDataTable.FormattingEnabled = true;
            this.comboBoxDataTable.Location = new System.Drawing.Point(121, 9);
            this.comboBoxDataTable.Name = "comboBoxDataTable";
            this.comboBoxDataTable.Size = new System.Drawing.Size(121, 22);
            this.comboBoxDataTable.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "要连接的地层套：";
            // 
            // SmallLayerConnectManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(247, 93);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxDataTable);
            this.Controls.Add(this.buttonAdd);
            this.Name = "SmallLayerConnectManagerForm";
            this.Text = "连接小层(Beta)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Edits a connect-line mode in a dialog. On load it fills the column list with the named location
 * columns and then sets the controls from the mode it was given. The four radio-style options
 * choose the connect type and turn the column picker and percent box on or off. Each option
 * handler writes conType, and the column picker writes _columnTmpId. Apply and OK run checkMode,
 * which validates those fields, writes them into the mode, and then raises ModifyConnectModeEvent
 * with it. OK also closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using WellSectionUI.Section;
using BELNEZA.WellData;
using BELNEZA.Profile;

namespace WellSectionUI.Dialog
{
    public class LocationLineSetForm : XtraForm
    {
        #region  Param
        /// <summary>
        /// The mode being edited, which may be null at construction. checkMode creates one if
        /// needed, and this same instance is passed to ModifyConnectModeEvent.
        /// </summary>
        private ConnectLineMode _connectLineMode;
        private List<LocationColumn> _locationColNames;
        /// <summary>
        /// TmpId of the chosen column. Only the combo box selection handler sets it.
        /// </summary>
        private string _columnTmpId = string.Empty;
        private ConnectLineMode.Types.ConnectType conType;//连线方式
        /// <summary>
        /// Filled only when checkMode parses the percent box. For the frame types it keeps its last
        /// value.
        /// </summary>
        private int conPos;                               //位置比例
        public event DelegateEvent.DelegateDeclare.ModifyConnectModeDelegate ModifyConnectModeEvent;
        #endregion

        #region 控件
        private IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private SimpleButton btnApply;
        private GroupControl groupConnectLineMode;
        private CheckEdit radioWellFrame;
        private CheckEdit radioColumnFrame;
        private CheckEdit radioColumnPos;
        private CheckEdit radioWellPos;
        private LabelControl labelControlColumnName;
        private ComboBoxEdit comboBoxEditColumnName;
        private LabelControl labelControlPercent;
        private TextEdit textEditPercent;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>        
        public LocationLineSetForm(ConnectLineMode connectLineMode, List<LocationColumn> locationColNames)
        {
            InitializeComponent();

            _connectLineMode = connectLineMode;
            _locationColNames = locationColNames;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void LocationLineSetForm_Load(object sender, EventArgs e)
        {
            // Items must be added before UpdateData, so that setting the combo box EditValue to a
            // saved column name has a matching item.
            initComboBoxEditColumnName();
            UpdateData();
        }
       
        #endregion

        #region 方法
        /// <summary>
        /// 初始化ComboBoxEditColumnName
        /// </summary>
        private void initComboBoxEditColumnName()
        {
            comboBoxEditColumnName.Properties.Items.Clear();
            if (_locationColNames != null && _locationColNames.Count > 0)
            {
                foreach (LocationColumn col in _locationColNames)
                {
                    if (!string.IsNullOrEmpty(col.ColumnName))
                    {
                        comboBoxEditColumnName.Properties.Items.Add(col.ColumnName);
                    }
                }
            }
        }
        /// <summary>
        /// 更新数据，适应控件
        /// </summary>
        private void UpdateData()
        {
            // With no mode, well frame is selected, and the designer defaults stay: "0%" and an
            // empty column.
            if (_connectLineMode == null)
            {
                this.radioWellFrame.Checked = true;
                return;
            }
            // Checking an option fires its CheckStateChanged handler, which sets conType and
            // enables the matching controls. Unknown types fall back to well frame.
            switch (_connectLineMode.ConType)
            {
                case ConnectLineMode.Types.ConnectType.WellFrameBorder:
                    this.radioWellFrame.Checked = true;
                    break;
                case ConnectLineMode.Types.ConnectType.ColumnFrameBorder:
                    this.radioColumnFrame.Checked = true;
                    break;
                case ConnectLineMode.Types.ConnectType.ColumnPosition:
                    this.radioColumnPos.Checked = true;
                    break;
                case ConnectLineMode.Types.ConnectType.WellPosition:
                    this.radioWellPos.Checked = true;
                    break;
                default:
                    this.radioWellFrame.Checked = true;
                    break;
            }
            // A Pos of 35 is shown as "35%", the format the percent mask expects. checkMode strips
            // the '%' again.
            this.textEditPercent.EditValue = _connectLineMode.Pos.ToString() + "%";
            if (_connectLineMode.ColInfo != null)
            {
                // The column is reselected by name, the same combo box text that checkMode stores
                // in ColInfo.TableName.
                this.comboBoxEditColumnName.EditValue = _connectLineMode.ColInfo.TableName;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// All four options share one radio group, so the option being unchecked also fires its
        /// handler; the Checked test makes that call do nothing. Well frame needs neither a column
        /// nor a percent.
        /// </summary>
        private void radioWellFrame_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.radioWellFrame.Checked == true)
            {
                this.comboBoxEditColumnName.Enabled = false;
                this.textEditPercent.Enabled = false;
                conType = ConnectLineMode.Types.ConnectType.WellFrameBorder;
            }
        }

        /// <summary>
        /// Column frame needs a column but no percent.
        /// </summary>
        private void radioColumnFrame_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.radioColumnFrame.Checked == true)
            {
                this.comboBoxEditColumnName.Enabled = true;
                this.textEditPercent.Enabled = false;
                conType = ConnectLineMode.Types.ConnectType.ColumnFrameBorder;
            }
        }

        /// <summary>
        /// Column position needs both a column and a percent.
        /// </summary>
        private void radioColumnPos_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.radioColumnPos.Checked == true)
            {
                this.comboBoxEditColumnName.Enabled = true;
                this.textEditPercent.Enabled = true;
                conType = ConnectLineMode.Types.ConnectType.ColumnPosition;
            }
        }

        /// <summary>
        /// Well position needs a percent only.
        /// </summary>
        private void radioWellPos_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.radioWellPos.Checked == true)
            {
                this.comboBoxEditColumnName.Enabled = false;
                this.textEditPercent.Enabled = true;
                conType = ConnectLineMode.Types.ConnectType.WellPosition;
            }
        }

        /// <summary>
        /// For example, with columns [A, unnamed, B], the combo box shows A and B. Index 1 picks B
        /// from the filtered list, not the unnamed entry.
        /// </summary>
        private void comboBoxEditColumnName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box lists only the columns with a name, so its index counts those alone.
            _columnTmpId = _locationColNames.FindAll(col => !string.IsNullOrEmpty(col.ColumnName))[this.comboBoxEditColumnName.SelectedIndex].TmpId;
        }

        //确定
        private void OKClick(object sender, EventArgs e)
        {
            // If validation fails, a message is shown and the dialog stays open without raising
            // the event.
            if (checkMode())
            {
                ModifyConnectModeEvent(_connectLineMode);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// Changes that an earlier Apply wrote into the mode object are kept. Cancel only skips
        /// raising the event again.
        /// </summary>
        private void CancelClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Works like OK but keeps the dialog open, so it can be repeated.
        /// </summary>
        private void ApplyClick(object sender, EventArgs e)
        {
            if (checkMode())
            {
                ModifyConnectModeEvent(_connectLineMode);
            }
        }
        #endregion

        #region
        /// <summary>
        /// 校验设置并写入连线方式
        /// </summary>
        private bool checkMode()
        {
            // The column-based types need a column picked in the combo box.
            if (conType == ConnectLineMode.Types.ConnectType.ColumnFrameBorder || conType == ConnectLineMode.Types.ConnectType.ColumnPosition)//图道边框
            {
                if (string.IsNullOrEmpty(_columnTmpId))
                {
                    MessageBox.Show("请选择图道！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            // The position types parse the percent box: "35%" is trimmed to "35", which gives
            // conPos 35.
            if (conType == ConnectLineMode.Types.ConnectType.ColumnPosition || conType == ConnectLineMode.Types.ConnectType.WellPosition)//位置比例
            {
                if (!int.TryParse(this.textEditPercent.EditValue.ToString().TrimEnd('%'), out conPos))
                {
                    MessageBox.Show("位置比例设置有误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            // The mode and its ColInfo are created if missing, so the writes below always have a
            // target.
            if (_connectLineMode == null)
                _connectLineMode = new ConnectLineMode();
            if (_connectLineMode.ColInfo == null)
                _connectLineMode.ColInfo = new ColumnDataSource();
            // All four values are written whatever the type. A well-frame mode still receives the
            // current column id and combo box text.
            _connectLineMode.ConType = conType;
           _connectLineMode.Pos = conPos;
           _connectLineMode.ColumnTempId = _columnTmpId;
           _connectLineMode.ColInfo.TableName = this.comboBoxEditColumnName.Text;
            return true;
        }
        #endregion

        #region 界面
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four CheckEdits share RadioGroupIndex 0, so only one can be checked at a time. Text
        /// typing in the combo box is disabled. The percent mask accepts 0–100 followed by "%".
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.btnApply = new SimpleButton();
            this.groupConnectLineMode = new GroupControl();
            this.radioWellFrame = new CheckEdit();
            this.radioColumnFrame = new CheckEdit();
            this.radioColumnPos = new CheckEdit();
            this.radioWellPos = new CheckEdit();
            this.labelControlColumnName = new LabelControl();
            this.comboBoxEditColumnName = new ComboBoxEdit();
            this.labelControlPercent = new LabelControl();
            this.textEditPercent = new TextEdit();
            ((ISupportInitialize)this.groupConnectLineMode).BeginInit();
            this.groupConnectLineMode.SuspendLayout();
            ((ISupportInitialize)this.radioWellFrame.Properties).BeginInit();
            ((ISupportInitialize)this.radioColumnFrame.Properties).BeginInit();
            ((ISupportInitialize)this.radioColumnPos.Properties).BeginInit();
            ((ISupportInitialize)this.radioWellPos.Properties).BeginInit();
            ((ISupportInitialize)this.comboBoxEditColumnName.Properties).BeginInit();
            ((ISupportInitialize)this.textEditPercent.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(224, 192);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.OKClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(309, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.CancelClick);
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(142, 192);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "应用";
            this.btnApply.Click += new EventHandler(this.ApplyClick);
            // 
            // groupConnectLineMode
            // 
            this.groupConnectLineMode.Controls.Add(this.radioWellFrame);
            this.groupConnectLineMode.Controls.Add(this.radioColumnFrame);
            this.groupConnectLineMode.Controls.Add(this.radioColumnPos);
            this.groupConnectLineMode.Controls.Add(this.radioWellPos);
            this.groupConnectLineMode.Location = new Point(12, 21);
            this.groupConnectLineMode.Name = "groupConnectLineMode";
            this.groupConnectLineMode.Size = new Size(397, 60);
            this.groupConnectLineMode.TabIndex = 4;
            this.groupConnectLineMode.Text = "连线方式";
            // 
            // radioWellFrame
            // 
            this.radioWellFrame.Location = new Point(10, 25);
            this.radioWellFrame.Name = "radioWellFrame";
            this.radioWellFrame.Properties.Caption = "井边框";
            this.radioWellFrame.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioWellFrame.Properties.RadioGroupIndex = 0;
            this.radioWellFrame.Size = new Size(70, 19);
            this.radioWellFrame.TabIndex = 5;
            this.radioWellFrame.TabStop = false;
            this.radioWellFrame.Tag = "1";
            this.radioWellFrame.CheckStateChanged += new EventHandler(this.radioWellFrame_CheckStateChanged);
            // 
            // radioColumnFrame
            // 
            this.radioColumnFrame.Location = new Point(111, 25);
            this.radioColumnFrame.Name = "radioColumnFrame";
            this.radioColumnFrame.Properties.Caption = "图道边框";
            this.radioColumnFrame.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioColumnFrame.Properties.RadioGroupIndex = 0;
            this.radioColumnFrame.Size = new Size(70, 19);
            this.radioColumnFrame.TabIndex = 6;
            this.radioColumnFrame.TabStop = false;
            this.radioColumnFrame.Tag = "1";
            this.radioColumnFrame.CheckStateChanged += new EventHandler(this.radioColumnFrame_CheckStateChanged);
            // 
            // radioColumnPos
            // 
            this.radioColumnPos.Location = new Point(224, 25);
            this.radioColumnPos.Name = "radioColumnPos";
            this.radioColumnPos.Properties.Caption = "图道位置";
            this.radioColumnPos.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioColumnPos.Properties.RadioGroupIndex = 0;
            this.radioColumnPos.Size = new Size(70, 19);
            this.radioColumnPos.TabIndex = 7;
            this.radioColumnPos.TabStop = false;
            this.radioColumnPos.Tag = "1";
            this.radioColumnPos.CheckStateChanged += new EventHandler(this.radioColumnPos_CheckStateChanged);
            // 
            // radioWellPos
            // 
            this.radioWellPos.Location = new Point(324, 25);
            this.radioWellPos.Name = "radioWellPos";
            this.radioWellPos.Properties.Caption = "井位置";
            this.radioWellPos.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radioWellPos.Properties.RadioGroupIndex = 0;
            this.radioWellPos.Size = new Size(56, 19);
            this.radioWellPos.TabIndex = 8;
            this.radioWellPos.TabStop = false;
            this.radioWellPos.Tag = "1";
            this.radioWellPos.CheckStateChanged += new EventHandler(this.radioWellPos_CheckStateChanged);
            // 
            // labelControlColumnName
            // 
            this.labelControlColumnName.Location = new Point(22, 102);
            this.labelControlColumnName.Name = "labelControlColumnName";
            this.labelControlColumnName.Size = new Size(48, 14);
            this.labelControlColumnName.TabIndex = 5;
            this.labelControlColumnName.Text = "选择图道";
            // 
            // comboBoxEditColumnName
            // 
            this.comboBoxEditColumnName.EditValue = "";
            this.comboBoxEditColumnName.Location = new Point(76, 99);
            this.comboBoxEditColumnName.Name = "comboBoxEditColumnName";
            this.comboBoxEditColumnName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColumnName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditColumnName.Size = new Size(316, 20);
            this.comboBoxEditColumnName.TabIndex = 9;
            this.comboBoxEditColumnName.SelectedIndexChanged += new EventHandler(this.comboBoxEditColumnName_SelectedIndexChanged);
            // 
            // labelControlPercent
            // 
            this.labelControlPercent.Location = new Point(22, 152);
            this.labelControlPercent.Name = "labelControlPercent";
            this.labelControlPercent.Size = new Size(48, 14);
            this.labelControlPercent.TabIndex = 10;
            this.labelControlPercent.Text = "位置比例";
            // 
            // textEditPercent
            // 
            this.textEditPercent.EditValue = "0%";
            this.textEditPercent.Location = new Point(76, 149);
            this.textEditPercent.Name = "textEditPercent";
            this.textEditPercent.Properties.Mask.EditMask = "(([1-9]\\d{0,1})|100|0)%";
            this.textEditPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditPercent.Properties.MaxLength = 4;
            this.textEditPercent.Size = new Size(316, 20);
            this.textEditPercent.TabIndex = 10;
            // 
            // LocationLineSetForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(421, 240);
            this.Controls.Add(this.groupConnectLineMode);
            this.Controls.Add(this.labelControlColumnName);
            this.Controls.Add(this.comboBoxEditColumnName);
            this.Controls.Add(this.labelControlPercent);
            this.Controls.Add(this.textEditPercent);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocationLineSetForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "定位线设置";
            this.Load += new EventHandler(this.LocationLineSetForm_Load);
            ((ISupportInitialize)this.groupConnectLineMode).EndInit();
            this.groupConnectLineMode.ResumeLayout(false);
            ((ISupportInitialize)this.radioWellFrame.Properties).EndInit();
            ((ISupportInitialize)this.radioColumnFrame.Properties).EndInit();
            ((ISupportInitialize)this.radioColumnPos.Properties).EndInit();
            ((ISupportInitialize)this.radioWellPos.Properties).EndInit();
            ((ISupportInitialize)this.comboBoxEditColumnName.Properties).EndInit();
            ((ISupportInitialize)this.textEditPercent.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

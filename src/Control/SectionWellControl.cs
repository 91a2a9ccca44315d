/*
 * Edits a section-well setting through a checkbox tree with one root node for the default settings
 * and one child per SectionWell, each child carrying its SectionWell in Tag. Selecting the root
 * edits DefaultTemplateName, while selecting a child edits that well's template choice. Checkboxes
 * write IsShow, and the buttons reorder or delete wells. The control also registers with
 * EventHelper as an IListener: Check_Tree_Node events show or hide wells in the setting and add a
 * tree node when one is missing. After any reorder, m_wellSetting is replaced by a new object
 * built from the tree order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ModuleInteropData;
using BELNEZA.ModuleInterface;
using BELNEZA.ModuleInterface.EventCenter;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.TreeNodeType;


namespace WellSectionUI.Control
{
    public partial class SectionWellControl : UserControl, IListener
    {
        /// <summary>
        /// Reassigned by SyncWellSetting, so the object WellSetting returns can change after a
        /// move.
        /// </summary>
        private SectionWellSetting m_wellSetting;

        public SectionWellSetting WellSetting
        {
            get
            {
                return m_wellSetting;
            }
        }

        protected TreeNode _defaultSettingNode;

        public SectionWellControl(List<string> templateList, SectionWellSetting wellSetting)
        {
            InitializeComponent();
            // Keeps the selected well highlighted while focus is on the template combo or buttons.
            _treeView.HideSelection = false;

            // Only the text is owner-drawn; checkboxes and lines are still drawn by the TreeView,
            // and treeView1_DrawNode handles the text.
            _treeView.DrawMode = TreeViewDrawMode.OwnerDrawText;
            _treeView.DrawNode += new DrawTreeNodeEventHandler(treeView1_DrawNode);
            EventHelper.Instance.AddListener(this);
            m_wellSetting = wellSetting;
            // Fills the combo before the tree is built, so template names already exist when a
            // node is selected.
            templateEdit.Properties.Items.AddRange(templateList);

            InitWellTree();
            AddEvent();
        }

        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // A selected node gets a CornflowerBlue fill and white text. The text rectangle is
            // widened by 2 px on each side, so a 100 px bound becomes 104 px starting 2 px further
            // left.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(Brushes.CornflowerBlue, e.Node.Bounds);
                // Draw the node text if selected.
                Font nodeFont = e.Node.NodeFont;
                if (nodeFont == null) nodeFont = ((TreeView)sender).Font;
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.White,
                    Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                // Every other node falls back to standard drawing.
                e.DrawDefault = true;
            }

            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    Rectangle rectangle = e.Node.Bounds;
                    // Shrinks the bounds by 1 px and shifts them 1 px right, so the dotted focus
                    // frame sits just inside the node's area.
                    rectangle.Size = new Size(rectangle.Width - 1, rectangle.Height - 1);
                    rectangle.Location = new Point(rectangle.X + 1, rectangle.Y);
                    e.Graphics.DrawRectangle(pen, rectangle);
                }
            }
        }

        protected void AddEvent()
        {
            MoveDown_Btn.Click += new EventHandler(MoveDown_Btn_Click);
            MoveUp_Btn.Click += new EventHandler(MoveUp_Btn_Click);
        }

        protected void RemoveEvent()
        {
            MoveDown_Btn.Click -= new EventHandler(MoveDown_Btn_Click);
            MoveUp_Btn.Click -= new EventHandler(MoveUp_Btn_Click);
        }

        private void InitWellTree()
        {
            // The single root; every well node is a direct child of it, which the move, sync and
            // lookup code relies on.
            _defaultSettingNode = new TreeNode("默认设置")
            {
                Name = "节点0",
                Text = "默认设置",
            };

            _treeView.Nodes.Add(this._defaultSettingNode);

            foreach (var secWell in WellSetting.SectionWells)
            {
                var node = _defaultSettingNode.Nodes.Add(secWell.WellName);
                node.Tag = secWell;
                // Setting Checked here raises AfterCheck, which writes the same IsShow value back
                // to the well.
                node.Checked = secWell.IsShow;
            }

            _treeView.SelectedNode = _defaultSettingNode;
            _treeView.ExpandAll();
        }

        private void defaultTemplateEdit_CheckedChanged(object sender, EventArgs e)
        {
            // When the default template is used, the per-well template controls are locked.
            Btn_EditTemplate.Enabled = !defaultTemplateEdit.Checked;
            templateEdit.Enabled = !defaultTemplateEdit.Checked;

            TreeNode node = _treeView.SelectedNode;
            if (node != null)
            {
                if (node.Tag is SectionWell)
                {
                    ((SectionWell)node.Tag).UseDefaultTemplate = defaultTemplateEdit.Checked;
                }

            }

        }

        /// <summary>
        /// Writes the chosen template either to the setting's default (root selected) or to the
        /// selected well. AfterSelect detaches this handler while it fills the combo, so
        /// programmatic changes are not written back.
        /// </summary>
        private void templateEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var node = _treeView.SelectedNode;
            if (node.Level == 0)
            {
                this.WellSetting.DefaultTemplateName = this.templateEdit.Text;
            }
            else
            {
                var secWell = node.Tag as SectionWell;
                if (secWell == null)
                {
                    return;
                }
                secWell.TemplateName = this.templateEdit.Text;
            }
        }

        protected virtual void MoveUp_Btn_Click(object sender, EventArgs e)
        {
            TreeNode node = _treeView.SelectedNode;
            // The root cannot move; only its children are reordered.
            if (node.Level == 0)
                return;
            var index = node.Index;
            // Example: a node at index 2 is removed and reinserted at index 1. At index 0 nothing
            // moves, but the setting is still rebuilt.
            if (index > 0)
            {
                this._defaultSettingNode.Nodes.Remove(node);
                this._defaultSettingNode.Nodes.Insert(index - 1, node);
                _treeView.SelectedNode = node;
            }

            SyncWellSetting();
        }

        protected virtual void MoveDown_Btn_Click(object sender, EventArgs e)
        {
            TreeNode node = _treeView.SelectedNode;
            if (node.Level == 0)
                return;
            var index = node.Index;
            // With 3 wells, only indexes 0 and 1 move down; index 2 is already last.
            if ((index >= 0) && (index < (this._defaultSettingNode.Nodes.Count - 1)))
            {
                this._defaultSettingNode.Nodes.Remove(node);
                this._defaultSettingNode.Nodes.Insert(index + 1, node);
                _treeView.SelectedNode = node;
            }

            SyncWellSetting();
        }

        private void SyncWellSetting()
        {
            // Builds a new setting that keeps only DefaultTemplateName and the wells in current
            // tree order.
            var setting = new SectionWellSetting(this.m_wellSetting.DefaultTemplateName);
            foreach (TreeNode node in this._defaultSettingNode.Nodes)
            {
                var secWell = node.Tag as SectionWell;
                setting.SectionWells.Add(secWell);
            }

            this.m_wellSetting = setting;
        }


        private void SectionWellsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Detached so that setting templateEdit.Text below does not count as a user choice.
            templateEdit.SelectedIndexChanged -= new EventHandler(templateEdit_SelectedIndexChanged);

            if (e.Node.Level == 0)
            {
                // The root has no "use default" option and cannot be added or deleted.
                this.useDefaultItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.templateEdit.Text = this.WellSetting.DefaultTemplateName;
                this.templateEdit.Enabled = true;
                this.DeleteWell_Btn.Enabled = false;
                this.AddWell_Btn.Enabled = false;
            }
            else
            {
                this.DeleteWell_Btn.Enabled = true;
                this.AddWell_Btn.Enabled = true;
                this.useDefaultItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                var secWell = e.Node.Tag as SectionWell;
                // Loads the well's flags into the editors. Setting Checked also raises
                // defaultTemplateEdit_CheckedChanged, which enables or disables the template
                // controls.
                this.InitSectionWellUI(secWell);
            }

            templateEdit.SelectedIndexChanged += new EventHandler(templateEdit_SelectedIndexChanged);

        }

        private void InitSectionWellUI(SectionWell secWell)
        {
            if (secWell == null)
            {
                return;
            }
            this.defaultTemplateEdit.Checked = secWell.UseDefaultTemplate;
            this.templateEdit.Enabled = !secWell.UseDefaultTemplate;
            this.templateEdit.Text = secWell.TemplateName;
        }

        private void SectionWellsTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                return;
            }
            var secWell = e.Node.Tag as SectionWell;
            if (secWell == null)
            {
                return;
            }
            secWell.IsShow = e.Node.Checked;
        }

        private void SectionWellsTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Blocks checking the root, so only well nodes carry a show or hide state.
            if (e.Node.Level == 0)
                e.Cancel = true;
        }
        public int[] GetEventIDs()
        {
            // The only event this listener subscribes to.
            int[] ids = new int[] { (int)ModuleInteropData.EventType.Check_Tree_Node, };
            return ids;
        }

        public object Invoke(int key, object eArgs = null)
        {
            ModuleInteropData.EventType eventId = (ModuleInteropData.EventType)key;
            if (eventId == ModuleInteropData.EventType.Check_Tree_Node)
            {
                // The cast assumes the sender passes CheckTreeNodeArgs with this event ID.
                var args = (CheckTreeNodeArgs)eArgs;

                // Other event IDs return null; a handled check always returns true.
                return CheckNode(args);
            }
            return null;
        }

        private bool CheckNode(CheckTreeNodeArgs args)
        {
            var node = _defaultSettingNode;

            int nodeTypeId = args.NodeTypeId;
            // Only well-section items are handled; other node types fall through and return true
            // unchanged.
            if (nodeTypeId == TreeNodeTypeData.NodeWellSectionItem)//show or hide well
            {
                var wellParam = args.DataProperty as WellProperty;
                if (args.Checked)
                    WellSetting.ShowSectionWell(wellParam.WellCode, wellParam.ShowName);
                else
                    WellSetting.HideSectionWell(wellParam.WellCode);

                // Syncs the checkbox of an existing node. When no node matches and the well is
                // being shown, a new node is appended at the end.
                var findw = ShowWell(wellParam.WellCode, args.Checked);
                if (!findw && args.Checked)
                {
                    //add well

                    TreeNode wellNode = node.Nodes.Add(wellParam.ShowName);
                    // Tagged with the SectionWell that ShowSectionWell added, like the wells listed
                    // at start, so ShowWell, the move and delete handlers find it.
                    wellNode.Tag = WellSetting.SectionWells.Find(d => d.WellCode == wellParam.WellCode);
                    // Raises AfterCheck, which sets IsShow on the tagged well.
                    wellNode.Checked = args.Checked;
                }
            }

            return true;
        }

        private bool ShowWell(string wellCode, bool isShow)
        {
            //find well
            var node = _defaultSettingNode;

            // Scans only the root's direct children and stops at the first well with a matching
            // code.
            foreach (TreeNode tnode in node.Nodes)
            {
                if (tnode.Tag != null)
                {
                    var sectionWell = tnode.Tag as SectionWell;

                    if (sectionWell != null && (sectionWell.WellCode == wellCode))
                    {
                        tnode.Checked = isShow;
                        return true;
                    }
                }
            }
            return false;
        }

        private void DeleteWell_Btn_Click(object sender, EventArgs e)
        {
            TreeNode node = _treeView.SelectedNode;
            if (node.Level == 0)
                return;

            var welldata = node.Tag as SectionWell;
            if (welldata == null)
            {
                return;
            }
            // Removes every well sharing the selected well's code, not just the selected object.
            WellSetting.SectionWells.RemoveAll(d => d.WellCode == welldata.WellCode);
            this._treeView.Nodes.Remove(node);
        }
    }
}

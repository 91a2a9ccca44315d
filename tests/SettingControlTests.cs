/*
 * Tests the well-list and alignment settings controls. Each control is built against a fresh
 * `Fixture`, shown with `Ui.Show`, and driven through child controls that `Ui.Find` looks up by
 * name. Assertions then read the control's `WellSetting` or the result of `SaveData`. The
 * well-list control receives tree check events through `EventHelper.Instance`, so every well test
 * removes it as a listener in `finally`; otherwise it would keep reacting to events raised by
 * later tests. The test class is also an `IListener`: while registered, it answers event calls
 * with a tree node tagged with `treeSelection`'s Guid, which is how the alignment control's pick
 * buttons get their selection here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELNEZA.Controls.Tree.NodeTag;
using BELNEZA.ModuleInterface.EventCenter;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.TreeNodeType;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using ModuleInteropData;
using SectionHost;
using WellSectionUI.Control;
using Xunit;

namespace WellSectionUI.Tests
{
    /// <summary>
    /// Implements `IListener` so the test can act as the project tree while it is registered with
    /// `EventHelper`.
    /// </summary>
    public class SettingControlTests : IListener
    {
        /// <summary>
        /// xUnit creates a new test class instance for each test, so every test gets its own
        /// fixture, section and property store.
        /// </summary>
        private readonly Fixture f = new Fixture();
        /// <summary>
        /// Set just before a pick button is clicked; `Invoke` reports it as the selected tree node,
        /// and a null value means nothing is selected.
        /// </summary>
        private DataProperty treeSelection;

        /// <summary>
        /// The two event IDs this listener registers for when added to `EventHelper`.
        /// </summary>
        public int[] GetEventIDs() { return new[] { 42, 27 }; }

        public object Invoke(int key, object eArgs = null)
        {
            // Ignores `key` and `eArgs` and builds a new node on every call, carrying only the
            // Guid in its `NodeTagData`.
            return treeSelection == null ? null : new TreeListNode { Tag = new NodeTagData { TagGuid = treeSelection.Guid } };
        }

        /// <summary>
        /// The template list puts the default template first and "简单模板" second, so `SelectedIndex =
        /// 1` in the tests always picks "简单模板".
        /// </summary>
        private SectionWellControl Wells(out TreeView tree)
        {
            SectionWellControl control = new SectionWellControl(new List<string> { SampleProject.DefaultTemplate, "简单模板" }, f.Section.WellSetting);
            Ui.Show(control);
            tree = Ui.Find<TreeView>(control, "_treeView");
            return control;
        }

        /// <summary>
        /// Reads the codes from the control's own `WellSetting`, in their current order, which is
        /// the order the move and delete buttons change.
        /// </summary>
        private static string[] Codes(SectionWellControl control)
        {
            return control.WellSetting.SectionWells.Select(w => w.WellCode).ToArray();
        }

        [Fact]
        public void Wells_ListedWithTheDefaultTemplate_AndMovedUpAndDown()
        {
            TreeView tree;
            SectionWellControl control = Wells(out tree);
            TreeNode root = tree.Nodes[0];
            try
            {
                // The first root node holds one child per section well, labelled with the display
                // name and checked when the well is shown.
                Assert.Equal(new[] { "井1", "井2", "井3" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(root.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
                Assert.Equal(SampleProject.DefaultTemplate, Ui.Find<ComboBoxEdit>(control, "templateEdit").Text);

                // The first well is at the top, so moving it up leaves W1 W2 W3 unchanged, and
                // moving it down swaps it with W2.
                tree.SelectedNode = root.Nodes[0];
                Ui.Find<SimpleButton>(control, "MoveUp_Btn").PerformClick();
                Assert.Equal(new[] { "W1", "W2", "W3" }, Codes(control));
                Ui.Find<SimpleButton>(control, "MoveDown_Btn").PerformClick();
                Assert.Equal(new[] { "W2", "W1", "W3" }, Codes(control));
                // The third node is now at the bottom, so moving it down changes nothing, and
                // moving it up turns W2 W1 W3 into W2 W3 W1.
                tree.SelectedNode = root.Nodes[2];
                Ui.Find<SimpleButton>(control, "MoveDown_Btn").PerformClick();
                Assert.Equal(new[] { "W2", "W1", "W3" }, Codes(control));
                Ui.Find<SimpleButton>(control, "MoveUp_Btn").PerformClick();
                Assert.Equal(new[] { "W2", "W3", "W1" }, Codes(control));
                // The control edits its own `WellSetting` object. The next test shows that edits
                // to a selected well still reach the fixture's `SectionWell` instance.
                Assert.NotSame(f.Section.WellSetting, control.WellSetting);
            }
            finally
            {
                EventHelper.Instance.RemoveListener(control);
            }
        }

        [Fact]
        public void Wells_DeleteTemplatePerWellAndShowHide()
        {
            TreeView tree;
            SectionWellControl control = Wells(out tree);
            TreeNode root = tree.Nodes[0];
            ComboBoxEdit template = Ui.Find<ComboBoxEdit>(control, "templateEdit");
            CheckEdit useDefault = Ui.Find<CheckEdit>(control, "defaultTemplateEdit");
            SectionWell w2 = f.Section.WellSetting.SectionWells[1];
            try
            {
                // While "use default" is checked for a well, the template combo stays disabled;
                // unchecking it enables the combo.
                tree.SelectedNode = root.Nodes[1];
                Assert.True(useDefault.Visible);
                Assert.False(template.Enabled);
                useDefault.Checked = false;
                Assert.True(template.Enabled);
                // Picking index 1 writes the template name onto the fixture's second well and
                // turns off its default flag.
                template.SelectedIndex = 1;
                Assert.False(w2.UseDefaultTemplate);
                Assert.Equal("简单模板", w2.TemplateName);

                // Unchecking a well node hides that well. Checking the root is reverted, and the
                // root stays unchecked.
                root.Nodes[1].Checked = false;
                Assert.False(w2.IsShow);
                root.Checked = true;
                Assert.False(root.Checked);

                // With the root selected, the per-well checkbox is hidden and the combo sets the
                // section-wide default template instead.
                tree.SelectedNode = root;
                Assert.False(useDefault.Visible);
                template.SelectedIndex = 1;
                Assert.Equal("简单模板", control.WellSetting.DefaultTemplateName);

                // Deleting the selected third node removes W3 from the control's list.
                tree.SelectedNode = root.Nodes[2];
                Ui.Find<SimpleButton>(control, "DeleteWell_Btn").PerformClick();
                Assert.Equal(new[] { "W1", "W2" }, Codes(control));
            }
            finally
            {
                EventHelper.Instance.RemoveListener(control);
            }
        }

        [Fact]
        public void Wells_TreeCheckEventsShowHideAndAddWells()
        {
            TreeView tree;
            SectionWellControl control = Wells(out tree);
            try
            {
                // W4 exists only in the property store at this point, so a check event for it must
                // append it to the section.
                WellProperty w4 = f.Props.Add(new WellProperty { WellCode = "W4", ShowName = "井4" });
                // The sequence is: uncheck 井1 (hides W1), check W4 (appends it), a mark-layer
                // check for W4 (not a well node type, so no effect), then check W4 again. The
                // count of 4 shows the repeat adds no duplicate.
                EventHelper.Instance.Invoke((int)EventType.Check_Tree_Node, new CheckTreeNodeArgs(TreeNodeTypeData.NodeWellSectionItem, false, f.Prop<WellProperty>("井1")));
                EventHelper.Instance.Invoke((int)EventType.Check_Tree_Node, new CheckTreeNodeArgs(TreeNodeTypeData.NodeWellSectionItem, true, w4));
                EventHelper.Instance.Invoke((int)EventType.Check_Tree_Node, new CheckTreeNodeArgs(TreeNodeTypeData.NodeMarkLayerItem, true, w4));
                EventHelper.Instance.Invoke((int)EventType.Check_Tree_Node, new CheckTreeNodeArgs(TreeNodeTypeData.NodeWellSectionItem, true, w4));

                Assert.False(control.WellSetting.SectionWells[0].IsShow);
                Assert.False(tree.Nodes[0].Nodes[0].Checked);
                Assert.Equal(new[] { "W1", "W2", "W3", "W4" }, Codes(control));
                Assert.Equal("井4", tree.Nodes[0].Nodes[3].Text);
                Assert.Equal(4, tree.Nodes[0].Nodes.Count);

                // Unchecking W4 keeps it in the list with an unchecked node, and a hidden well can
                // still be moved: W4 swaps with W3.
                EventHelper.Instance.Invoke((int)EventType.Check_Tree_Node, new CheckTreeNodeArgs(TreeNodeTypeData.NodeWellSectionItem, false, w4));
                Assert.False(tree.Nodes[0].Nodes[3].Checked);
                tree.SelectedNode = tree.Nodes[0].Nodes[3];
                Ui.Find<SimpleButton>(control, "MoveUp_Btn").PerformClick();
                Assert.Equal(new[] { "W1", "W2", "W4", "W3" }, Codes(control));
            }
            finally
            {
                EventHelper.Instance.RemoveListener(control);
            }
        }

        /// <summary>
        /// Builds and shows the alignment control for the fixture's project, pre-filled from
        /// `data`.
        /// </summary>
        private SectionAlignmentControl Alignment(SectionAlignmentData data)
        {
            SectionAlignmentControl control = new SectionAlignmentControl(f.Project, data);
            Ui.Show(control);
            return control;
        }

        [Fact]
        public void Alignment_LoadsTheDataAndSavesItBack()
        {
            // Every field gets a distinct value so that the round trip through `SaveData` can be
            // checked field by field.
            SectionAlignmentData data = new SectionAlignmentData
            {
                Type = SectionAlignmentType.APPOINTDEPTH, Depth = 1234.5, LayerName = "T2", SurfaceName = "顶面构造",
                ShowDistance = false, FontName = "宋体", FontSize = "小四", FontBold = true, FontItalic = false, FontFlag = true,
                TableName = "Tops", SurfacePath = "top.grd", SurfaceGuid = "surface", SurfaceType = 1
            };
            SectionAlignmentControl control = Alignment(data);

            // Loading the `APPOINTDEPTH` type checks the depth radio and writes the depth as
            // "1234.5", with a dot separator.
            Assert.True(Ui.Find<RadioButton>(control, "radio_AppointDepth").Checked);
            Assert.Equal("1234.5", Ui.Find<ComboBoxEdit>(control, "appointDepth_TextEdit").Text);
            // A locale whose decimal separator is a comma reads the depth back the same.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Only `SaveData` runs under the German culture. The `finally` restores the thread
            // culture so later tests on the same thread are unaffected.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            SectionAlignmentData saved;
            try
            {
                saved = control.SaveData();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            // All values passed in come back unchanged, and the depth is parsed back to 1234.5
            // despite the comma-separator culture.
            Assert.Equal(SectionAlignmentType.APPOINTDEPTH, saved.Type);
            Assert.Equal(1234.5, saved.Depth);
            Assert.Equal(new[] { "T2", "顶面构造", "宋体", "小四" }, new[] { saved.LayerName, saved.SurfaceName, saved.FontName, saved.FontSize });
            Assert.Equal(new[] { false, true, false, true }, new[] { saved.ShowDistance, saved.FontBold, saved.FontItalic, saved.FontFlag });
            Assert.Equal(new object[] { "Tops", "top.grd", "surface", 1 }, new object[] { saved.TableName, saved.SurfacePath, saved.SurfaceGuid, saved.SurfaceType });
        }

        [Fact]
        public void Alignment_RadioEnablesItsInput_AndNoneCheckedMeansWellBottom()
        {
            // 99 is outside the named enum values, so no radio is checked, and `SaveData` then
            // reports `WELLBOT`.
            SectionAlignmentControl control = Alignment(new SectionAlignmentData { Type = (SectionAlignmentType)99 });
            Assert.Equal(SectionAlignmentType.WELLBOT, control.SaveData().Type);

            // Each radio enables only its own input: the layer radio enables the layer button and
            // disables the depth box, and the well-top radio leaves both pick buttons disabled.
            Ui.Find<RadioButton>(control, "radio_AppointLayer").Checked = true;
            Assert.True(Ui.Find<SimpleButton>(control, "appointLayer_Btn").Enabled);
            Assert.False(Ui.Find<ComboBoxEdit>(control, "appointDepth_TextEdit").Enabled);
            Ui.Find<RadioButton>(control, "radio_WellTop").Checked = true;
            Assert.False(Ui.Find<SimpleButton>(control, "appointLayer_Btn").Enabled || Ui.Find<SimpleButton>(control, "appointSurface_Btn").Enabled);
            Assert.Equal(SectionAlignmentType.WELLTOP, control.SaveData().Type);
        }

        [Fact]
        public void Alignment_SurfaceAndLayerArePickedFromTheTree()
        {
            // Starting with the `APPOINTSURFACE` type leaves the surface pick button enabled for
            // the first click.
            SectionAlignmentControl control = Alignment(new SectionAlignmentData { Type = SectionAlignmentType.APPOINTSURFACE });
            SurfaceProperty surface = f.Prop<SurfaceProperty>("顶面构造");
            // Registering this test lets the pick buttons read `treeSelection` as the tree's
            // selected node through `EventHelper`.
            EventHelper.Instance.AddListener(this);
            try
            {
                // The surface is picked first, then the layer radio is switched and T2 is picked;
                // the saved data holds both picks.
                treeSelection = surface;
                Ui.Find<SimpleButton>(control, "appointSurface_Btn").PerformClick();
                Ui.Find<RadioButton>(control, "radio_AppointLayer").Checked = true;
                treeSelection = f.Prop<MarkItemProperty>("T2");
                Ui.Find<SimpleButton>(control, "appointLayer_Btn").PerformClick();
                SectionAlignmentData saved = control.SaveData();

                Assert.Equal(surface.Guid, saved.SurfaceGuid);
                // The surface path is the project path with "Surface\\top.grd" appended, and the
                // table name comes from the picked mark's tops table.
                Assert.Equal(f.Project.getProjectPath() + "Surface\\top.grd", saved.SurfacePath);
                Assert.Equal(1, saved.SurfaceType);
                Assert.Equal("顶面构造", saved.SurfaceName);
                Assert.Equal("T2", saved.LayerName);
                Assert.Equal(SampleProject.TopsTable, saved.TableName);

                // With nothing selected, clicking the surface button again keeps the surface that
                // was picked earlier.
                treeSelection = null;
                Ui.Find<RadioButton>(control, "radio_AppointSurface").Checked = true;
                Ui.Find<SimpleButton>(control, "appointSurface_Btn").PerformClick();
                Assert.Equal(surface.Guid, control.SaveData().SurfaceGuid);
                Assert.Equal(f.Project.getProjectPath() + "Surface\\top.grd", control.SaveData().SurfacePath);
            }
            finally
            {
                // Unregisters so this test's `Invoke` does not answer events in other tests.
                EventHelper.Instance.RemoveListener(this);
            }
        }
    }
}

/*
 * Exercises the ribbon pages of the well-section UI through one RibbonControl. The constructor
 * builds a RibbonPageArcSection on it, and xUnit creates a new instance for each test, so the
 * ribbon, page and raised list start empty every time. Tests subscribe recorder lambdas to a
 * group's events, drive items by setting EditValue or Checked or by clicking, then assert the item
 * state and the exact order of the recorded event strings. Global() supplies the profile that
 * UpdateUI pushes into the items. The last test builds a RibbonPageIPASProfileWell on the same
 * ribbon.
 */
using System.Collections.Generic;
using System.Linq;
using BELNEZA.BaseProfileUI.UIRibbonGroup;
using BELNEZA.BaseProfileUI.UIRibbonPage;
using BELNEZA.Profile;
using BELNEZA.WellData;
using BELNEZA.WellProperty;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using WellSectionUI.Dialog;
using WellSectionUI.ProtoAdapter;
using WellSectionUI.Section;
using WellSectionUI.UIRibbonPage;
using Xunit;

namespace WellSectionUI.Tests
{
    public class RibbonTests
    {
        private readonly RibbonControl ribbon = new RibbonControl();
        private readonly RibbonPageArcSection page;
        /// <summary>
        /// Handlers append short labels here as they fire, so a whole expected sequence can be
        /// compared with one Assert.Equal, including order and the absence of extra events.
        /// </summary>
        private readonly List<string> raised = new List<string>();

        public RibbonTests()
        {
            // The page adds its groups and items to this ribbon, and tests later find items by
            // name on the same ribbon rather than through the page.
            page = new RibbonPageArcSection(ribbon);
        }

        /// <summary>
        /// Tests name ribbon items by their Name string and type instead of holding references, and
        /// every lookup is made against this test's own ribbon.
        /// </summary>
        private T Item<T>(string name) where T : BarItem
        {
            return Ui.Item<T>(ribbon, name);
        }

        /// <summary>
        /// Starts from the adapter's default profile and overrides only three fields; tests rely on
        /// Yscale 2000 appearing as the "1:2000" vertical scale and on ShowDepthLine checking the
        /// depth line item.
        /// </summary>
        private static ProfileGlobalInfo Global()
        {
            ProfileGlobalInfo info = ProfileGlobalAdapter.NewDefaultProfileGlobalInfo();
            info.Yscale = 2000;
            info.ShowDepthLine = true;
            info.Extens.SyncScaling = false;
            return info;
        }

        [Fact]
        public void SectionPage_BuildsItsGroupsAndShowsTheGlobalInfo()
        {
            // Handlers are attached before UpdateUI, so the final Assert.Empty proves that loading
            // global info into the items raises no change events.
            page.VerticalScaleGroup.ChangeWellsScaleEvent += s => raised.Add("scale");
            page.HorzScaleGroup.ModifyGlobalInfoEvent += g => raised.Add("horz");

            page.UpdateUI(Global());

            // The group order is part of what is checked: 11 groups, with the stratum layer group
            // at index 4 and the export group at index 5.
            Assert.Equal(11, page.Groups.Count);
            Assert.Same(page.StratumlayerGroup, page.Groups[4]);
            Assert.Same(page.ExportGroup, page.Groups[5]);
            Assert.Equal("1:2000", Item<BarEditItem>("verticalScaleItem").EditValue);
            // Global() does not set the depth type, the horizontal scale, the sync scroll state or
            // the head height, so these expected values come from the defaults.
            Assert.Equal("TVDSS", Item<BarEditItem>("depthTypeItem").EditValue);
            Assert.True(Item<BarCheckItem>("syncScrollItem").Checked);
            Assert.Equal("实距", Item<BarEditItem>("HorizontalScaleType").EditValue);
            Assert.Equal("50000", Item<BarEditItem>("HorizontalScaleValue").EditValue);
            Assert.True(page.WindowSetGroup.DepthLineItem.Checked);
            Assert.Equal(15f, page.ContrastGroup.GroupWellHead.HeightItem.EditValue);
            Assert.Empty(raised);
        }

        [Fact]
        public void SectionPage_LayerScrollingAndProjectItems()
        {
            Fixture f = new Fixture();
            page.VerticalScaleGroup.SyncScrollingEvent += s => raised.Add("sync " + s);
            page.UpdateUI(Global());

            // The Fixture's project is expected to yield exactly one layer name for the combo.
            page.UpdateLayerInfo(f.Project);
            // The sync scroll item is already checked after UpdateUI, so passing true leaves it
            // unchanged. Only the switch to false is expected to raise, giving "sync False" and
            // never "sync True".
            page.UpdateScrollingInfo(true);
            page.UpdateScrollingInfo(false);
            // With the flag set, the Prems item must show, the LogMap item must hide, and both
            // section-view adjust items must be disabled.
            page.setPREMSShowItems(true);

            Assert.Equal(new object[] { "SmallLayer" }, page.LayerSetGroup.LayerCombo.Items.Cast<object>());
            Assert.False(Item<BarCheckItem>("syncScrollItem").Checked);
            Assert.Contains("sync False", raised);
            Assert.DoesNotContain("sync True", raised);
            Assert.Equal(BarItemVisibility.Always, page.PGAnnotationManager.PremsItem.Visibility);
            Assert.Equal(BarItemVisibility.Never, page.PGAnnotationManager.LogMapItem.Visibility);
            Assert.False(page.SectionViewGroup.AdjustHeightItem.Enabled || page.SectionViewGroup.AdjustWindowItem.Enabled);
        }

        [Fact]
        public void VerticalScale_DomainScaleAndSyncReachTheHost()
        {
            var group = page.VerticalScaleGroup;
            group.ChangeDominTypeEvent += d => raised.Add("domain " + d);
            group.keepFlattenEvent += () => raised.Add("flatten");
            group.ChangeWellsScaleEvent += s => raised.Add("scale " + s);
            group.SyncScrollingEvent += s => raised.Add("scroll " + s);
            // LayerAlignItemEvent is assigned with = rather than +=, so this handler replaces
            // whatever delegate it held before.
            group.LayerAlignItemEvent = () => raised.Add("align");
            page.UpdateUI(Global());

            // Switching the depth type to "TVD" is expected to raise two events in turn: the
            // domain change with value 1, then the flatten request.
            Item<BarEditItem>("depthTypeItem").EditValue = "TVD";
            // A "1:N" value sends N, so this raises "scale 5000". The non-numeric preset on the
            // next line is expected to send 0.
            Item<BarEditItem>("verticalScaleItem").EditValue = "1:5000";
            Item<BarEditItem>("verticalScaleItem").EditValue = "自适应";
            // Neither a malformed ratio nor a bare number without the "1:" prefix appears in the
            // expected list, so both must be ignored without raising anything.
            Item<BarEditItem>("verticalScaleItem").EditValue = "1:abc";
            Item<BarEditItem>("verticalScaleItem").EditValue = "5000";
            Item<BarCheckItem>("syncScrollItem").Checked = false;
            Ui.Click(Item<BarButtonItem>("layerAlignItem"));

            Assert.Equal(new[] { "domain 1", "flatten", "scale 5000", "scale 0", "scroll False", "align" }, raised);
        }

        [Fact]
        public void VerticalScale_SyncScaleToggleRaisesItsState()
        {
            page.VerticalScaleGroup.SyncScalingEvent += s => raised.Add("scaling " + s);
            page.UpdateUI(Global());

            // Each toggle raises the new checked state, so checking and then unchecking gives
            // "True" followed by "False".
            Item<BarCheckItem>("syncScaleItem").Checked = true;
            Item<BarCheckItem>("syncScaleItem").Checked = false;

            Assert.Equal(new[] { "scaling True", "scaling False" }, raised);
        }

        [Fact]
        public void HorizontalScale_TypeSwitchRebuildsTheValuesAndSendsDistOrXscale()
        {
            List<ProfileGlobalInfo> sent = new List<ProfileGlobalInfo>();
            // Each sent info is cloned on arrival, so recorded entries keep their values even if
            // the group mutates and resends the same instance.
            page.HorzScaleGroup.ModifyGlobalInfoEvent += g => sent.Add(g.Clone());
            page.UpdateUI(Global());
            BarEditItem type = Item<BarEditItem>("HorizontalScaleType"), value = Item<BarEditItem>("HorizontalScaleValue");
            RepositoryItemComboBox values = (RepositoryItemComboBox)value.Edit;

            // Switching the type is expected to reset the value to "25" and to fill 16 choices.
            // This is the first send, with Dist 25 and HorzType Dist.
            type.EditValue = "等距";
            Assert.Equal("25", value.EditValue);
            Assert.Equal(16, values.Items.Count);
            value.EditValue = "500";
            // Switching back keeps Dist at 500 and sends again. Choosing 20000 then sends Xscale
            // 20000 with HorzType xscale, and the list holds 11 choices, for four sends in all.
            type.EditValue = "实距";
            value.EditValue = "20000";

            Assert.Equal(new[] { 25f, 500f, 500f, 500f }, sent.Select(g => g.HorzContraMode.Dist));
            Assert.Equal(HorzContraMode.Types.HorzShowType.Dist, sent[1].HorzContraMode.HorzType);
            Assert.Equal(HorzContraMode.Types.HorzShowType.xscale, sent[3].HorzContraMode.HorzType);
            Assert.Equal(20000, sent[3].Xscale);
            Assert.Equal(11, values.Items.Count);
        }

        [Fact]
        public void Template_ListFallbackNewChangeRenameAndSetWithoutEvent()
        {
            var group = page.TemplateGroup;
            group.GetTemplatesEvent += () => new List<string> { "A", "B" };
            group.ChangingTemplateEvent += n => raised.Add("change " + n);
            group.EditTemplateEvent += n => raised.Add("edit " + n);
            // The handler reports success through its return value and names the new template
            // through the out parameter. Clicking "newtemplate" must append "C" to the list.
            group.NewTemplateEvent += (out string n) => { n = "C"; return true; };
            BarEditItem edit = Item<BarEditItem>("templateEdit");
            RepositoryItemComboBox list = (RepositoryItemComboBox)edit.Edit;

            // GetTemplatesEvent supplies only "A" and "B", yet after the drop the edit must show
            // the literal default template string.
            Ui.Drop(edit);
            Assert.Equal("地层对比（默认）", edit.EditValue);
            // Selecting "B" in the edit raises "change B", the first entry of the expected
            // sequence.
            edit.EditValue = "B";
            Ui.Click(Item<BarButtonItem>("newtemplate"));
            Assert.Equal(new object[] { "A", "B", "C" }, list.Items.Cast<object>());
            // SetTemplate raises nothing. On the next drop the list is rebuilt from the event, so
            // "C" is gone, and the edit is expected to show the default string again, not "Z".
            group.SetTemplate("Z");
            Ui.Drop(edit);

            Assert.Equal(new object[] { "A", "B" }, list.Items.Cast<object>());
            Assert.Equal("地层对比（默认）", edit.EditValue);
            // A rename succeeds only when the old name matches the shown template; "other" does
            // not match and returns false, leaving the display as "新名".
            Assert.True(group.UpdateTemplateName("地层对比（默认）", "新名"));
            Assert.False(group.UpdateTemplateName("other", "x"));
            Assert.Equal("新名", edit.EditValue);
            // ModyfiTemplateName raises nothing here. ChangeTemplate("E") raises "change E", and
            // the templateSet click then edits the current template, "E".
            group.ModyfiTemplateName("D", true);
            group.ChangeTemplate("E");
            Ui.Click(Item<BarButtonItem>("templateSet"));

            Assert.Equal(new[] { "change B", "change E", "edit E" }, raised);
        }

        [Fact]
        public void ContrastSection_ButtonsRaiseTheirEventsAndVisibilitySwitches()
        {
            var group = page.ContrastGroup;
            group.SectionWndSettingClickEvent += () => raised.Add("window");
            group.ShowAddSmallLayerNodeEvent += () => raised.Add("add");
            group.AutoConnectCurSmallLayerEvent += () => raised.Add("auto");
            group.DisAutoConnectCurSmallLayerEvent += () => raised.Add("disconnect");
            group.ImportSmallLayerConnectStateEvent += () => raised.Add("import");
            group.ExportSmallLayerConnectStateEvent += () => raised.Add("export");
            group.ShowContrastToolBarEvent += c => raised.Add("toolbar " + c);
            group.XSectionSettingClickEvent += () => raised.Add("section");

            // This relies on ribbon item order: the eight items starting at "windowSetting" are
            // the contrast group's items, in the same order as the expected event list.
            int first = ribbon.Items.FindIndex(i => i.Name == "windowSetting");
            foreach (BarItem item in ribbon.Items.Skip(first).Take(8))
            {
                // Check items are toggled rather than clicked; the one check item in the range
                // raises "toolbar True".
                if (item is BarCheckItem check) check.Checked = true; else Ui.Click(item);
            }
            group.SetSmallLayerItemsVisible(false);
            group.SetContrastToolBarVisible(false);

            Assert.Equal(new[] { "window", "add", "auto", "disconnect", "import", "export", "toolbar True", "section" }, raised);
            // The five items right after "windowSetting" are the small-layer items, and
            // SetSmallLayerItemsVisible switches them between Never and Always as a block.
            Assert.All(ribbon.Items.Skip(first + 1).Take(5), i => Assert.Equal(BarItemVisibility.Never, i.Visibility));
            Assert.Equal(BarItemVisibility.Never, group.contrastToolBar.Visibility);
            group.SetSmallLayerItemsVisible(true);
            Assert.All(ribbon.Items.Skip(first + 1).Take(5), i => Assert.Equal(BarItemVisibility.Always, i.Visibility));
        }

        [Fact]
        public void Stratum_LayerListPickAndLocationLineDialog()
        {
            PageGroupStratumLayer group = page.StratumlayerGroup;
            ProfileGlobalInfo global = Global();
            // Seeds the connect mode with WellPosition and Pos 20; the dialog must open with the
            // well-position radio checked.
            global.ConnectMode = new ConnectLineMode { ConType = ConnectLineMode.Types.ConnectType.WellPosition, Pos = 20 };
            group.GetLayerTableListEvent += () => new List<string> { "小层" };
            group.CreateStratumEvent += l => raised.Add("stratum " + l);
            group.GetProfileGlobalInfoEvent += () => global;
            group.GetLocLineColNamesEvent += () => new List<LocationColumn> { new LocationColumn("深度", "c1") };
            group.ModifyConnectModeEvent += m => raised.Add("mode " + m.ConType + " " + m.Pos);
            BarEditItem layers = Item<BarEditItem>("LayerListItem");

            // Dropping twice must still leave a single entry, so the list is rebuilt on each drop
            // rather than appended to.
            Ui.Drop(layers);
            Ui.Drop(layers);
            layers.EditValue = "小层";
            bool openedWithMode = false;
            // Exactly one dialog is expected. Entering "60%" and confirming must send the mode as
            // WellPosition with Pos 60, after the stratum event that selecting the layer raised.
            List<string> dialogs = Ui.Modal(() => Ui.Click(Item<BarButtonItem>("LocationLineItem")), form =>
            {
                openedWithMode = Ui.Find<CheckEdit>(form, "radioWellPos").Checked;
                Ui.Find<TextEdit>(form, "textEditPercent").EditValue = "60%";
                Ui.Find<SimpleButton>(form, "btnOK").PerformClick();
            });

            Assert.Equal(new object[] { "小层" }, ((RepositoryItemComboBox)layers.Edit).Items.Cast<object>());
            Assert.Single(dialogs);
            Assert.True(openedWithMode);
            Assert.Equal(new[] { "stratum 小层", "mode WellPosition 60" }, raised);
        }

        [Fact]
        public void WellToolPage_PropertyFillsTheGroupsAndDataAppliesBatchVisibility()
        {
            RibbonPageIPASProfileWell well = new RibbonPageIPASProfileWell(ribbon);
            // HeadStyle is expected to appear by its enum name, and the font group is expected to
            // show the template name.
            PropertyTemplate template = new PropertyTemplate { Name = "井模板", HeadHeight = 30, HeadStyle = HeadCascadeStyle.AllMode };

            well.UpdateUI(new PropertyWell { TempalteInfo = template }, true);

            Assert.Equal("井模板", well.GroupWellTemplate.TemplateItem.EditValue);
            Assert.Equal(30f, well.GroupColumnScale.ScaleItem.EditValue);
            Assert.Equal("AllMode", well.GroupWellFrame.FrameItem.EditValue);
            Assert.Equal("井模板", well.GroupWellFont.FontItem.EditValue);
            Assert.Equal(4, well.Groups.Count);

            // A SingleWellInfo update with the second flag false is expected to hide the template
            // and column-scale groups.
            well.UpdateUI(new SingleWellInfo { WellCode = "W1" }, false);
            Assert.False(well.GroupWellTemplate.Visible || well.GroupColumnScale.Visible);
            // With IsBatch cleared, a PropertyWell still hides the template group. A later
            // SingleWellInfo shows both groups and fills the template item with the well code
            // "W2".
            well.IsBatch = false;
            well.UpdateUI(new PropertyWell(), false);
            Assert.False(well.GroupWellTemplate.Visible);
            well.UpdateUI(new SingleWellInfo { WellCode = "W2" }, false);
            Assert.True(well.GroupWellTemplate.Visible && well.GroupColumnScale.Visible);
            Assert.Equal("W2", well.GroupWellTemplate.TemplateItem.EditValue);
        }
    }
}

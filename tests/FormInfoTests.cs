/*
 * Round-trips the form state through its save file and its binary fallback, checks how the form
 * state reports the section's wells and templates, and checks the tag list it builds. The class
 * listens for the save-form event through the shared event center and counts how often it fires.
 * Each instance gets its own fixture and its own temporary file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using BELNEZA.ModuleInterface.EventCenter;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Utility;
using SectionHost;
using WellSectionUI.Section;
using Xunit;

namespace WellSectionUI.Tests
{
    public class FormInfoTests : IListener
    {
        private readonly Fixture f = new Fixture();
        private readonly string path = Path.GetTempFileName();
        private int saveEvents;

        /// <summary>
        /// Subscribes to SaveFormInfo only, so Invoke counts just that event.
        /// </summary>
        public int[] GetEventIDs() { return new[] { (int)EventDefine.SaveFormInfo }; }

        public object Invoke(int key, object eArgs = null)
        {
            saveEvents++;
            return null;
        }

        private FormInfo Filled()
        {
            // Every field gets a value other than its default, so a field dropped on save or load
            // shows up as a mismatch.
            FormInfo info = f.Form;
            info.FormGuid = "form-1";
            info.SecWndSetting = new byte[] { 1, 2 };
            info.ShowToolBar = true;
            info.HasWellHeadView = true;
            info.WndZoom.Zoom = 150;
            info.MarkItemList.Add("m1");
            info.LayerMarkItemList.Add("l1");
            info.WellHeadViewHeight = 90;
            info.hasAnno = true;
            info.annoInfo = new byte[] { 3 };
            info.AttributeList["a1"] = "folder";
            info.ImageExplainLst.Add("e1");
            info.showEmptyCol = false;
            info.suitsLineData = new byte[] { 4 };
            info.horzionType = 2;
            info.horziScale = 5000;
            info.horz_scrollPostion = 0.5f;
            return info;
        }

        private static void AssertSame(FormInfo expected, FormInfo actual)
        {
            // SectionGuid is compared as well; it comes from the fixture, not from Filled.
            Assert.Equal(new object[] { expected.FormGuid, expected.SectionGuid, expected.ShowToolBar, expected.HasWellHeadView, expected.WndZoom.Zoom, expected.WellHeadViewHeight, expected.hasAnno, expected.showEmptyCol, expected.horzionType, expected.horziScale, expected.horz_scrollPostion },
                new object[] { actual.FormGuid, actual.SectionGuid, actual.ShowToolBar, actual.HasWellHeadView, actual.WndZoom.Zoom, actual.WellHeadViewHeight, actual.hasAnno, actual.showEmptyCol, actual.horzionType, actual.horziScale, actual.horz_scrollPostion });
            Assert.Equal(new[] { expected.SecWndSetting, expected.annoInfo, expected.suitsLineData }, new[] { actual.SecWndSetting, actual.annoInfo, actual.suitsLineData });
            Assert.Equal(expected.MarkItemList, actual.MarkItemList);
            Assert.Equal(expected.LayerMarkItemList, actual.LayerMarkItemList);
            Assert.Equal(expected.AttributeList, actual.AttributeList);
            Assert.Equal(expected.ImageExplainLst, actual.ImageExplainLst);
        }

        [Fact]
        public void SaveThenLoad_GivesBackEveryFieldAndTheSection()
        {
            FormInfo saved = Filled();
            saved.SaveData(path);

            FormInfo loaded = FormInfo.LoadData(path, f.SectionProject);

            AssertSame(saved, loaded);
            // The loaded state must hold the very section object the fixture holds, and
            // GetSectionGuid reads the guid from the path alone.
            Assert.Same(f.Section, loaded.WellSectionProperty);
            Assert.Equal(f.Section.Guid, FormInfo.GetSectionGuid(path));
        }

        [Fact]
        public void Load_FallsBackToTheBinaryFormat_ThenToANewForm()
        {
            FormInfo saved = Filled();
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, saved);
            }

            // A form written by BinaryFormatter still loads with every field intact.
            AssertSame(saved, FormInfo.LoadData(path, f.SectionProject));
            Assert.Equal(f.Section.Guid, FormInfo.GetSectionGuid(path));

            // A binary file of another type is refused before that type is built.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(fs, new Probe());
            }
            Assert.Null(FormInfo.LoadData(path, f.SectionProject).SectionGuid);
            Assert.Null(FormInfo.GetSectionGuid(path));
            // Probe's counter stays at 0 only if its deserialization callback never ran.
            Assert.Equal(0, Probe.Restored);

            // Text in neither format gives a new, empty form and exactly one more logged error.
            File.WriteAllText(path, "not a form");
            int errors = LogHelper.Instance.Errors.Count;
            FormInfo fresh = FormInfo.LoadData(path, f.SectionProject);
            Assert.Null(fresh.SectionGuid);
            Assert.Empty(fresh.MarkItemList);
            Assert.Equal(errors + 1, LogHelper.Instance.Errors.Count);
        }

        [System.Serializable]
        private class Probe
        {
            /// <summary>
            /// Static, so it counts across every Probe deserialized in the process.
            /// </summary>
            public static int Restored;

            [System.Runtime.Serialization.OnDeserialized]
            private void OnRestored(System.Runtime.Serialization.StreamingContext context)
            {
                Restored++;
            }
        }

        [Fact]
        public void SectionAdapter_WellsTemplatesAndWellList()
        {
            FormInfo info = f.Form;
            // W3 moves to the second template, and W1 starts at depth 800.
            f.Section.WellSetting.SectionWells[2].UseDefaultTemplate = false;
            f.Section.WellSetting.SectionWells[2].TemplateName = "简单模板";
            f.Section.WellSetting.SectionWells[0].StartDepth = 800;

            info.HideSectionWell("W2");
            // Showing and then deleting W5 leaves the list as it was, so no W5 appears below.
            info.ShowSectionWell("W5", "井5");
            info.DeleteSectionWell("W5");

            // The default template comes first, then the simple one. The default template holds W1
            // and W2, and with W2 hidden it shows only W1; an empty template name matches no well.
            Assert.Equal(new[] { SampleProject.DefaultTemplate, "简单模板" }, info.SectionUseTemlateNames());
            Assert.Equal(new[] { "W1", "W2" }, info.GetWellCodeList(SampleProject.DefaultTemplate));
            Assert.Equal(new[] { "W1" }, info.GetShowWellCodeList(SampleProject.DefaultTemplate));
            Assert.Empty(info.GetWellCodeList(""));
            var list = info.GetSectionWellList();
            Assert.Equal(new[] { "W1", "W2", "W3" }, list.XSecWell.Select(w => w.WellCode));
            Assert.Equal(800f, list.XSecWell[0].ShowTop);
            Assert.False(list.XSecWell[1].Show);

            // Switching the template sets it on every well and saves the section property exactly
            // once.
            info.ChangeWellSectionTemplate("简单模板");

            Assert.Equal("简单模板", info.SectionTemplate);
            Assert.All(info.WellSectionProperty.WellSetting.SectionWells, w => Assert.Equal("简单模板", w.TemplateName));
            Assert.Equal(1, f.Props.SaveCount[PropertyType.ContrastSectionProp]);
        }

        [Fact]
        public void UpdateCheckTags_CollectsEveryCheckedGuidAndAsksToSave()
        {
            FormInfo info = Filled();
            // The stale entry must be gone afterwards, so the list is expected to be rebuilt
            // rather than appended to.
            info.BindTagList.CheckTagDataGuidList.Add("stale");
            f.Section.WellSetting.HideSectionWell("W3");
            // The listener is removed in the finally block, so the shared event center does not
            // keep this instance after the test.
            EventHelper.Instance.AddListener(this);
            try
            {
                info.UpdateCheckTags();
            }
            finally
            {
                EventHelper.Instance.RemoveListener(this);
            }

            List<string> tags = info.BindTagList.CheckTagDataGuidList;
            MarkFolderProperty markers = f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable);
            string[] wells = { f.Prop<WellProperty>("井1").Guid, f.Prop<WellProperty>("井2").Guid };
            // Expected order: guids of the visible wells, the tops folder, the mark items, the
            // attribute keys, the layer marks, the image explanations, then the section guid. W3
            // is hidden and so absent.
            Assert.Equal(wells.Concat(new[] { markers.Guid, "m1", "a1", "l1", "e1", f.Section.Guid }), tags);
            Assert.Equal(1, saveEvents);
        }
    }
}

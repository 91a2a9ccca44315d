/*
 * Drives the location-line, small-layer and print-preview forms through their controls and ribbon
 * items and checks what they send out. Location-line tests record every mode the form raises in a
 * per-test list. Print-preview tests hook the form's size, image, revert and export events and
 * compare the order of the calls. The print-range record is one file under the test base
 * directory, shared by all instances, so the print-form helper deletes it first to start from the
 * per-domain defaults, and the record tests write it before reading it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELNEZA.BasePB;
using BELNEZA.Profile;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using WellSectionUI.Dialog;
using WellSectionUI.PrintviewForm;
using WellSectionUI.Section;
using XtraPrintingDemos;
using Xunit;

namespace WellSectionUI.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// The first column has an empty name and is expected to be left out of the combo list. The
        /// other two are shown by name and stored by their ids, "c1" and "c2".
        /// </summary>
        private static readonly List<LocationColumn> Columns = new List<LocationColumn> { new LocationColumn("", "c0"), new LocationColumn("深度", "c1"), new LocationColumn("岩性", "c2") };

        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts with an empty
        /// list.
        /// </summary>
        private readonly List<ConnectLineMode> sent = new List<ConnectLineMode>();

        /// <summary>
        /// Runs once before the first instance of the class is built, so the record's folder exists
        /// before any Write.
        /// </summary>
        static DialogTests()
        {
            // The test host's base directory may lack the trailing separator the record's path assumes.
            Directory.CreateDirectory(System.AppDomain.CurrentDomain.BaseDirectory + "Config");
        }

        private LocationLineSetForm LocationForm(ConnectLineMode mode)
        {
            LocationLineSetForm form = new LocationLineSetForm(mode, Columns);
            // Each raised mode is cloned, so an entry keeps the values it had when it was raised
            // even if the form later changes the object it passed.
            form.ModifyConnectModeEvent += m => sent.Add(m.Clone());
            Ui.Show(form);
            return form;
        }

        [Fact]
        public void LocationLine_RadiosSetTheTypeAndEnableTheInputs()
        {
            // A null mode is expected to open on the well-frame choice with both inputs disabled.
            LocationLineSetForm form = LocationForm(null);
            ComboBoxEdit column = Ui.Find<ComboBoxEdit>(form, "comboBoxEditColumnName");
            TextEdit percent = Ui.Find<TextEdit>(form, "textEditPercent");

            Assert.True(Ui.Find<CheckEdit>(form, "radioWellFrame").Checked);
            Assert.False(column.Enabled || percent.Enabled);
            Assert.Equal(new[] { "深度", "岩性" }, column.Properties.Items.Cast<object>());

            // The radio choices are exclusive: checking one clears the others. Column position
            // enables both the column and the percentage, while well position enables only the
            // percentage.
            Ui.Find<CheckEdit>(form, "radioColumnPos").Checked = true;

            Assert.False(Ui.Find<CheckEdit>(form, "radioWellFrame").Checked);
            Assert.True(column.Enabled && percent.Enabled);
            Ui.Find<CheckEdit>(form, "radioWellPos").Checked = true;
            Assert.False(column.Enabled);
            Assert.True(percent.Enabled);
            form.Close();
        }

        [Fact]
        public void LocationLine_MissingColumnOrBadPercentIsRefused()
        {
            LocationLineSetForm form = LocationForm(null);
            // Column frame with no column picked is refused on Apply. Then well position with
            // "abc%", which has no number before the percent sign, is refused on OK.
            Ui.Find<CheckEdit>(form, "radioColumnFrame").Checked = true;

            Assert.Single(Ui.Modal(() => Ui.Find<SimpleButton>(form, "btnApply").PerformClick()));

            Ui.Find<CheckEdit>(form, "radioWellPos").Checked = true;
            Ui.Find<TextEdit>(form, "textEditPercent").EditValue = "abc%";
            Assert.Single(Ui.Modal(() => Ui.Find<SimpleButton>(form, "btnOK").PerformClick()));

            // Neither refusal raises the event or closes the form.
            Assert.Empty(sent);
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void LocationLine_OkWritesTypePositionAndColumn_AndReopensWithThem()
        {
            LocationLineSetForm form = LocationForm(null);
            Ui.Find<CheckEdit>(form, "radioColumnPos").Checked = true;
            Ui.Find<ComboBoxEdit>(form, "comboBoxEditColumnName").EditValue = "岩性";
            Ui.Find<TextEdit>(form, "textEditPercent").EditValue = "40%";

            // Apply and OK each raise the event once, which gives two entries; OK also hides the
            // form.
            Ui.Find<SimpleButton>(form, "btnApply").PerformClick();
            Ui.Find<SimpleButton>(form, "btnOK").PerformClick();

            Assert.Equal(2, sent.Count);
            ConnectLineMode mode = sent.Last();
            // "40%" is stored as the number 40, and the chosen column name is stored as its id
            // "c2".
            Assert.Equal(ConnectLineMode.Types.ConnectType.ColumnPosition, mode.ConType);
            Assert.Equal(40, mode.Pos);
            Assert.Equal("c2", mode.ColumnTempId);
            Assert.False(form.Visible);

            // Reopening with the saved mode restores the radio, shows the column by name and
            // writes the percentage back with its percent sign; OK then sends the same column id
            // again.
            LocationLineSetForm again = LocationForm(mode);
            Assert.True(Ui.Find<CheckEdit>(again, "radioColumnPos").Checked);
            Assert.Equal("岩性", Ui.Find<ComboBoxEdit>(again, "comboBoxEditColumnName").Text);
            Assert.Equal("40%", Ui.Find<TextEdit>(again, "textEditPercent").Text);
            Ui.Find<SimpleButton>(again, "btnOK").PerformClick();
            Assert.Equal("c2", sent.Last().ColumnTempId);
        }

        [Fact]
        public void SmallLayer_ShowsFolderNamesAndReturnsTheTableName()
        {
            Fixture f = new Fixture();
            StringArray names = new StringArray();
            names.Values.Add("SmallLayer");

            // The table named "SmallLayer" appears in the combo under its display name,
            // CurSmallLayerName gives back the table name, and Add closes the form with OK.
            SmallLayerConnectManagerForm form = new SmallLayerConnectManagerForm(f.Project, names);
            Ui.Show(form);
            ComboBox combo = Ui.Find<ComboBox>(form, "comboBoxDataTable");
            Assert.Equal("小层", combo.Text);
            Ui.Find<Button>(form, "buttonAdd").PerformClick();

            Assert.Equal("SmallLayer", form.CurSmallLayerName);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }

        private static string RecordPath
        {
            // Written with a backslash; callers switch it to the platform separator before
            // touching the file directly.
            get { return System.AppDomain.CurrentDomain.BaseDirectory + "Config\\PrintViewRecord.txt"; }
        }

        [Fact]
        public void PrintRangeRecord_WriteThenRead_AndMissingFile()
        {
            string top = "x", bot = "x";
            // With the file gone, Read sets both values to null and overwrites the "x"
            // placeholders.
            File.Delete(RecordPath.Replace('\\', Path.DirectorySeparatorChar));
            PrintViewFormSettingRecord.Instance.Read(ref top, ref bot);
            Assert.Null(top);
            Assert.Null(bot);

            // The second Write replaces the first, so only the last pair is read back.
            PrintViewFormSettingRecord.Instance.Write("-100", "-900");
            PrintViewFormSettingRecord.Instance.Write("100", "900");
            PrintViewFormSettingRecord.Instance.Read(ref top, ref bot);

            Assert.Equal("100", top);
            Assert.Equal("900", bot);
        }

        private static WellSectionPrintForm PrintForm(int depthType)
        {
            // Deleting the record makes the new form fall back to the defaults for its depth type.
            File.Delete(RecordPath.Replace('\\', Path.DirectorySeparatorChar));
            return new WellSectionPrintForm(800, 600, depthType);
        }

        private static string Unit(WellSectionPrintForm form)
        {
            // barStaticItem2 holds the unit caption that the domain tests compare.
            return Ui.Item<BarStaticItem>(Ui.Find<RibbonControl>(form, "ribbon"), "barStaticItem2").Caption;
        }

        /// <summary>
        /// Depth types 0 and 4 default to 500 and 1000, and types 2 and 3 default to -500 and
        /// -1000. Types 0 and 2 use metres, and types 3 and 4 use milliseconds. The depth inputs
        /// stay disabled until range mode is chosen.
        /// </summary>
        [Theory]
        [InlineData(0, 500, 1000, "m")]
        [InlineData(2, -500, -1000, "m")]
        [InlineData(3, -500, -1000, "ms")]
        [InlineData(4, 500, 1000, "ms")]
        public void PrintPreview_DefaultRangeAndUnitByDomain(int depthType, int top, int bottom, string unit)
        {
            WellSectionPrintForm form = PrintForm(depthType);
            RibbonControl ribbon = Ui.Find<RibbonControl>(form, "ribbon");

            Assert.Equal(top, Ui.Item<BarEditItem>(ribbon, "barEditItem_startDepth").EditValue);
            Assert.Equal(bottom, Ui.Item<BarEditItem>(ribbon, "barEditItem_endDepth").EditValue);
            Assert.Equal(unit, Unit(form));
            Assert.False(Ui.Item<BarEditItem>(ribbon, "barEditItem_startDepth").Enabled);
        }

        [Fact]
        public void PrintPreview_RemembersTheRangeAndWritesItOnDeactivate()
        {
            // A stored range is read when the form is built, and the start value comes back as the
            // stored string.
            PrintViewFormSettingRecord.Instance.Write("120", "880");
            WellSectionPrintForm form = new WellSectionPrintForm(800, 600, 0);
            RibbonControl ribbon = Ui.Find<RibbonControl>(form, "ribbon");
            Assert.Equal("120", Ui.Item<BarEditItem>(ribbon, "barEditItem_startDepth").EditValue);

            Ui.Item<BarEditItem>(ribbon, "barEditItem_endDepth").EditValue = "990";
            // OnDeactivate is protected, so it is invoked by reflection to raise Deactivate
            // without a focus change; at that point the form writes the current start and end
            // values to the record.
            typeof(Form).GetMethod("OnDeactivate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { System.EventArgs.Empty });

            string top = null, bot = null;
            PrintViewFormSettingRecord.Instance.Read(ref top, ref bot);
            Assert.Equal(new[] { "120", "990" }, new[] { top, bot });
        }

        [Fact]
        public void PrintPreview_RangeModeAsksForTheRangeOnlyWhenValid()
        {
            WellSectionPrintForm form = PrintForm(0);
            RibbonControl ribbon = Ui.Find<RibbonControl>(form, "ribbon");
            List<string> calls = new List<string>();
            // Each hook logs its call with the range it received, so the whole order of calls can
            // be compared at the end.
            form.GetDepthRangeViewSizeEvent += (float top, float bot, ref int w, ref int h) => { calls.Add("range " + top + " " + bot); w = 10; h = 20; };
            form.GetCurrentViewSizeEvent += (ref int w, ref int h, ref int bar) => calls.Add("view");
            form.GetImageByRangeEvent += (float top, float bot, ref int w, ref int h) => calls.Add("image " + top + " " + bot);
            form.RevertViewEvent = () => calls.Add("revert");

            // Choosing range mode enables the depth inputs, clears view mode and asks once for the
            // view size of the default range, 500 to 1000.
            Ui.Click(Ui.Item<BarCheckItem>(ribbon, "barCheck_Range"));
            Assert.True(Ui.Item<BarEditItem>(ribbon, "barEditItem_startDepth").Enabled);
            Assert.False(Ui.Item<BarCheckItem>(ribbon, "barCheck_View").Checked);

            // A top of 2000 lies deeper than the bottom of 1000, so choosing range again makes no
            // request.
            Ui.Item<BarEditItem>(ribbon, "barEditItem_startDepth").EditValue = "2000";
            Ui.Click(Ui.Item<BarCheckItem>(ribbon, "barCheck_Range"));
            // With a valid top of 300, the custom-depth button and PrepareViewForOutput each ask
            // for an image of 300 to 1000, and the revert in range mode calls RevertViewEvent.
            Ui.Item<BarEditItem>(ribbon, "barEditItem_startDepth").EditValue = "300";
            Ui.Click(Ui.Item<BarButtonItem>(ribbon, "barButtonItem_useCustonDepth"));
            form.PrepareViewForOutput();
            form.revertViewAfterOutput();
            // Going back to view mode gives one current-view-size request, and a revert in view
            // mode calls nothing.
            Ui.Click(Ui.Item<BarCheckItem>(ribbon, "barCheck_View"));
            form.revertViewAfterOutput();

            Assert.Equal(new[] { "range 500 1000", "image 300 1000", "image 300 1000", "revert", "view" }, calls);
        }

        [Fact]
        public void PrintPreview_EmptyOrPartlyTypedDepthIsIgnored_AndRefusedByCustomRange()
        {
            WellSectionPrintForm form = PrintForm(0);
            RibbonControl ribbon = Ui.Find<RibbonControl>(form, "ribbon");
            List<string> calls = new List<string>();
            form.GetDepthRangeViewSizeEvent += (float top, float bot, ref int w, ref int h) => calls.Add("range " + top + " " + bot);
            form.GetImageByRangeEvent += (float top, float bot, ref int w, ref int h) => calls.Add("image");
            Ui.Show(form);
            Ui.Click(Ui.Item<BarCheckItem>(ribbon, "barCheck_Range"));
            // The list grows while it is walked, so every nested control is reached breadth-first
            // without recursion.
            List<System.Windows.Forms.Control> boxes = new List<System.Windows.Forms.Control> { form };
            for (int i = 0; i < boxes.Count; i++)
            {
                boxes.AddRange(boxes[i].Controls.Cast<System.Windows.Forms.Control>());
            }

            // The two depth boxes are found by their Properties.Name. Each box is first emptied
            // and then left holding only a minus sign; neither value is a number.
            foreach (TextEdit box in boxes.OfType<TextEdit>().Where(b => b.Properties.Name == "TextEdit_Top" || b.Properties.Name == "TextEdit_Bot"))
            {
                box.EditValue = "";
                box.EditValue = "-";
            }
            // With no number in either box the custom range is refused once, and no request is
            // made beyond the first range call.
            Assert.Single(Ui.Modal(() => Ui.Click(Ui.Item<BarButtonItem>(ribbon, "barButtonItem_useCustonDepth"))));
            form.Close();

            Assert.Equal(new[] { "range 500 1000" }, calls);
        }

        [Fact]
        public void PrintPreview_RangeValidityIsReversedForTvdssAndTwt()
        {
            // Depth type 2 uses negative values, so a valid top must be greater than the bottom.
            WellSectionPrintForm form = PrintForm(2);
            RibbonControl ribbon = Ui.Find<RibbonControl>(form, "ribbon");
            List<float> tops = new List<float>();
            form.GetDepthRangeViewSizeEvent += (float top, float bot, ref int w, ref int h) => tops.Add(top);

            Ui.Click(Ui.Item<BarCheckItem>(ribbon, "barCheck_Range"));
            // -2000 lies below the bottom of -1000, so the second range choice asks for nothing,
            // and only the default top of -500 is logged.
            Ui.Item<BarEditItem>(ribbon, "barEditItem_startDepth").EditValue = "-2000";
            Ui.Click(Ui.Item<BarCheckItem>(ribbon, "barCheck_Range"));

            Assert.Equal(new[] { -500f }, tops);
        }

        [Fact]
        public void PrintPreview_ExportButtonsRaiseTheFormEvents()
        {
            WellSectionPrintForm form = PrintForm(0);
            ModuleContainer container = form.Controls.OfType<ModuleContainer>().Single();
            List<string> calls = new List<string>();
            form.ExportImageEvent += f => calls.Add("png");
            form.ExportPDFEvent += (f, margins) => calls.Add("pdf " + margins.pageWidth + "x" + margins.pageHeight);

            // Clicks every button in the container's ribbon. The calls must be exactly one image
            // export followed by one PDF export with a 210 × 297 page.
            foreach (BarButtonItem button in container.RibbonControl.Items.OfType<BarButtonItem>())
            {
                Ui.Click(button);
            }

            Assert.Equal(new[] { "png", "pdf 210x297" }, calls);
        }
    }
}

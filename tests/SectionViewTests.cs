/*
 * Drives the section view and checks both what it returns and the payloads it sends to its engine.
 * Each test gets a new Fixture, opened in the constructor. Sent payloads are read back by
 * tool-type id: f.Sent gives every payload for an id as an array, f.Last gives the latest one
 * typed, and f.Engine.Requests holds the keyed requests in order. The final test builds a separate
 * head view with its own panel and engine.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELNEZA;
using BELNEZA.BasePB;
using BELNEZA.Profile;
using BELNEZA.WellTemplate;
using BELNEZA.WellTopWrapper;
using SectionHost;
using WellSectionUI.Interface;
using WellSectionUI.PanelWrapper;
using WellSectionUI.ProtoAdapter;
using Xunit;

namespace WellSectionUI.Tests
{
    public class SectionViewTests
    {
        private readonly Fixture f = new Fixture();

        public SectionViewTests()
        {
            f.Open();
        }

        [Fact]
        public void GlobalInfo_ModifyIsMergedAndReadBack()
        {
            // Global info is merged rather than replaced: only Yscale is given here, yet Xscale is
            // expected to stay at 50000, alongside the connect mode and the depth line set next.
            f.View.ModifyGlobalInfo(new ProfileGlobalInfo { Yscale = 2000 });
            f.View.ModifyConnectLineMode(new ConnectLineMode { ConType = ConnectLineMode.Types.ConnectType.WellPosition, Pos = 30 });
            f.View.SetDepthLineVisible(true);

            ProfileGlobalInfo info = f.View.GetProfileGlobalInfo();

            Assert.Equal(2000, info.Yscale);
            Assert.Equal(50000, info.Xscale);
            Assert.Equal(30, info.ConnectMode.Pos);
            Assert.True(info.ShowDepthLine);
            Assert.Single(f.Sent(WellSectionToolType.IM_SWDPLG_UpdateShowDepthLine));
            Assert.Equal(3, f.Sent(WellSectionToolType.SK_ModifyGlobalInfo).Length);
        }

        [Fact]
        public void Settings_LastAppliedIsReadBack()
        {
            // The precision is changed so the read-back is compared against a non-default value.
            // Assert.Equal compares these messages by value, not by reference.
            X_SectionSetting xsec = XSectionSettingAdapter.NewXSectionSetting();
            xsec.XSecDefinition.WellDistLabel.Precision = 3;
            SectionWndSetting wnd = SecWndSettingAdapter.NewSectionWndSetting();

            f.View.ApplyXSection(xsec);
            f.View.ApplySectionWndSetting(wnd);

            Assert.Equal(xsec, f.View.GetXSectionSetting());
            Assert.Equal(wnd, f.View.GetSectionWndSetting());
        }

        [Fact]
        public void Template_ReachesTheEngineAndAnswersLocationColumns()
        {
            // The named template is expected to go out as an SK_AddWellColumns payload.
            f.View.ApplySectionTemplate("简单模板", new List<string> { "W1" }, true, false);
            WellTemplateInfo sent = f.Last<WellTemplateInfo>(WellSectionToolType.SK_AddWellColumns);
            Assert.Equal("简单模板", sent.TemplateName);

            // Location column names come from the engine's template, and each TmpId must equal the
            // matching column's ColGuid; the refresh payload carries both well codes in order.
            f.View.ApplySectionTemplate(SampleProject.DefaultTemplate, new List<string> { "W1", "W2" });
            var columns = f.View.GetLocationLineColumnNames();

            Assert.Equal(new[] { "深度", "岩性描述" }, columns.Select(c => c.ColumnName));
            Assert.Equal(f.Engine.Template.Columns[1].ColGuid, columns[1].TmpId);
            Assert.Equal(new[] { "W1", "W2" }, f.Last<WellTemplateInfo>(WellSectionToolType.SK_RefreshWellTemplate).WellCodes);

            // Changing the template for one well sends only that well's code.
            f.View.ChangeWellTemplate("简单模板", "W2");
            Assert.Equal(new[] { "W2" }, f.Last<WellTemplateInfo>(WellSectionToolType.SK_ChangeWellTemplate).WellCodes);
        }

        [Fact]
        public void Wells_CheckHideDeleteAndInfo()
        {
            // Hiding and checking flip the well's Show flag. Deleting removes its info entirely
            // (null) and drops its code from the line data, leaving W1 and W3 in order.
            f.View.HideWell("W2");
            Assert.False(f.View.GetWellInfo("W2").Show);
            f.View.CheckWell("W2");
            Assert.True(f.View.GetWellInfo("W2").Show);
            f.View.DeleteWell("W2");
            Assert.Null(f.View.GetWellInfo("W2"));
            Assert.Equal(new[] { "W1", "W3" }, f.View.GetMulSecsLineData().WellCodes);
        }

        [Fact]
        public void Zoom_AdaptGivesTheEngineFactorTimesHundred()
        {
            // The view width is set before adapting. AdaptView must return the engine's resulting
            // zoom times 100, which here is 200.
            f.View.Width = 1200;
            f.View.ZoomView(150);
            Assert.Equal(1.5f, f.Engine.Zoom);

            float adapted = f.View.AdaptView(0);

            Assert.Equal(f.Engine.Zoom * 100, adapted);
            Assert.Equal(200f, adapted);
        }

        [Fact]
        public void HandlesDeleteCountAndDepthEdit()
        {
            // The handle passed in is forwarded to the engine as MainHandle, while GetViewHandle
            // returns a non-zero handle. Deleting with nothing selected is expected to return 0.
            f.View.SetViewHandle(77);
            Assert.Equal(77, f.Engine.MainHandle);
            Assert.NotEqual(0, f.View.GetViewHandle());
            Assert.Equal(0, f.View.DeleteSeclectElem());

            // The edit result must echo the Did and Value it was given.
            EditWellTopResult result = f.View.UpdateWellTopDepth(new EditWellTopInfo { Did = "d1", Domain = 1, Value = 1234 });

            Assert.Equal("d1", result.Did);
            Assert.Equal(1234, result.Value);
        }

        [Fact]
        public void Export_WritesTheImageAndPdf()
        {
            // A new GUID file name in the temp folder keeps runs from colliding; the PDF gets the
            // same name with a different extension.
            string png = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".png");
            string pdf = Path.ChangeExtension(png, ".pdf");

            Assert.True(f.View.ExportFile(png));
            Assert.True(f.View.ExportPDF(pdf, 210, 297));

            Assert.True(new FileInfo(png).Length > 0);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            // The BG_ExportPDF payload starts with the path, then the page width and height as
            // strings.
            Assert.Equal(new[] { pdf, "210", "297" }, ((StringArray)f.Sent(WellSectionToolType.BG_ExportPDF)[0]).Values.Take(3));
        }

        [Fact]
        public void MapAndPrintRequests_CarryTheirValues()
        {
            // Map domain, y-scale and both sync flags must be stored in the global info read back
            // below.
            f.View.ChangeMapDominType(1);
            f.View.ChangeMapYScale(500);
            f.View.SetSyncScrolling(false);
            f.View.SetSyncScaling(false);
            // Printing sets the engine's print range to the given bounds, and PrintViewRestore
            // clears it back to null.
            f.View.PrintViewWellSection(100, 900);
            Assert.Equal(new[] { 100f, 900f }, f.Engine.PrintRange);
            f.View.PrintViewRestore();
            Assert.Null(f.Engine.PrintRange);

            ProfileGlobalInfo info = f.View.GetProfileGlobalInfo();
            Assert.Equal(1, info.Domain);
            Assert.Equal(500, info.Yscale);
            Assert.False(info.Extens.SyncScrolling || info.Extens.SyncScaling);
        }

        [Fact]
        public void ViewRequests_SendTheirPayloads()
        {
            f.View.SetCurSuit("S");
            f.View.CreateStratum("SmallLayer");
            f.View.ChangeWellName("W1", "新井");
            f.View.RefreshWellColumnData("W1", "Curve");
            f.View.SetShowRepeatMDDepthUnit(true);
            f.View.RefreshColState(false);
            f.View.EditDipType();
            f.View.RefreshColorBarTemplate("地震");
            // Only HeadHeight is set here, and it is expected to reach the global info's head
            // setting.
            f.View.UpdateWellHeadSetting(new BELNEZA.WellProperty.PropertyTemplate { HeadHeight = 40 });

            Assert.Equal("S", f.Engine.CurSuit);
            Assert.Equal("SmallLayer", f.Last<BELNEZA.WellData.ColumnDataSource>(WellSectionToolType.IM_SWDPLG_AddTraceInterval).TableName);
            Assert.Equal(new[] { "W1", "新井" }, f.Last<StringArray>(WellSectionToolType.SnRefreshWellName).Values);
            Assert.Equal(new[] { "W1", "Curve" }, f.Last<StringArray>(WellSectionToolType.IM_RefreshWellColumnData).Values);
            Assert.Equal(new object[] { true }, f.Sent(WellSectionToolType.SK_Section_ShowRepeatMDDepthUnit));
            Assert.Equal(new object[] { false }, f.Sent(WellSectionToolType.SK_RefreshColState));
            Assert.Equal(3, f.Last<BELNEZA.ColumnProperty.DipSinProp>(WellSectionToolType.SK_EditDipType).Name.Count);
            Assert.Equal(2, f.Last<BELNEZA.Rendering.ColorBarData>(WellSectionToolType.SK_RefreshColorBarTemplate).Pos.Count);
            Assert.Equal(40, f.View.GetProfileGlobalInfo().HeadSetting.HeadHeight);
        }

        [Fact]
        public void WellTopRequests_CarrySuitAndTopNames()
        {
            // The top-names list in the connect payload comes from the mark folder found by the
            // tops table name.
            var folder = f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable);
            f.View.ConnectSuitWellTops(folder.Guid);
            // Of these two add calls only one SK_AddWellTop send is expected, and its SuitName is
            // empty.
            f.View.HandleAddWellTop(null, "T9", 1);
            f.View.HandleAddWellTop("x", "", 1);
            // The new index is sent as the string "2" after the top name.
            f.View.ModifyWellTopName("T1", 2);
            f.View.UpdateWellTopName(new EditWellTopInfo { SuitName = SampleProject.TopsTable, TopName = "T1" });
            f.View.RemoveWellTopList(SampleProject.TopsTable);

            AddSuitInfo connect = f.Last<AddSuitInfo>(WellSectionToolType.SK_ConnectWellTop);
            Assert.Equal(SampleProject.TopsTable, connect.SuitName);
            Assert.Equal(new[] { "T1", "T2", "T3" }, connect.TopNames.Values);
            CreateTopInfo add = (CreateTopInfo)f.Sent(WellSectionToolType.SK_AddWellTop).Single();
            Assert.Equal("", add.SuitName);
            Assert.Equal(new[] { "T1", "2" }, f.Last<StringArray>(WellSectionToolType.SK_ModifyWellTopTableName).Values);
            Assert.Equal(new[] { "T1", "T2", "T3" }, f.Last<AddSuitInfo>(WellSectionToolType.SK_UpdateWellTopIndex).TopNames.Values);
            Assert.Equal(new object[] { SampleProject.TopsTable }, f.Sent(WellSectionToolType.SK_RemoveWellTopsBySuit));
        }

        [Fact]
        public void OtherViewRequests_SendTheirIds()
        {
            // Each entry pairs a view call with the tool-type id it must send last.
            var calls = new (System.Action, int)[]
            {
                (() => f.View.SetUpdateViewState(false), WellSectionToolType.SK_SetUpdateViewState),
                (() => f.View.OpenWellHeadView(new OpenSectionWndMessage()), WellSectionToolType.SK_Section_OpenWellHeadView),
                (() => f.View.UpdateWellHeadView(), WellSectionToolType.SK_Section_UpdateWellHeadView),
                (() => f.View.UpdateWellTrajectory(new BELNEZA.WellData.SingleWellInfo { WellCode = "W1" }), WellSectionToolType.BG_UpdateWellTraj),
                (() => f.View.CreateGhostCurve(new BELNEZA.Ghost.CreateGhostCurveMsg()), WellSectionToolType.BG_SWDPLG_CreateGhostCurve),
                (() => f.View.StopTracker(), WellSectionToolType.SK_StopTracker),
                (() => f.View.StopGhostCurveTracker(), WellSectionToolType.IDC_StopGhostCurveTracker),
                (() => f.View.InitCreateWellTop(new InitWellTop { Did = "d" }), WellSectionToolType.SK_InitCreateWellTop),
                (() => f.View.PanSizeChanged(), WellSectionToolType.SK_Section_PanSizeChanged),
                (() => f.View.UpdateRTCurve(new BELNEZA.WellData.ColumnDatasCurve()), WellSectionToolType.SK_UpdateRealTimeCurve),
            };
            foreach (var call in calls)
            {
                // Requests are cleared before each call, so Last() can only come from that call
                // and not from earlier ones or from Open().
                f.Engine.Requests.Clear();
                call.Item1();
                Assert.Equal(call.Item2, f.Engine.Requests.Last().Key);
            }
        }

        [Fact]
        public void HeadView_HandleAndScrollRefresh()
        {
            // The head view gets its own panel and engine, so its requests can be checked apart
            // from the fixture's engine, and its handle must differ from the main view's.
            Panel2D panel = new Panel2D();
            InteropInterface2D engine = new InteropInterface2D(panel);
            WellSectionHeadSkiaControl head = new WellSectionHeadSkiaControl(engine, panel);

            long handle = head.GetViewHandle();
            head.ScrollRefresh();

            Assert.NotEqual(0, handle);
            Assert.NotEqual(handle, f.View.GetViewHandle());
            Assert.Equal(new[] { 2002, 2054 }, engine.Requests.Select(r => r.Key));
        }
    }
}

/*
 * Checks the converters that turn section alignment data, well settings and window settings into
 * profile messages, and the merges that fold those messages into a global profile info. Each test
 * builds plain input objects, calls one static converter or merge, and compares fields of the
 * result. The Defaults test pins the starting values that the merge tests are measured against. No
 * state is shared between tests.
 */
using System.Linq;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Profile;
using BELNEZA.XSection;
using WellSectionUI.ProtoAdapter;
using Xunit;
using WellDistType = BELNEZA.Profile.HorzContraMode.Types.WellDistType;

namespace WellSectionUI.Tests
{
    public class AdapterTests
    {
        [Fact]
        public void CrossSection_FontAndLabelFromTheAlignmentData()
        {
            SectionAlignmentData data = new SectionAlignmentData { FontName = "黑体", FontSize = "五号", FontBold = true, FontItalic = true, ShowDistance = false, disPrecision = 3 };

            X_SectionSetting setting = XSectionSettingAdapter.ConvertXSectionSetting(data);
            WellDistanceLabelProperty label = XSectionSettingAdapter.ConvertWellDistanceLabel(data);

            Assert.Equal("黑体", setting.XSecDefinition.WellDistLabel.Font.FtName);
            // FtHeight is expected in millimetres: the named size gives 3.70, which is 10.5 pt ×
            // 25.4 / 72.
            Assert.Equal(3.70f, setting.XSecDefinition.WellDistLabel.Font.FtHeight, 3);
            // Bold and italic together give flag 3, and bold alone gives 1 below, so bold is bit
            // value 1 and italic is bit value 2.
            Assert.Equal(3u, setting.XSecDefinition.WellDistLabel.Font.Flag);
            // ShowDistance = false hides the distance label, and the precision passes unchanged
            // into the separate label property.
            Assert.False(setting.XSecDefinition.WellDistLabel.Visible);
            Assert.Equal(3, label.Precision);
            Assert.Equal(1u, XSectionSettingAdapter.ConvertFontInfo(new SectionAlignmentData { FontSize = "12", FontBold = true }).Flag);
            // A plain numeric size is read as points: 12 × 25.4 / 72 ≈ 4.233 mm, checked to three
            // decimals.
            Assert.Equal(4.23f, XSectionSettingAdapter.ConvertFontInfo(new SectionAlignmentData { FontSize = "12" }).FtHeight, 3);
        }

        /// <summary>
        /// Each alignment type maps to one distance type and carries over only the field that type
        /// needs: the depth only for APPOINTDEPTH, the layer name only for APPOINTLAYER, and the
        /// surface path, guid and name only for APPOINTSURFACE.
        /// </summary>
        [Theory]
        [InlineData(SectionAlignmentType.WELLTOP, WellDistType.Depth)]
        [InlineData(SectionAlignmentType.WELLBOT, WellDistType.Actual)]
        [InlineData(SectionAlignmentType.APPOINTDEPTH, WellDistType.DepthAppoint)]
        [InlineData(SectionAlignmentType.APPOINTLAYER, WellDistType.PlaneLayer)]
        [InlineData(SectionAlignmentType.APPOINTSURFACE, WellDistType.ReferSurface)]
        public void CrossSection_LayoutByAlignmentType(SectionAlignmentType type, WellDistType expected)
        {
            // Every type-specific field is filled at once, so each case also proves that the other
            // fields stay at their defaults.
            SectionAlignmentData data = new SectionAlignmentData { Type = type, Depth = 1500, TableName = "WellTops", LayerName = "T2", SurfacePath = "p", SurfaceGuid = "g", SurfaceName = "s" };

            SectionHorzLayout layout = XSectionSettingAdapter.ConvertXSectionSetting(data).XSecDefinition.SechorzLayout;

            Assert.Equal(expected, layout.DistType);
            Assert.Equal(type == SectionAlignmentType.APPOINTDEPTH ? 1500f : 0f, layout.AppointDepth);
            Assert.Equal(type == SectionAlignmentType.APPOINTLAYER ? "T2" : "", layout.LayerName);
            // SurfaceDs may be absent for the non-surface types, so null is read as an empty field
            // list; for APPOINTSURFACE the three fields must come in path, guid, name order.
            Assert.Equal(type == SectionAlignmentType.APPOINTSURFACE ? new[] { "p", "g", "s" } : new string[0], layout.SurfaceDs == null ? new string[0] : layout.SurfaceDs.Fields.ToArray());
        }

        [Fact]
        public void CrossSection_WellsListFollowsTheSetting()
        {
            Fixture f = new Fixture();
            // Hides the second well and moves the third well off the default template, so each
            // flag is checked against a different well.
            f.Section.WellSetting.HideSectionWell("W2");
            f.Section.WellSetting.SectionWells[2].UseDefaultTemplate = false;

            X_SectionWellList list = XSectionSettingAdapter.ConvertXSectionWellSetting(f.Section.WellSetting, f.Project);

            Assert.Equal(SectionHost.SampleProject.DefaultTemplate, list.DefaultTemplate);
            // Wells keep the order of the section setting, hidden ones included, and the show and
            // default-template flags are taken per well.
            Assert.Equal(new[] { "W1", "W2", "W3" }, list.XSecWell.Select(w => w.WellCode));
            Assert.Equal(new[] { true, false, true }, list.XSecWell.Select(w => w.Show));
            Assert.Equal(new[] { true, true, false }, list.XSecWell.Select(w => w.DefaultTemplate));
        }

        [Fact]
        public void MergeWndSetting_CopiesOnlyTheSetParts()
        {
            ProfileGlobalInfo info = ProfileGlobalAdapter.NewDefaultProfileGlobalInfo();
            SectionWndSetting wnd = new SectionWndSetting { SectionDefinition = new SectionDefinition { YScale = 2000 } };

            // A definition with only YScale set changes only the Y scale; domain, X scale and the
            // depth-line flag keep the values of the new default info.
            ProfileGlobalAdapter.MergeWndSetting(info, wnd);

            Assert.Equal(2000, info.Yscale);
            Assert.Equal(2, info.Domain);
            Assert.Equal(50000, info.Xscale);
            Assert.False(info.ShowDepthLine);

            // Merging the full default window setting brings the Y scale back to 1000 and turns
            // the depth line on. The partial merge after it sets the vertical table and the
            // horizontal layout, but it has no YScale and a false ShowDepthLine, and it leaves
            // both as the previous merge made them.
            ProfileGlobalAdapter.MergeWndSetting(info, SecWndSettingAdapter.NewSectionWndSetting());
            ProfileGlobalAdapter.MergeWndSetting(info, new SectionWndSetting { SectionDefinition = new SectionDefinition { LevelMode = new VertContraMode { TableName = "WellTops" }, HorLayout = new HorzLayout { HorzType = HorzContraMode.Types.HorzShowType.Dist, Dist = 75, XScale = 10000 } } });

            Assert.Equal(1000, info.Yscale);
            Assert.True(info.ShowDepthLine);
            Assert.Equal("WellTops", info.VertContraMode.TableName);
            Assert.Equal(HorzContraMode.Types.HorzShowType.Dist, info.HorzContraMode.HorzType);
            Assert.Equal(75, info.HorzContraMode.Dist);
            Assert.Equal(10000, info.Xscale);
            // A null window setting leaves the info unchanged and returns the same object.
            Assert.Same(info, ProfileGlobalAdapter.MergeWndSetting(info, null));
        }

        [Fact]
        public void MergeXSectionSetting_TakesTheLayoutItsTypeNeedsAndTheLabel()
        {
            ProfileGlobalInfo info = ProfileGlobalAdapter.NewDefaultProfileGlobalInfo();
            // The layer case also sets Depth = 9, to show that a layer alignment carries no depth
            // into the merged info.
            X_SectionSetting layer = XSectionSettingAdapter.ConvertXSectionSetting(new SectionAlignmentData { Type = SectionAlignmentType.APPOINTLAYER, TableName = "WellTops", LayerName = "T1", Depth = 9 });
            X_SectionSetting depth = XSectionSettingAdapter.ConvertXSectionSetting(new SectionAlignmentData { Type = SectionAlignmentType.APPOINTDEPTH, Depth = 1800, ShowDistance = false });

            ProfileGlobalAdapter.MergeXSectionSetting(info, layer);
            Assert.Equal(WellDistType.PlaneLayer, info.HorzContraMode.DistType);
            Assert.Equal("T1", info.HorzContraMode.LayerName);
            Assert.Equal(0f, info.HorzContraMode.AppointDepth);

            // The second merge replaces the layout with the depth one and also copies the distance
            // label, which ShowDistance = false switched off.
            ProfileGlobalAdapter.MergeXSectionSetting(info, depth);
            Assert.Equal(1800f, info.HorzContraMode.AppointDepth);
            Assert.False(info.WellDistLabel.Visible);
            // An empty setting is accepted, and the same info object is returned.
            Assert.Same(info, ProfileGlobalAdapter.MergeXSectionSetting(info, new X_SectionSetting()));
        }

        [Fact]
        public void Defaults()
        {
            SectionDefinition definition = SecWndSettingAdapter.NewSectionWndSetting().SectionDefinition;
            ProfileGlobalInfo info = ProfileGlobalAdapter.NewDefaultProfileGlobalInfo();

            // Window-setting defaults in order: domain 2, Y scale 1000, horizontal distance 25, X
            // scale 50000 and head height 15.
            Assert.Equal(new[] { 2f, 1000f, 25f, 50000f, 15f }, new[] { definition.Domain, definition.YScale, definition.HorLayout.Dist, definition.HorLayout.XScale, definition.HeadSetting.HeadHeight });
            Assert.True(definition.ShowDepthLine && definition.Sync.SyncScaling && definition.Sync.SyncScrolling && definition.Sync.SplitWellHead);
            Assert.Equal(HorzContraMode.Types.HorzShowType.SingleWellSameLength, definition.HorLayout.HorzType);
            // Global-info defaults: X scale 50000, Y scale 1000, top and left margins 20 and
            // domain 2. Its alignment depth type is Deep, and a new cross-section setting lays
            // wells out by actual distance.
            Assert.Equal(new[] { 50000f, 1000f, 20f, 20f, 2f }, new[] { info.Xscale, info.Yscale, info.TopMargin, info.LeftMargin, info.Domain });
            Assert.Equal(VertContraMode.Types.AlignDepthType.Deep, info.VertContraMode.AlignType);
            Assert.Equal(WellDistType.Actual, XSectionSettingAdapter.NewXSectionSetting().XSecDefinition.SechorzLayout.DistType);
            Assert.NotNull(ProfileGlobalAdapter.NewProfileGlobalInfo().HeadSetting);
        }
    }
}

/*
 * Checks the section project's lookups, template conversion, seismic colour bars, temporary print
 * files and well-top editing against the sample project. Each instance gets a fresh fixture, so
 * edits to tops or properties do not leak between tests. The well-top tests trace measured depths
 * through the sample wells to TVD, TVDSS, coordinates, thicknesses and dip-corrected values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BELNEZA.BasePB;
using BELNEZA.DataInterface.DataModel;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Profile;
using BELNEZA.Rendering;
using BELNEZA.Template;
using BELNEZA.Template.WellColumn;
using BELNEZA.WellTopWrapper;
using BELNEZA.XSection;
using SectionHost;
using Xunit;

namespace WellSectionUI.Tests
{
    public class ProjectTests
    {
        private readonly Fixture f = new Fixture();

        private IPoint Top(string well, string name)
        {
            // Finds a top by its "name" column; First throws when the well has no such top.
            return f.Project.getWellDataPoint(well, SampleProject.TopsTable).getAllPoint().First(p => p.Row["name"].ToString() == name);
        }

        [Fact]
        public void Lookups_AnswerFromTheProjectProperties()
        {
            MarkFolderProperty folder = f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable);

            // Lookups by guid, by type and guid, and by table name all reach the same folder
            // object.
            Assert.Same(folder, f.SectionProject.GetMarkFolderProperty(folder.Guid));
            Assert.Same(folder, f.SectionProject.GetProperty(PropertyType.MarkFolderProp, folder.Guid));
            Assert.Equal(SampleProject.TopsTable, f.SectionProject.GetSuitName(folder.Guid));
            Assert.Equal(new[] { "SmallLayer" }, f.SectionProject.GetLayerTableList());
            Assert.Equal(new[] { "T1", "T2", "T3" }, f.SectionProject.GetAllMarkItemDict().Values);
            Assert.Equal(new[] { "S1" }, f.SectionProject.GetAllSmallLayerItemDict().Values);
            Assert.Equal("井2", f.SectionProject.GetWellPropertyByWellCode("W2").ShowName);
            Assert.Same(f.Section, f.SectionProject.GetSectionPropertyByName("对比剖面1"));
            Assert.Contains("简单模板", f.SectionProject.GetTemplateList());
        }

        [Fact]
        public void ConvertTemplateData_PutsBoundAttributesIntoTextColumnsAndUpdateItems()
        {
            MarkFolderProperty folder = f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable);
            // Binds a new field to the tops folder, so the conversion has an attribute to place.
            DataFieldProperty field = f.Props.Add(new DataFieldProperty { FieldName = "porosity", FolderGuid = folder.Guid });
            f.SectionProject.UpdateAttributes(new Dictionary<string, string> { { field.Guid, folder.Guid } });
            UpdateTemplateData update = new UpdateTemplateData();

            var info = f.SectionProject.ConvertTemplateData(SampleProject.DefaultTemplate, new List<string> { "W1" }, true, true, update);

            // The bound attribute goes into column 1, the column is flagged as modified, one
            // modified update item is reported, and the change is written back into the stored
            // template.
            Assert.Equal(new[] { "porosity" }, info.Columns[1].AttributeNames);
            Assert.True(info.Columns[1].Modified);
            Assert.Equal(ModifyType.Modifyed, update.UpdateItems.Single().ModifyType);
            // This call gives a head height of 0; the call below, with no wells and false, gives
            // 15.
            Assert.Equal(0f, info.Wellproperty.HeadHeight);
            TextColumn saved = (TextColumn)f.SectionProject.TemplateManagerInstance().GeTemplateData(SampleProject.DefaultTemplate).WellTemplateDatas[1];
            Assert.Equal(new[] { "porosity" }, saved.AttributeNames);
            Assert.Equal(15f, f.SectionProject.ConvertTemplateData(SampleProject.DefaultTemplate, new List<string>(), false).Wellproperty.HeadHeight);
        }

        [Fact]
        public void NewTemplate_AddsANamedTemplate()
        {
            string name;
            // Returns true and passes the new template's name out.
            Assert.True(f.SectionProject.NewTemplate(out name));
            Assert.Contains(name, f.SectionProject.GetTemplateList());
        }

        [Fact]
        public void ColorBar_BySeismic_SpreadsTheAmplitudeRangeWithOpacity()
        {
            SesmicProperty seismic = f.Prop<SesmicProperty>("地震体");

            ColorBarData bar = f.SectionProject.GetColorBarData(seismic);

            // The amplitude range gives end marks of -100 and 100 at positions 0 and 1; the
            // opacity bar is packed as an IntArray inside a protobuf Any.
            Assert.Equal(new[] { -100f, 100f }, bar.MarkValue);
            Assert.Equal(new[] { 0f, 1f }, bar.Pos);
            Assert.Equal(127, bar.OpacityBar.Unpack<IntArray>().Values[0]);
        }

        [Fact]
        public void ColorBar_Branches_DefaultCustomAndTagsOutsideTheGradient()
        {
            // A null seismic gives a three-stop bar, and a name string gives a two-stop bar.
            Assert.Equal(3, f.SectionProject.GetColorBarData((SesmicProperty)null).Pos.Count);
            Assert.Equal(2, f.SectionProject.GetColorBarData("地震").Pos.Count);

            SesmicProperty custom = f.Props.Add(new SesmicProperty { ColorTagName = "c", CustomizeColorTag = true, TemplateName = "half", AmpMinVal = 0, AmpMaxVal = 10 });
            var colors = f.Project.GetTemplateManager().GetColorTemplateManager();
            var tag = new BELNEZA.Template.ProperTemplate.GradienTemplate.GradienColorTemp.ColorTagData();
            tag.TagList.Add(new BELNEZA.Template.ProperTemplate.GradienTemplate.GradienColorTemp.TagData { FPos = 0.25 });
            tag.TagList.Add(new BELNEZA.Template.ProperTemplate.GradienTemplate.GradienColorTemp.TagData { FPos = 0.75 });
            // The custom tags are keyed by the seismic config path joined with the custom colour
            // name.
            colors.Tags[custom.GetSesmicConfigPath(f.Project.getProjectPath()) + custom.GetCustomizeColorName()] = tag;
            f.Project.GetTemplateManager().GetGradienProTemplateManager().Templates["half"] = new BELNEZA.Template.ProperTemplate.GradienTemplate.GradienData { StartPos = 0, EndPos = 0.5 };

            // Only the 0.25 tag lies inside the template's span of 0 to 0.5, so one stop is left
            // and keeps its position. Its mark spreads the amplitudes 0 to 10 over that span:
            // (0.25 − 0) / 0.5 × 10 = 5.
            ColorBarData bar = f.SectionProject.GetColorBarData(custom);

            Assert.Equal(new[] { 0.25f }, bar.Pos);
            Assert.Equal(new[] { 5f }, bar.MarkValue);
        }

        [Fact]
        public void SeismicPath_MatchesTheGuidThroughTheFilter()
        {
            SesmicProperty seismic = f.Prop<SesmicProperty>("地震体");
            // A matching guid gives the stored relative path; an unmatched guid and null both give
            // an empty string.
            Assert.Equal("Seismic\\cube.sgy", f.SectionProject.GetSeismicPath(seismic.Guid));
            Assert.Equal("", f.SectionProject.GetSeismicPath("a'b"));
            Assert.Equal("", f.SectionProject.GetSeismicPath(null));
        }

        [Fact]
        public void ConvertSecWellList_TakesNamesFromTheProject()
        {
            X_SectionWellList list = new X_SectionWellList();
            list.XSecWell.Add(new X_SectionWell { WellCode = "W3", Show = false, TemplateName = "简单模板", ShowTop = 50 });

            // The well name comes from the project, a hidden well stays hidden, a named template
            // turns the default-template flag off, and ShowTop becomes the start depth. A null
            // list gives an empty result.
            SectionWell well = f.SectionProject.ConvertSecWellList(list).Single();

            Assert.Equal("井3", well.WellName);
            Assert.False(well.IsShow);
            Assert.False(well.UseDefaultTemplate);
            Assert.Equal(50, well.StartDepth);
            Assert.Empty(f.SectionProject.ConvertSecWellList(null));
        }

        [Fact]
        public void PrintPreviewTempFiles_AreNumberedAndCleared()
        {
            string first = f.SectionProject.PrintPreviewImagePath();
            File.WriteAllText(first, "x");
            // Once temp1.png exists, the next path is temp2.png; clearing deletes the files.
            string second = f.SectionProject.PrintPreviewImagePath();

            Assert.EndsWith("temp1.png", first);
            Assert.EndsWith("temp2.png", second);
            f.SectionProject.ClearPrintPreviewTempFile();
            Assert.False(File.Exists(first));
        }

        [Fact]
        public void AddWellTop_ComputesDepthsAndPositionFromTheSurvey()
        {
            var record = new RecordOfWellTop { WellCode = "W2", SuitName = SampleProject.TopsTable, TopName = "N", Md = 1500, Type = 1 };

            // On W2 an MD of 1500 gives a TVD of 1450. TVDSS is expected as 110 − 1450 = −1340,
            // and the position as 1000 + 150 and 500 + 100. Type 1 gives the type name "Fault".
            var mark = f.SectionProject.AddWellTop(record);

            Assert.Equal(1450, mark.Tvd, 3);
            Assert.Equal(110 - 1450, mark.Tvdss, 3);
            Assert.Equal(1000 + 150, mark.X, 3);
            Assert.Equal(500 + 100, mark.Y, 3);
            Assert.Equal("Fault", mark.Type);
            // The save is recorded under the key "W2|" plus the table name; an unknown table gives
            // null.
            Assert.Contains("W2|" + SampleProject.TopsTable, f.Project.SavedTables);
            Assert.Null(f.SectionProject.AddWellTop(new RecordOfWellTop { WellCode = "W2", SuitName = "none" }));
        }

        [Fact]
        public void AddWellTop_StraightWell_TvdssIsKbLessTvd()
        {
            // On W1 the MD and TVD agree at 1200, and TVDSS is −1100; without a Type the top gets
            // the type name "Horizon".
            var mark = f.SectionProject.AddWellTop(new RecordOfWellTop { WellCode = "W1", SuitName = SampleProject.TopsTable, TopName = "N", Md = 1200 });
            Assert.Equal(1200, mark.Tvd, 3);
            Assert.Equal(-1100, mark.Tvdss, 3);
            Assert.Equal("Horizon", mark.Type);
        }

        [Fact]
        public void UpdateWellTop_MovesTheTopToTheNewMd()
        {
            IPoint top = Top("W2", "T1");
            // On W2 an MD of 2000 gives a TVD of 1900 and an x of 1300, against 1450 and 1150 at
            // MD 1500.
            Assert.True(f.SectionProject.UpdateWellTop(new RecordOfWellTop { WellCode = "W2", SuitName = SampleProject.TopsTable, Did = top.getGuid().ToString(), Md = 2000 }));
            Assert.Equal(1900, top.Get("tvd"), 3);
            Assert.Equal(1300, top.Get("x"), 3);
        }

        /// <summary>
        /// The same point, given as MD 1500 in domain 0, TVD 1450 in domain 1 or TVDSS −1340 in
        /// domain 2, must end at the same three stored values.
        /// </summary>
        [Theory]
        [InlineData(0, 1500)]
        [InlineData(1, 1450)]
        [InlineData(2, 110 - 1450)]
        public void EditWellTopUpdate_TakesTheValueInItsDomain(int domain, float value)
        {
            IPoint top = Top("W2", "T1");
            var edit = new EditWellTopInfo { WellCode = "W2", SuitName = SampleProject.TopsTable, Did = top.getGuid().ToString(), TopName = "T1", Domain = domain, Value = value };

            Assert.True(f.SectionProject.EditWellTopUpdate(edit));

            Assert.Equal(1500, top.getDepth(), 2);
            Assert.Equal(1450, top.Get("tvd"), 2);
            Assert.Equal(110 - 1450, top.Get("tvdss"), 2);
        }

        [Fact]
        public void CalcWellTopInfoByDepth_GivesDepthsThicknessAndTvtTst()
        {
            IPoint top = Top("W1", "T1");
            var edit = new EditWellTopInfo { WellCode = "W1", SuitName = SampleProject.TopsTable, Did = top.getGuid().ToString(), TopName = "T1", Value = 1250 };
            string[] info = new string[9];

            // Calculates as if T1 moved to 1250: MD and TVD 1250, TVDSS −1150, and both
            // thicknesses 50 down to T2 at 1300.
            Assert.True(f.SectionProject.CalcWellTopInfoByDepth(edit, 0, 0, 0, ref info));

            Assert.Equal(new[] { "1250.00", "1250.00", "-1150.00", "50.00", "50.00" }, info.Take(5));
            // The next dip row (T2 at 1300, TVT 180, TST 178) plus the 50 m up to it at the moved T1 row's 5 degree dip.
            Assert.Equal((180 + 50).ToString("f2"), info[5]);
            // cos 5° ≈ 0.99619, so 50 × 0.99619 ≈ 49.81, and the expected TST text is "227.81".
            Assert.Equal((178 + 50 * System.Math.Cos(5 * System.Math.PI / 180)).ToString("f2"), info[6]);
            // The calculation leaves the stored top at 1200 in all three depth values.
            Assert.Equal(new[] { 1200.0, 1200.0, -1100.0 }, new[] { top.getDepth(), top.Get("tvd"), top.Get("tvdss") });
        }

        [Fact]
        public void GetWelTopInfoByName_LastTopHasNoThickness()
        {
            string[] info = new string[9];
            Assert.True(f.SectionProject.GetWelTopInfoByName(new EditWellTopInfo { WellCode = "W1", SuitName = SampleProject.TopsTable, TopName = "T1" }, ref info));
            // For T1 the fields are MD, TVD and TVDSS, two thicknesses of 100, TVT 90, TST 89,
            // then "5" and "90".
            Assert.Equal(new[] { "1200.00", "1200.00", "-1100.00", "100.00", "100.00", "90.00", "89.00", "5", "90" }, info);

            Assert.True(f.SectionProject.GetWelTopInfoByName(new EditWellTopInfo { WellCode = "W1", SuitName = SampleProject.TopsTable, TopName = "T3" }, ref info));
            // T3 is the last top, so fields 3 to 6 are empty strings; the same array is reused
            // through ref. An unknown top name gives false.
            Assert.Equal(new[] { "", "", "", "" }, info.Skip(3).Take(4));
            Assert.False(f.SectionProject.GetWelTopInfoByName(new EditWellTopInfo { WellCode = "W1", SuitName = SampleProject.TopsTable, TopName = "none" }, ref info));
        }

        [Fact]
        public void DeleteWellTopData_RemovesTheRowAndSaves()
        {
            IPoint top = Top("W3", "T2");
            // Deleting T2 leaves two of W3's tops; an unknown table gives false.
            Assert.True(f.SectionProject.DeleteWellTopData(new RecordOfWellTop { WellCode = "W3", SuitName = SampleProject.TopsTable, Did = top.getGuid().ToString() }));
            Assert.Equal(2, f.Project.getWellDataPoint("W3", SampleProject.TopsTable).getAllPoint().Count);
            Assert.False(f.SectionProject.DeleteWellTopData(new RecordOfWellTop { WellCode = "W3", SuitName = "none" }));
        }

        [Fact]
        public void SuitInfoAndSaveWellMark()
        {
            Assert.Equal(new[] { "T1", "T2", "T3" }, f.SectionProject.GetAddSuitInfo(SampleProject.TopsTable).TopNames.Values);

            // Saving W9 twice adds it to the folder once and saves the folder property once.
            f.SectionProject.SaveWellMark("W9", SampleProject.TopsTable);
            f.SectionProject.SaveWellMark("W9", SampleProject.TopsTable);

            Assert.Single(f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable).WellCodeList, c => c == "W9");
            Assert.Equal(1, f.Props.SaveCount[PropertyType.MarkFolderProp]);
        }

        /// <summary>
        /// Only TopBottom marks draw lines: an invisible path gives no line, a visible path gives a
        /// dash and a normal path gives a solid line. A Normal mark draws no line whatever its path
        /// type.
        /// </summary>
        [Theory]
        [InlineData(MarkType.TopBottom, SurfaceLineType.InvisiblePath, LineType.None)]
        [InlineData(MarkType.TopBottom, SurfaceLineType.VisiblePath, LineType.Dash)]
        [InlineData(MarkType.TopBottom, SurfaceLineType.NormalPath, LineType.Solid)]
        [InlineData(MarkType.Normal, SurfaceLineType.NormalPath, LineType.None)]
        public void WellTopLineStyle_FollowsMarkAndLineType(MarkType markType, SurfaceLineType lineType, LineType expected)
        {
            MarkItemProperty item = f.Prop<MarkItemProperty>("T2");
            item.LineType = lineType;
            item.MarkType = markType;

            var init = f.SectionProject.MakeInitWellTop(item.MarkFolderGuid, "T2", "did-1", (uint)markType);
            var update = f.SectionProject.MakeUpdateWellTopProp(item);

            // The init message and the update message must agree on style, name, property id, line
            // colour and zone colour.
            foreach (var top in new[] { init.TopProp, update.TopProp })
            {
                Assert.Equal(expected, top.HorzLine.LineStyle.Type);
                Assert.Equal(expected, top.InterWellLine.LineStyle.Type);
                Assert.Equal("T2", top.Name);
                Assert.Equal(item.Guid, top.PropId);
                Assert.Equal((uint)item.ColorArgb, top.HorzLine.LineStyle.Color);
                Assert.Equal((uint)item.ZoneColorArgb, top.ZoomStyle.PureColor);
            }
            Assert.Equal("did-1", init.Did);
            Assert.Equal(SampleProject.TopsTable, update.SuitName);
            // A null item gives a null message.
            Assert.Null(f.SectionProject.MakeUpdateWellTopProp(null));
        }
    }
}

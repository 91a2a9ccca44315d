/*
 * Tests the tree invoker (`f.Invoker`), which turns tree check, refresh, delete, modify and level
 * calls into changes on the section form, the section's well settings and the templates, and into
 * requests sent to the engine. `f.Sent` and `f.Last` read those requests back by tool type. The
 * constructor opens the fixture and subscribes to each invoker event, writing a short label into
 * `raised`, so tests can assert the order and count of events. When registered, the class also
 * listens for the modify event and records the database-modify flag at the moment that event
 * fires.
 */
using System.Collections.Generic;
using System.Linq;
using BELNEZA.BasePB;
using BELNEZA.ModuleInterface.EventCenter;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Profile;
using BELNEZA.Rendering;
using BELNEZA.SegyProc;
using BELNEZA.Template.LayerTemplate;
using BELNEZA.TreeNodeType;
using BELNEZA.WellTopWrapper;
using ModuleInteropData;
using SectionHost;
using WellSectionUI.Interface;
using Xunit;

namespace WellSectionUI.Tests
{
    public class TreeInvokerTests : IListener
    {
        /// <summary>
        /// A fresh fixture for each test, since xUnit makes a new instance of the class per test.
        /// </summary>
        private readonly Fixture f = new Fixture();
        /// <summary>
        /// Labels of events in the order they were raised; several tests compare it as a whole, so
        /// any extra event fails them.
        /// </summary>
        private readonly List<string> raised = new List<string>();
        /// <summary>
        /// Stays null until a modify event arrives, so a test can tell "never raised" from "raised
        /// with the flag on".
        /// </summary>
        private bool? flagAtModify;

        public TreeInvokerTests()
        {
            // The fixture is opened before the handlers are attached, so events raised while
            // opening are not recorded.
            f.Open();
            f.Invoker.RefreshTemplateName += () => raised.Add("template");
            f.Invoker.SyncContrastSection += p => raised.Add("sync " + p.ShowName);
            f.Invoker.DeleteContrastSectionEvent += (guid, dir) => raised.Add("delete " + guid);
            f.Invoker.BindRtWellTrackEvent += (check, code) => raised.Add("track " + code + " " + check);
            f.Invoker.CheckRtCurveEvent += (check, prop) => raised.Add("rt " + check);
            f.Invoker.RefreshAttributeEvent += name => raised.Add("attr " + name);
            // Assigned rather than added, so each template refresh appends exactly one "refresh"
            // label.
            f.Project.GetTemplateManager().RefreshTemplate = name => raised.Add("refresh " + name);
        }

        public int[] GetEventIDs() { return new[] { EventIDDeclare.ModifyEvent }; }

        /// <summary>
        /// Records the flag first, because the invoker may switch it back on after raising the
        /// event. The cast assumes modify arguments.
        /// </summary>
        public object Invoke(int key, object eArgs = null)
        {
            flagAtModify = f.SectionProject.IsInvokeDBModify();
            raised.Add("modify " + ((DataPropertyArgs)eArgs).NodeTypeId);
            return null;
        }

        /// <summary>
        /// The first property goes into the args constructor and any further ones are appended to
        /// `DataPropertys`. The form is passed by ref so the invoker can update the fixture's form
        /// field.
        /// </summary>
        private void Check(int nodeType, bool check, DataProperty prop, params DataProperty[] more)
        {
            CheckTreeNodeArgs args = new CheckTreeNodeArgs(nodeType, check, prop);
            args.DataPropertys.AddRange(more);
            f.Invoker.CheckTreeNode(args, ref f.Form);
        }

        /// <summary>
        /// Puts a second template into use, so behaviour applied per used template yields two
        /// results instead of one.
        /// </summary>
        private void UseSecondTemplateForW3()
        {
            SectionWell w3 = f.Section.WellSetting.SectionWells.Single(w => w.WellCode == "W3");
            w3.UseDefaultTemplate = false;
            w3.TemplateName = "简单模板";
        }

        [Fact]
        public void ContrastSection_BecomesCurrentAndSyncs()
        {
            // Unchecking the section raises nothing.
            Check(TreeNodeTypeData.NodeTypeCSectionItem, false, f.Section);
            Assert.Empty(raised);

            // Clearing `SectionGuid` first shows that checking sets it. The template refresh is
            // raised before the sync.
            f.Form.SectionGuid = null;
            Check(TreeNodeTypeData.NodeTypeCSectionItem, true, f.Section);

            Assert.Equal(f.Section.Guid, f.Form.SectionGuid);
            Assert.Equal(new[] { "template", "sync 对比剖面1" }, raised);
            // Checking the section binds both the section itself and its wells, such as 井2, in the
            // tag list.
            Assert.Contains(f.Prop<WellProperty>("井2").Guid, f.Form.BindTagList.CheckTagDataGuidList);
            Assert.Contains(f.Section.Guid, f.Form.BindTagList.CheckTagDataGuidList);
        }

        [Fact]
        public void Wells_HideAndShow_SaveAndRaiseModifyWithTheFlagOff()
        {
            EventHelper.Instance.AddListener(this);
            try
            {
                WellProperty w2 = f.Prop<WellProperty>("井2");
                // The Guid is pre-seeded so that its removal on hide can be observed.
                f.Form.BindTagList.CheckTagDataGuidList.Add(w2.Guid);

                // Hiding sets `IsShow` off, unbinds the Guid, sends `SK_HideWell` with the code,
                // raises the track event, then raises modify for the section node type.
                Check(TreeNodeTypeData.NodeWellSectionItem, false, w2);

                Assert.False(f.Section.WellSetting.SectionWells.Single(w => w.WellCode == "W2").IsShow);
                Assert.DoesNotContain(w2.Guid, f.Form.BindTagList.CheckTagDataGuidList);
                Assert.Equal(new object[] { "W2" }, f.Sent(WellSectionToolType.SK_HideWell));
                Assert.Equal(new[] { "track W2 False", "modify " + TreeNodeTypeData.NodeCSectionItem }, raised);
                // The flag is off while modify fires and on again afterwards.
                Assert.False(flagAtModify);
                Assert.True(f.SectionProject.IsInvokeDBModify());

                Check(TreeNodeTypeData.NodeWellSectionItem, true, w2);
                Assert.True(f.Section.WellSetting.SectionWells.Single(w => w.WellCode == "W2").IsShow);
                Assert.Equal(new object[] { "W2" }, f.Sent(WellSectionToolType.SK_CheckWell));
                // This count covers the saves from both the hide and the show.
                Assert.Equal(4, f.Props.SaveCount[PropertyType.ContrastSectionProp]);
            }
            finally
            {
                EventHelper.Instance.RemoveListener(this);
            }
        }

        [Fact]
        public void Wells_ANonWellEntryEndsTheCheck()
        {
            EventHelper.Instance.AddListener(this);
            try
            {
                // The list is W1, then a mark, then W3. Only W1 is hidden, so W3 is never reached,
                // and no modify event is raised when the check stops early.
                Check(TreeNodeTypeData.NodeWellSectionItem, false, f.Prop<WellProperty>("井1"), f.Prop<MarkItemProperty>("T1"), f.Prop<WellProperty>("井3"));

                Assert.Equal(new object[] { "W1" }, f.Sent(WellSectionToolType.SK_HideWell));
                Assert.Equal(new[] { "track W1 False" }, raised);
            }
            finally
            {
                EventHelper.Instance.RemoveListener(this);
            }
        }

        [Fact]
        public void MarkLayer_ListsTheMarkAndUpdatesTheTopDisplay()
        {
            MarkItemProperty t1 = f.Prop<MarkItemProperty>("T1");

            // Checking the same mark twice lists its Guid twice and sends a refresh by table each
            // time.
            Check(TreeNodeTypeData.NodeMarkLayerItem, true, t1);
            Check(TreeNodeTypeData.NodeMarkLayerItem, true, t1);

            Assert.Equal(new[] { t1.Guid, t1.Guid }, f.Form.MarkItemList);
            Assert.Equal(new object[] { SampleProject.TopsTable, SampleProject.TopsTable }, f.Sent(WellSectionToolType.SK_RefreshWellMarkByTableName));
            UpdatePropertyWellTopInfo shown = f.Last<UpdatePropertyWellTopInfo>(WellSectionToolType.SK_UpdateWellTopProp);
            // A checked mark is shown with a solid horizontal line; after unchecking, the style
            // becomes `None`.
            Assert.Equal(LineType.Solid, shown.TopProp.HorzLine.LineStyle.Type);
            Assert.Equal(SampleProject.TopsTable, shown.SuitName);

            // Unchecking removes both copies of the Guid.
            Check(TreeNodeTypeData.NodeMarkLayerItem, false, t1);

            Assert.Empty(f.Form.MarkItemList);
            Assert.Equal(LineType.None, f.Last<UpdatePropertyWellTopInfo>(WellSectionToolType.SK_UpdateWellTopProp).TopProp.HorzLine.LineStyle.Type);
        }

        [Fact]
        public void Layers_SubItemsWithoutDuplicatesAreWrittenIntoEveryUsedTemplate()
        {
            UseSecondTemplateForW3();
            LayerFolderProperty folder = f.Prop<LayerFolderProperty>("小层");
            LayerItemProperty s1 = f.Props.GetPropertyList<LayerItemProperty>(PropertyType.LayerItem).Single();

            // The folder-plus-sub-item check is repeated, and the sub item is checked again
            // through its label node, yet each Guid is listed once.
            Check(TreeNodeTypeData.NodeLayerItem, true, folder, s1);
            Check(TreeNodeTypeData.NodeLayerItem, true, folder, s1);
            Check(TreeNodeTypeData.NodeLayerNameLableItem, true, s1);

            Assert.Equal(new[] { folder.Guid, s1.Guid }, f.Form.LayerMarkItemList);
            foreach (string template in new[] { SampleProject.DefaultTemplate, "简单模板" })
            {
                LayerTemplateData layer = f.SectionProject.TemplateManagerInstance().GeTemplateData(template).MarkTemplateDatas.OfType<LayerTemplateData>().Single();
                Assert.Equal(new[] { folder.Guid, s1.Guid }, layer.SubItemNodeCodes);
            }
            // Only two refreshes come from three checks, one per used template, so the repeats
            // raise no further refresh.
            Assert.Equal(new[] { "refresh " + SampleProject.DefaultTemplate, "refresh 简单模板" }, raised);

            // Unchecking the sub item through the name node removes it from the form and from the
            // templates, leaving just the folder.
            Check(TreeNodeTypeData.NodeLayerNameItem, false, s1);

            Assert.Equal(new[] { folder.Guid }, f.Form.LayerMarkItemList);
            Assert.Equal(new[] { folder.Guid }, f.SectionProject.TemplateManagerInstance().GeTemplateData("简单模板").MarkTemplateDatas.OfType<LayerTemplateData>().Single().SubItemNodeCodes);
        }

        [Fact]
        public void DataColumns_AreAddedToEachUsedTemplate()
        {
            UseSecondTemplateForW3();
            DataFieldProperty curve = f.Props.Add(new DataFieldProperty { ShowName = "GR" });

            // The curve and lithology checks each add a column for the same source, giving 2 per
            // used template; unchecking the curve leaves one.
            Check(TreeNodeTypeData.NodeCurveItem, true, curve);
            Check(TreeNodeTypeData.NodeLithologyItem, true, curve);

            foreach (string template in new[] { SampleProject.DefaultTemplate, "简单模板" })
            {
                Assert.Equal(2, f.SectionProject.TemplateManagerInstance().GeTemplateData(template).WellTemplateDatas.Count(c => c.SourceGuid == curve.Guid));
            }
            Check(TreeNodeTypeData.NodeCurveItem, false, curve);
            Assert.Single(f.SectionProject.TemplateManagerInstance().GeTemplateData("简单模板").WellTemplateDatas, c => c.SourceGuid == curve.Guid);
        }

        [Fact]
        public void Seismic_SendsTheSliceWithPathAndColourBar()
        {
            SesmicProperty seismic = f.Prop<SesmicProperty>("地震体");

            // The slice carries the relative file path and the project path separately, along with
            // the cube's Guid and colour-bar mark values.
            Check(TreeNodeTypeData.NodeSeismicDataItem, true, seismic);

            SegySliceParamData slice = f.Last<SegySliceParamData>(WellSectionToolType.SK_Section_AddSeismic);
            Assert.Equal("Seismic\\cube.sgy", slice.FilePath);
            Assert.Equal(f.Project.getProjectPath(), slice.ProjectPath);
            Assert.Equal(seismic.Guid, slice.SegyGuid);
            Assert.Equal(new[] { -100f, 100f }, slice.SliceParam.ColorData.MarkValue);
        }

        [Fact]
        public void ImageExplain_ListsExplainAndLogAndSendsADipColumnPerTemplate()
        {
            UseSecondTemplateForW3();
            Log2DProperty log = f.Props.Add(new Log2DProperty());
            ImageExplainProperty explain = f.Props.Add(new ImageExplainProperty { WellCode = "W1", ImageLogGuid = log.Guid });

            // Checking an explanation lists both the explanation and its image log, binds the
            // explanation's Guid, and sends one dip column for each of the two used templates.
            Check(TreeNodeTypeData.NodeImageExplainItem, true, explain);

            Assert.Equal(new[] { explain.Guid, log.Guid }, f.Form.ImageExplainLst);
            Assert.Contains(explain.Guid, f.Form.BindTagList.CheckTagDataGuidList);
            Assert.Equal(2, f.Sent(WellSectionToolType.SK_CheckDipExplain).Length);

            // Unchecking removes the explanation and its binding but keeps the log in the list.
            Check(TreeNodeTypeData.NodeImageExplainItem, false, explain);

            Assert.Equal(new[] { log.Guid }, f.Form.ImageExplainLst);
            Assert.DoesNotContain(explain.Guid, f.Form.BindTagList.CheckTagDataGuidList);
        }

        [Fact]
        public void Attributes_AreListedOnceAndRefreshEachTemplate()
        {
            DataFieldProperty attr = f.Props.Add(new DataFieldProperty { FieldName = "por", FolderGuid = "folder" });

            // The attribute is stored once, keyed to its `FolderGuid`, yet each of the two checks
            // raises a refresh for the single template in use.
            Check(TreeNodeTypeData.NodeAttributeItem, true, attr);
            Check(TreeNodeTypeData.NodeAttributeItem, true, attr);

            Assert.Equal("folder", f.Form.AttributeList.Single().Value);
            Assert.Equal(new[] { "attr " + SampleProject.DefaultTemplate, "attr " + SampleProject.DefaultTemplate }, raised);
            Check(TreeNodeTypeData.NodeAttributeItem, false, attr);
            Assert.Empty(f.Form.AttributeList);
        }

        [Fact]
        public void SectionLineAndRealTimeCurve()
        {
            SectionsLineProperty line = f.Props.Add(new SectionsLineProperty { TableName = "Lines" });
            // An unchecked section line sends nothing; a checked one sends a column source with
            // the line's table name.
            Check(TreeNodeTypeData.NodeSectionsLineItem, false, line);
            Assert.Empty(f.Sent(WellSectionToolType.IM_SWDPLG_AddTraceInterval));

            Check(TreeNodeTypeData.NodeSectionsLineItem, true, line);
            // A real-time curve check is passed on as the rt event with its check state.
            Check(TreeNodeTypeData.NodeRTCurveItem, true, new WellRtLogProperty());

            Assert.Equal("Lines", f.Last<BELNEZA.WellData.ColumnDataSource>(WellSectionToolType.IM_SWDPLG_AddTraceInterval).TableName);
            Assert.Equal(new[] { "rt True" }, raised);
        }

        [Fact]
        public void RefreshDataProperty_IsIgnoredWhileTheFlagIsOff()
        {
            WellProperty w1 = f.Prop<WellProperty>("井1");
            // While the flag is off, refresh makes no engine request at all.
            f.SectionProject.SetInvokeDBModify(false);
            f.Invoker.RefreshDataProperty(new DataPropertyArgs(w1.Guid, TreeNodeTypeData.NodeWellSectionItem, w1), ref f.Form);
            Assert.Empty(f.Engine.Requests);

            f.SectionProject.SetInvokeDBModify(true);
            w1.ShowName = "新名";
            // After renaming, the refresh sends the well code followed by the new display name.
            f.Invoker.RefreshDataProperty(new DataPropertyArgs(w1.Guid, TreeNodeTypeData.NodeWellSectionItem, w1), ref f.Form);
            Assert.Equal(new[] { "W1", "新名" }, f.Last<StringArray>(WellSectionToolType.SnRefreshWellName).Values);
        }

        [Fact]
        public void RefreshDataProperty_SectionTemplateDataAndTops()
        {
            ContrastSectionProperty other = new ContrastSectionProperty { ShowName = "other" };
            // A section other than the current one is ignored. The current section syncs and is
            // saved once.
            f.Invoker.RefreshDataProperty(new DataPropertyArgs(other.Guid, TreeNodeTypeData.NodeCSectionItem, other), ref f.Form);
            f.Invoker.RefreshDataProperty(new DataPropertyArgs(f.Section.Guid, TreeNodeTypeData.NodeCSectionItem, f.Section), ref f.Form);
            // The six refreshes together produce one default-template refresh, one well-data
            // refresh, a single-top update for T2, and the full T1–T3 tops list for the folder.
            f.Invoker.RefreshDataProperty(new DataPropertyArgs("", TreeNodeTypeData.NodeLayerItem, null), ref f.Form);
            f.Invoker.RefreshDataProperty(new DataPropertyArgs("", TreeNodeTypeData.NodeConfigureUnitItem, null), ref f.Form);
            MarkItemProperty t2 = f.Prop<MarkItemProperty>("T2");
            f.Invoker.RefreshDataProperty(new DataPropertyArgs(t2.Guid, TreeNodeTypeData.NodeMarkLayerItem, t2), ref f.Form);
            MarkFolderProperty folder = f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable);
            f.Invoker.RefreshDataProperty(new DataPropertyArgs(folder.Guid, TreeNodeTypeData.NodeWellMarkAllItem, folder), ref f.Form);

            Assert.Equal(new[] { "sync 对比剖面1", "refresh " + SampleProject.DefaultTemplate }, raised);
            Assert.Equal(1, f.Props.SaveCount[PropertyType.ContrastSectionProp]);
            Assert.Single(f.Sent(WellSectionToolType.SK_RefreshWellData));
            Assert.Equal("T2", f.Last<UpdatePropertyWellTopInfo>(WellSectionToolType.SK_UpdateWellTopProp).TopProp.Name);
            Assert.Equal(new[] { "T1", "T2", "T3" }, f.Last<WellTopsPropList>(WellSectionToolType.SK_ModfiyWellTopsProp).Props.Select(p => p.Name));
        }

        [Fact]
        public void DeleteData_RemovesFromTheViewAndTheTagList()
        {
            WellProperty w3 = f.Prop<WellProperty>("井3");
            MarkItemProperty t1 = f.Prop<MarkItemProperty>("T1");
            MarkFolderProperty folder = f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable);
            // Seeds the tag list so the deletes can be shown to empty it.
            f.Form.BindTagList.CheckTagDataGuidList.AddRange(new[] { w3.Guid, t1.Guid });

            // Deleting the section raises the delete event with its Guid.
            f.Invoker.DeleteData(new DataPropertyArgs(f.Section.Guid, TreeNodeTypeData.NodeCSectionItem, f.Section), ref f.Form);
            // The remaining deletes each send their own request: the well is removed from the
            // section, the folder drops its tops by table, the mark removes T1, one of them sends
            // a single well-data refresh, and the explanation sends its well code and Guid.
            f.Invoker.DeleteData(new DataPropertyArgs(w3.Guid, TreeNodeTypeData.NodeWellSectionItem, w3), ref f.Form);
            f.Invoker.DeleteData(new DataPropertyArgs(folder.Guid, TreeNodeTypeData.NodeWellMarkFolderItem, folder), ref f.Form);
            f.Invoker.DeleteData(new DataPropertyArgs(t1.Guid, TreeNodeTypeData.NodeMarkLayerItem, t1), ref f.Form);
            f.Invoker.DeleteData(new DataPropertyArgs("x", TreeNodeTypeData.NodeCurveItem, null), ref f.Form);
            f.Invoker.DeleteData(new DataPropertyArgs("x", TreeNodeTypeData.NodeImageExplainItem, new ImageExplainProperty { WellCode = "W1", Guid = "e1" }), ref f.Form);

            Assert.Equal(new[] { "delete " + f.Section.Guid }, raised);
            Assert.DoesNotContain(f.Section.WellSetting.SectionWells, w => w.WellCode == "W3");
            Assert.Equal(new object[] { "W3" }, f.Sent(WellSectionToolType.SK_DelWell));
            Assert.Equal(new object[] { SampleProject.TopsTable }, f.Sent(WellSectionToolType.SK_RemoveWellTopsBySuit));
            Assert.Equal("T1", f.Last<UpdatePropertyWellTopInfo>(WellSectionToolType.SK_RemoveWellTop).TopProp.Name);
            Assert.Single(f.Sent(WellSectionToolType.SK_RefreshWellData));
            Assert.Equal(new[] { "W1", "e1" }, f.Last<StringArray>(WellSectionToolType.SK_RefreshDipData).Values);
            Assert.Empty(f.Form.BindTagList.CheckTagDataGuidList);
        }

        [Fact]
        public void DeleteData_ConfigUnitHidesItsColumnInTheTemplates()
        {
            DataFieldProperty unit = f.Props.Add(new DataFieldProperty { ShowName = "unit" });
            // The unit is checked first so that a column exists; deleting it then hides the column
            // rather than removing it.
            Check(TreeNodeTypeData.NodeConfigureUnitItem, true, unit);

            f.Invoker.DeleteData(new DataPropertyArgs(unit.Guid, TreeNodeTypeData.NodeConfigureUnitItem, unit), ref f.Form);

            Assert.False(f.SectionProject.TemplateManagerInstance().GeTemplateData(SampleProject.DefaultTemplate).WellTemplateDatas.Single(c => c.SourceGuid == unit.Guid).Visible);
        }

        [Fact]
        public void Modify_GroupsByNodeTypeAndReappliesTheCrossSectionOnce()
        {
            // Applies a cross-section setting first; the two `X_Section` updates asserted below
            // are counted from here.
            f.View.ApplyXSection(new X_SectionSetting());
            MarkFolderProperty folder = f.SectionProject.GetMarkFolderPropByTableName(SampleProject.TopsTable);
            // Two track changes for different wells, a curve change and a folder change. Each
            // track change refreshes its well's trajectory, the curve change refreshes well data
            // once, and the folder change refreshes marks by its table.
            var changes = new List<ModifyParam>
            {
                new ModifyParam { NodeTypeId = TreeNodeTypeData.ShowTrackItem, Sign = new ObjectSign { InstanceID = "W1" } },
                new ModifyParam { NodeTypeId = TreeNodeTypeData.NodeCurveItem },
                new ModifyParam { NodeTypeId = TreeNodeTypeData.ShowTrackItem, Sign = new ObjectSign { InstanceID = "W2" } },
                new ModifyParam { NodeTypeId = TreeNodeTypeData.NodeWellMarkFolderItem, Sign = new ObjectSign { InstanceID = folder.Guid } },
            };

            f.Invoker.Modify(changes);

            Assert.Equal(new object[] { "W1", "W2" }, f.Sent(WellSectionToolType.BG_RefreshWellTrajFromDB));
            Assert.Equal(2, f.Sent(WellSectionToolType.SK_XSection_UpdateX_SectionSetting).Length);
            Assert.Single(f.Sent(WellSectionToolType.SK_RefreshWellData));
            Assert.Equal(new object[] { SampleProject.TopsTable }, f.Sent(WellSectionToolType.SK_RefreshWellMarkByTableName));

            // With the flag off and the request log cleared, the same changes send nothing.
            f.SectionProject.SetInvokeDBModify(false);
            f.Engine.Requests.Clear();
            f.Invoker.Modify(changes);
            Assert.Empty(f.Engine.Requests);
        }

        /// <summary>
        /// Each case maps a node type to an align type, table and layer name; a layer folder gives
        /// an empty layer name.
        /// </summary>
        [Theory]
        [InlineData(TreeNodeTypeData.NodeMarkLayerItem, VertContraMode.Types.AlignDepthType.AlignMarkLayer, SampleProject.TopsTable, "T2")]
        [InlineData(TreeNodeTypeData.NodeLayerNameItem, VertContraMode.Types.AlignDepthType.AlignLayer, "SmallLayer", "S1")]
        [InlineData(TreeNodeTypeData.NodeLayerItem, VertContraMode.Types.AlignDepthType.AlignLayer, "SmallLayer", "")]
        public void LattLevelByLayer_FlattensOnTheLayer(int nodeType, VertContraMode.Types.AlignDepthType align, string table, string layer)
        {
            DataProperty prop = nodeType == TreeNodeTypeData.NodeMarkLayerItem ? (DataProperty)f.Prop<MarkItemProperty>("T2")
                : nodeType == TreeNodeTypeData.NodeLayerNameItem ? f.Props.GetPropertyList<LayerItemProperty>(PropertyType.LayerItem).Single()
                : (DataProperty)f.Prop<LayerFolderProperty>("小层");

            f.Invoker.LattLevelByLayer(new DataPropertyArgs(prop.Guid, nodeType, prop));

            VertContraMode mode = f.View.GetSectionWndSetting().SectionDefinition.LevelMode;
            Assert.Equal(align, mode.AlignType);
            Assert.Equal(table, mode.TableName);
            Assert.Equal(layer, mode.LayerName);
        }

        [Fact]
        public void ShowAllWell_HidesEveryProjectWell()
        {
            // Hiding all wells turns off every section well and sends one `SK_HideWell` per well,
            // in list order.
            f.Invoker.ShowAllWell(false, ref f.Form);

            Assert.All(f.Section.WellSetting.SectionWells, w => Assert.False(w.IsShow));
            Assert.Equal(new object[] { "W1", "W2", "W3" }, f.Sent(WellSectionToolType.SK_HideWell));
        }

        [Fact]
        public void ColumnDataDipDataAndSuitAreForwarded()
        {
            // These three calls pass their arguments straight on: two as string arrays, and the
            // suit name to the engine's current suit.
            f.Invoker.UpdateWellColumnData(new object[] { "W1", "GR" });
            f.Invoker.RefreshImageExplainData(new ImageExplainArgs { wellCode = "W2", explainGuid = "g" });
            f.Invoker.SetCurSuit("SmallLayer");

            Assert.Equal(new[] { "W1", "GR" }, f.Last<StringArray>(WellSectionToolType.IM_RefreshWellColumnData).Values);
            Assert.Equal(new[] { "W2", "g" }, f.Last<StringArray>(WellSectionToolType.SK_RefreshDipData).Values);
            Assert.Equal("SmallLayer", f.Engine.CurSuit);
        }
    }
}

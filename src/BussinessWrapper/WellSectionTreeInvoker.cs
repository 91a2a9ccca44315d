/*
 * Connects the well-section tree to the section view and the project: it turns tree node check and
 * uncheck, property edits, deletions, batched modifications and level-by-layer requests into
 * updates of the section's selection state, its templates and the view. All per-section selection
 * state lives in the FormInfo that callers pass by ref, such as the mark, layer, attribute and
 * image-explain Guid lists and the bound tag list. The class itself only holds the project
 * interface, the view-event interface and a sub-directory type. Column-type nodes are applied once
 * per template name the section uses. Well changes follow a fixed order: update FormInfo, save the
 * contrast section, then notify the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using BELNEZA.DataInterface.DataModel.Entity;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.EventCenter;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZAProjectManage;
using BELNEZA.Template;
using BELNEZA.WellData;
using BELNEZA.TreeNodeType;
using ModuleInteropData;
using WellSectionUI.Section;
using BELNEZA.WellTopWrapper;
using BELNEZA.Profile;
using static DelegateEvent.DelegateDeclare;
using BELNEZA.ModuleInterface.UI.FrameEnvironment;
using WellSectionUI.Interface;
using BELNEZA.Utility;
using BELNEZA.SegyProc;
using BELNEZA.BaseWellUI.DataModifyEvent;
using BELNEZA.BaseWellUI.CommonEvent;
using BELNEZA.BaseWellUI.TemplateColumnHandle;
using BELNEZA.BaseWellUI.CheckNodeEvent;
using BELNEZA.BaseWellUI.DeleteNodeEvent;
using BELNEZA.ColumnProperty;
using BELNEZA.ModuleInterface.Window;

namespace WellSectionUI.BussinessWrapper
{
    /// <summary>
    /// Implements WellSectionTreeInterface by delegating to the two interfaces given at
    /// construction. Section state is never stored here; it always comes in through the FormInfo
    /// argument, so one invoker can serve whichever form the caller supplies.
    /// </summary>
    public class WellSectionTreeInvoker : WellSectionTreeInterface
    {
        /// <summary>
        /// Each event in this class is raised directly rather than through ?.Invoke, so
        /// RefreshTemplateName, SyncContrastSection, DeleteContrastSectionEvent, CheckRtCurveEvent,
        /// BindRtWellTrackEvent and RefreshAttributeEvent need a handler attached before the paths
        /// that raise them run.
        /// </summary>
        public event RefreshUITemplateNameDelegate         RefreshTemplateName;
        //同步模板
        public event SyncContrastSectionDelegate            SyncContrastSection;
        /// <summary>
        /// Raised when a contrast-section node is deleted, carrying the section Guid and the
        /// sub-directory type received by the constructor.
        /// </summary>
        public event DeleteContrastSectionDelegate          DeleteContrastSectionEvent;
        //RTCURVE
        public event CheckRtCurveDelegate CheckRtCurveEvent;
        /// <summary>
        /// Raised once per well each time well nodes are checked or unchecked, with the new check
        /// state and the well code.
        /// </summary>
        public event BindRtWellTrackDelegate BindRtWellTrackEvent;
        /// <summary>
        /// Raised once per template name the section uses whenever a derived attribute node is
        /// toggled, even if the attribute list did not change.
        /// </summary>
        public event RefreshAttribute RefreshAttributeEvent;

        /// <summary>
        /// Project side: property lookup, templates, saving the contrast section and the DB-modify
        /// flag.
        /// </summary>
        private WellSectionProjectInterface _projectInterface;
        /// <summary>
        /// View side: every visual refresh this class triggers goes through this interface.
        /// </summary>
        private WellSectionEventInterface _viewEventInterface;
        /// <summary>
        /// The constructor always overwrites this initializer; the value is only read when raising
        /// DeleteContrastSectionEvent.
        /// </summary>
        protected ProSubDirType _proSubDirType = ProSubDirType.SubDirTypeCno;

        public WellSectionTreeInvoker(WellSectionProjectInterface projectInterface,
            WellSectionEventInterface viewEventInterface, ProSubDirType proSubDirType)
        {
            _projectInterface = projectInterface;
            _viewEventInterface = viewEventInterface;
            _proSubDirType = proSubDirType;
        }

        public void CheckTreeNode(CheckTreeNodeArgs args, ref FormInfo formInfo)
        {
            // Built once and shared by the column-type handlers below. CheckLayer gets its own
            // fresh call, and the layer-name handlers re-read the names from formInfo.
            List<string> templateList = formInfo.SectionUseTemlateNames();
            // Node types not listed fall to default and change nothing. Only handlers that edit
            // FormInfo selection lists receive formInfo by ref.
            switch (args.NodeTypeId)
            {
                //横向对比剖面
                case TreeNodeTypeData.NodeTypeCSectionItem:
                    CheckContrastSection(args, ref formInfo);
                    break;
                //标记层
                case TreeNodeTypeData.NodeMarkLayerItem:
                    CheckMarkLayer(args, ref formInfo);
                    break;
                //层面数据
                case TreeNodeTypeData.NodeLayerItem:
                    CheckLayer(args, formInfo.SectionUseTemlateNames(), ref formInfo);
                    break;
                case TreeNodeTypeData.NodeLayerNameLableItem:
                    CheckLayerNameLable(args, ref formInfo);
                    break;
                case TreeNodeTypeData.NodeLayerNameItem:
                    CheckLayerName(args, ref formInfo);
                    break;
                case TreeNodeTypeData.NodeWellSectionItem:
                    CheckWell(args, ref formInfo);
                    break;
                case TreeNodeTypeData.NodeWellMarkFolderItem:
                    CheckWellMark(args, templateList);
                    break;
                case TreeNodeTypeData.NodeCurveItem:
                case TreeNodeTypeData.NodeLogItem:
                case TreeNodeTypeData.NodeSquareCurveItem:
                    CheckCurve(args, templateList);
                    break;
                case TreeNodeTypeData.NodeImageCurveItem:
                    CheckImageCurve(args, templateList);
                    break;
                //岩性
                case TreeNodeTypeData.NodeLithologyItem:
                    CheckLithCol(args, templateList);
                    break;
                case TreeNodeTypeData.NodeFluidItem:
                    CheckFluidCol(args, templateList);
                    break;
                case TreeNodeTypeData.NodeWellSideItem:
                    CheckWellSideCol(args, templateList);
                    break;
                case TreeNodeTypeData.NodeWellHoleItem:
                    CheckWellHoleCol(args, templateList);
                    break;
                case TreeNodeTypeData.NodeFluorItem:
                    CheckFluorCol(args, templateList);
                    break;
                case TreeNodeTypeData.NodeDataAttribFolderItem:
                case TreeNodeTypeData.NodeDataAttribItem:
                    CheckDataAttrib(args, templateList);
                    break;
                case TreeNodeTypeData.NodeOtherTableItem:
                    CheckOtherTable(args, templateList);
                    break;
                case TreeNodeTypeData.NodeImageColItem:
                    CheckImageCol(args, templateList);
                    break;
                case TreeNodeTypeData.NodeImageExplainItem:
                    CheckImageExplation(args, templateList, ref formInfo);
                    break;
                case TreeNodeTypeData.NodeSeismicDataItem:
                    CheckSeismicData(args, templateList);
                    break;
                case TreeNodeTypeData.NodeRTCurveItem://rtlog上井轨迹绑定
                    // The property is cast with as, so a property that is not a WellRtLogProperty
                    // reaches the handler as null.
                    CheckRtCurveEvent(args.Checked, args.DataProperty as WellRtLogProperty);
                    break;
                case TreeNodeTypeData.NodeSquareCurveColItem:
                    CheckSquareCurve(args, templateList);
                    break;
                case TreeNodeTypeData.NodeAttributeItem://衍生计算数据
                    CheckCfgAttribute(args, templateList, ref formInfo);
                    break;
                case TreeNodeTypeData.NodeConfigureUnitItem:
                    CheckConfigUnit(args, templateList);
                    break;
                case TreeNodeTypeData.NodeExplainLayerColItem:
                    CheckExplainLayerCol(args, templateList);
                    break;
                case TreeNodeTypeData.NodeSectionsLineItem:
                    CheckWellSectionLine(args);
                    break;
                default:
                    break;
            }
        }

        private void CheckExplainLayerCol(CheckTreeNodeArgs args, List<string> templateList)
        {
            // The explain-layer column is toggled in every template the section uses; an empty
            // template list does nothing.
            foreach (var template in templateList)
            {              
                CheckNodeWrapper.CheckExplainLayerCol(args, _projectInterface.Project(), template);
            }
        }

        public void ShowAllWell(bool show, ref FormInfo formInfo)
        {
            // Every well in the project goes through CheckWell with a ShowTrackItem argument.
            // CheckWell saves and raises ModifyEvent on each call, so N wells cause N saves and N
            // modify events.
            List<WellBasic> wellBasicInfoList = _projectInterface.Project().getAllWellBasic();
            foreach (var wellBasic in wellBasicInfoList)
            {
                WellProperty wellProperty = _projectInterface.GetPropertyInfo().GetWellProperty(wellBasic.Code);
                CheckTreeNodeArgs args = new CheckTreeNodeArgs(TreeNodeTypeData.ShowTrackItem, show, wellProperty);
                CheckWell(args, ref formInfo);
            }
        }
        public void RefreshImageExplainData(ImageExplainArgs args)
        {
            // The view reloads the dip data for this explain Guid of the given well.
            _viewEventInterface.RefreshDipDataEvent(args.wellCode, args.explainGuid);
        }

        public void RefreshDataProperty(DataPropertyArgs args, ref FormInfo formInfo)
        {
            // The flag is cleared by CheckWell while it raises its own ModifyEvent. While it is
            // false, property refreshes are skipped entirely; the private Modify overload has the
            // same guard.
            if (!_projectInterface.IsInvokeDBModify())
            {
                return;
            }

            switch (args.NodeTypeId)
            {
                case TreeNodeTypeData.NodeWellSectionItem:
                    ChangeWellName(args.DataProperty);
                    break;

                case TreeNodeTypeData.NodeCSectionItem:
                    RefreshContrastSectionProperty(args.DataProperty, ref formInfo);
                    break;
                case TreeNodeTypeData.NodeLayerItem:
                case TreeNodeTypeData.NodeLayerNameItem:
                case TreeNodeTypeData.NodeSectionItem:
                    // Layer and section nodes re-render the section's current template through
                    // RefreshTemplate, if a handler is set.
                    _projectInterface.Project().GetTemplateManager().RefreshTemplate?.Invoke(formInfo.SectionTemplate);
                    break;
                case TreeNodeTypeData.NodeConfigureUnitItem:
                case TreeNodeTypeData.NodeAttributeFolderItem:
                    // Configuration units and the attribute folder need a full well-data reload
                    // rather than a column update.
                    _viewEventInterface.RefreshWellData();
                    break;
                case TreeNodeTypeData.NodeWellMarkItem:
                case TreeNodeTypeData.NodeMarkLayerItem:
                    _viewEventInterface.RefreshWellTopProperty(args.DataProperty, formInfo);
                    break;
                case TreeNodeTypeData.NodeWellMarkAllItem:
                    // The all-marks node reloads well-top properties for a whole mark folder at
                    // once.
                    ModifyAllWellTopsProperty(args.DataProperty, formInfo);
                    break;
                default:
                    break;
            }
        }

        public void UpdateWellColumnData(object[] args)
        {
            // args must have at least two entries, and both must be strings or null. Otherwise
            // indexing or the cast throws before the view is called.
            string showType = (string)args[0];
            string valueStr = (string)args[1];
            _viewEventInterface.RefreshWellColumnData(showType, valueStr);
        }

        private void ModifyAllWellTopsProperty(DataProperty property, FormInfo formInfo)
        {
            // The property is assumed to be a MarkFolderProperty. The data source names that
            // folder's table, with an empty string as the well code.
            MarkFolderProperty markFolder = property as MarkFolderProperty;
            BELNEZA.WellData.ColumnDataSource dataSource = new BELNEZA.WellData.ColumnDataSource
            {
                TableName = markFolder.TableName,
                WellCode = ""
            };

            // The data source is serialised with protobuf's ToByteArray and wrapped as interop
            // event arguments.
            BELNEZA.InteropEventArgs param = new BELNEZA.InteropEventArgs(dataSource.ToByteArray());
            GetColumnDataEvent columnDataEvent
                = new GetColumnDataEvent(_projectInterface.Project());
            // The current mark selection and section template go with the request. If the call
            // returns false, the view is left untouched.
            bool bRes = columnDataEvent.GetWellTopsProperty(param, formInfo.MarkItemList, formInfo.SectionTemplate);
            if (!bRes)
            {
                return;
            }
            // This is the same param instance that GetWellTopsProperty received.
            _viewEventInterface.ModfiyWellTopsProp(param);
        }

        public void LattLevelByLayer(DataPropertyArgs args)
        {
            // Each case builds a fresh SectionWndSetting whose SectionDefinition carries only a
            // LevelMode and applies it to the view. Node types other than these three are ignored.
            switch (args.NodeTypeId)
            {
                case TreeNodeTypeData.NodeMarkLayerItem:
                    // args.Guid identifies a mark item. Its MarkFolderGuid gives the folder whose
                    // table is named in the alignment, and the node's ShowName is the layer
                    // aligned on.
                    MarkItemProperty markItemProp = (MarkItemProperty)_projectInterface.GetPropertyInfo().GetProperty(PropertyType.MarkItem, args.Guid);
                    MarkFolderProperty markFolder = _projectInterface.GetPropertyInfo().GetMarkFolderProperty(markItemProp.MarkFolderGuid);
                    SectionWndSetting sectionLayerWndSetting = new SectionWndSetting();
                    SectionDefinition sectionDefLayer = new SectionDefinition();
                    VertContraMode sectionLayerFlatMode = new VertContraMode
                    {
                        AlignType = VertContraMode.Types.AlignDepthType.AlignMarkLayer,
                        LayerName = args.DataProperty.ShowName,
                        TableName = markFolder.TableName
                    };
                    sectionDefLayer.LevelMode = sectionLayerFlatMode;
                    sectionLayerWndSetting.SectionDefinition = sectionDefLayer;
                    _viewEventInterface.ApplySectionWndSetting(sectionLayerWndSetting);
                    break;
                case TreeNodeTypeData.NodeLayerNameItem:
                    // Same pattern for a layer name: its LayerFolderGuid finds the folder table,
                    // and alignment is by AlignLayer instead of AlignMarkLayer.
                    LayerItemProperty layerItemProp = 
                        (LayerItemProperty)_projectInterface.GetPropertyInfo().GetProperty(PropertyType.LayerItem, args.Guid);
                    LayerFolderProperty layerFolder = _projectInterface.GetPropertyInfo().GetLayerFolderProperty(layerItemProp.LayerFolderGuid);
                    SectionWndSetting sectionWndSetting = new SectionWndSetting();
                    SectionDefinition sectionDef = new SectionDefinition();
                    VertContraMode sectionFlatMode = new VertContraMode
                    {
                        AlignType = VertContraMode.Types.AlignDepthType.AlignLayer,
                        LayerName = args.DataProperty.ShowName,
                        TableName = layerFolder.TableName
                    };
                    sectionDef.LevelMode = sectionFlatMode;
                    sectionWndSetting.SectionDefinition = sectionDef;
                    _viewEventInterface.ApplySectionWndSetting(sectionWndSetting);
                    break;
                case TreeNodeTypeData.NodeLayerItem:
                    // For a layer folder node, args.Guid is itself the folder Guid, and the layer
                    // name is left as an empty string.
                    LayerFolderProperty layerFolderProp 
                        = _projectInterface.GetPropertyInfo().GetLayerFolderProperty(args.Guid);
                    SectionWndSetting sectionFolderWndSetting = new SectionWndSetting();
                    SectionDefinition sectionFolderDef = new SectionDefinition();
                    VertContraMode sectionFolderDefFlatMode = new VertContraMode
                    {
                        AlignType = VertContraMode.Types.AlignDepthType.AlignLayer,
                        LayerName = "",
                        TableName = layerFolderProp.TableName
                    };
                    sectionFolderDef.LevelMode = sectionFolderDefFlatMode;
                    sectionFolderWndSetting.SectionDefinition = sectionFolderDef;
                    _viewEventInterface.ApplySectionWndSetting(sectionFolderWndSetting);
                    break;
            }
        }

        public void DeleteData(DataPropertyArgs args, ref FormInfo formInfo)
        {
            // The switch picks only the view reaction. Template cleanup and tag removal after it
            // run for every node type, including those that reach default.
            switch (args.NodeTypeId)
            {
                case TreeNodeTypeData.NodeCSectionItem:
                    {
                        DeleteContrastSection(args.DataProperty, ref formInfo);
                    } break;
                case TreeNodeTypeData.NodeWellSectionItem:
                    {
                        DeleteWellName(args.DataProperty, ref formInfo);
                    } break;
                case TreeNodeTypeData.NodeWellMarkFolderItem:
                    {
                        DeleteWellMark(args.DataProperty);
                    }break;
                case TreeNodeTypeData.NodeMarkLayerItem:
                    // A mark layer is removed from the view by its property; no template is
                    // touched here.
                    _viewEventInterface.RemoveWellTop(args.DataProperty);
                    break;
                case TreeNodeTypeData.NodeSectionItemEx:
                case TreeNodeTypeData.NodeLithologyItem:
                case TreeNodeTypeData.NodeFluidItem:
                case TreeNodeTypeData.NodeWellSideItem:
                case TreeNodeTypeData.NodeWellHoleItem:
                case TreeNodeTypeData.NodeFluorItem:
                case TreeNodeTypeData.NodePointDataItem:
                case TreeNodeTypeData.NodeTableItem:
                case TreeNodeTypeData.NodeScatterGraphItem:
                case TreeNodeTypeData.NodeOtherTableItem:
                case TreeNodeTypeData.NodeImageColItem:
                case TreeNodeTypeData.NodeCurveItem:
                case TreeNodeTypeData.NodeLogItem:
                case TreeNodeTypeData.NodeImageCurveItem:
                case TreeNodeTypeData.NodeImageCurveColItem:
                case TreeNodeTypeData.NodeImageExplainColItem:
                case TreeNodeTypeData.NodeSquareCurveColItem:
                case TreeNodeTypeData.NodeConfigureUnitItem:
                case TreeNodeTypeData.NodeSquareCurveAndGraphColItem:
                case TreeNodeTypeData.NodeAttributeFolderItem:
                    // All of these data nodes react to deletion the same way: a full reload of the
                    // well data.
                    _viewEventInterface.RefreshWellData();
                    break;
                case TreeNodeTypeData.NodeImageExplainItem:
                    // The property is assumed to be an ImageExplainProperty; its well code and
                    // Guid select the dip data to refresh.
                    ImageExplainProperty explain = args.DataProperty as ImageExplainProperty;
                    _viewEventInterface.RefreshDipDataEvent(explain.WellCode, explain.Guid);
                    break;
                default:
                    {
                        break;
                    }
            }

            // Runs for each template the section uses. Only configuration-unit nodes actually hide
            // a column there.
            foreach (string template in formInfo.SectionUseTemlateNames())
            {
                HideTemplateColAfterDeletedNode(args, _projectInterface.Project(), template);
            }
            // Every occurrence of the deleted Guid leaves the tag list, whatever the node type.
            formInfo.BindTagList.CheckTagDataGuidList.RemoveAll(d => d.Equals(args.Guid));

        }

        public void SetCurSuit(string suitname)
        {
            _viewEventInterface.SetCurSuit(suitname);
        }

        /// <summary>
        /// Static, so it can run without an invoker instance. Only NodeConfigureUnitItem hides a
        /// column; any other node type is a no-op.
        /// </summary>
        public static void HideTemplateColAfterDeletedNode(
            DataPropertyArgs args, BELNEZAProject project, string templateName)
        {
            switch (args.NodeTypeId)
            {
                case TreeNodeTypeData.NodeConfigureUnitItem:
                    DeleteNodeWrapper.HideConfigUnit(args, project, templateName);
                    break;

                default:
                    break;
            }
        }

        public void Modify(IList<ModifyParam> modifyDatas)
        {
            // The flat list is split into groups whose int keys are node type ids. Each group is
            // dispatched once, so per-group work such as RefreshWellDistance runs once per group
            // rather than once per item.
            var splitPairs = DataModifyEventWrapper.SortModifyParam(modifyDatas);
            foreach (var modifykeyPair in splitPairs)
            {
                Modify(modifykeyPair);
            }
        }

        #region 井道选择与反选
        //横向对比剖面
        protected void CheckContrastSection(CheckTreeNodeArgs args, ref FormInfo formInfo)
        {
            // Only checking acts; unchecking leaves the current section in place. The new
            // section's Guid is stored first, the section property is then loaded by that Guid,
            // and the tags are rebuilt after the property is in formInfo.
            if (args.Checked)
            {
                // When checked, the property must be a ContrastSectionProperty, since its Guid is
                // read directly.
                ContrastSectionProperty property = args.DataProperty as ContrastSectionProperty;
                formInfo.SectionGuid = property.Guid;
                formInfo.SetContrastSectionProperty(_projectInterface.GetSectionPropertyByGuid(formInfo.SectionGuid));
                RefreshTemplateName();
                formInfo.UpdateCheckTags();
                SyncContrastSection(property);
            }
        }
        protected void CheckWellSectionLine(CheckTreeNodeArgs args)
        {
            // Only checking acts; the property must be a SectionsLineProperty, whose table name
            // selects the stratum to create.
            if (!args.Checked)
            {
                return;
            }
            var property = args.DataProperty as SectionsLineProperty;
            _viewEventInterface.CreateStratum(property.TableName);
        }
        //标记层
        protected void CheckMarkLayer(CheckTreeNodeArgs args, ref FormInfo formInfo)
        {
            // Checking appends the Guid without a duplicate test, while unchecking removes every
            // copy. For example, [A] with A checked again becomes [A, A], and one uncheck of A
            // gives []. When checked, the property must be a MarkItemProperty.
            MarkItemProperty markItemProp = args.DataProperty as MarkItemProperty;
            if (args.Checked)
            {
                formInfo.MarkItemList.Add(args.DataProperty.Guid);
                _viewEventInterface.RefreshWellMark(markItemProp.MarkFolderGuid);
            }
            else
            {
                formInfo.MarkItemList.RemoveAll(d => d == args.DataProperty.Guid);
            }
            // A null result means nothing to push to the view. Otherwise TopProp is built from
            // MarkItemList after the add or remove above, so it already includes this change.
            UpdatePropertyWellTopInfo updateProp = 
                _projectInterface.WellTopsBussinessInstance().MakeUpdateWellTopInfo(args.DataProperty, args.Checked);
            if (null != updateProp)
            {
                updateProp.TopProp = 
                    _projectInterface.WellTopsBussinessInstance().GetWellTopProperty(
                    markItemProp.MarkFolderGuid, formInfo.MarkItemList, markItemProp.ShowName, formInfo.SectionTemplate);
                _viewEventInterface.UpdateWellTopProp(updateProp);
            }
        }
        //显示部分
        protected void CheckWell(CheckTreeNodeArgs args, ref FormInfo formInfo)
        {
            // The first entry that is not a WellProperty returns from the method at once, skipping
            // the remaining wells as well as the save and the ModifyEvent below.
            foreach (var wellprop in args.DataPropertys)
            {
                var wellProperty = wellprop as WellProperty;
                if (null == wellProperty)
                {
                    return;
                }
                if (args.Checked)
                {
                    CheckWell(wellProperty.WellCode, wellProperty.ShowName, ref formInfo);
                }
                else
                {
                    HideWell(wellProperty.WellCode, ref formInfo);
                }
                BindRtWellTrackEvent(args.Checked, wellProperty.WellCode);
            }
            // After all wells are handled, the section is saved and ModifyEvent is raised for the
            // current section with the DB-modify flag cleared. While the flag is false,
            // RefreshDataProperty and the private Modify in this class return early, so they do no
            // refresh work for this event.
            _projectInterface.SaveContrastSection();
            _projectInterface.SetInvokeDBModify(false);
            DataPropertyArgs dataArgs = new DataPropertyArgs(
                formInfo.SectionGuid, TreeNodeTypeData.NodeCSectionItem, formInfo.WellSectionProperty);
            EventHelper.Instance.Invoke(EventIDDeclare.ModifyEvent, dataArgs);
            _projectInterface.SetInvokeDBModify(true);
        }

        private void CheckWell(string wellCode, string wellName, ref FormInfo formInfo)
        {
            // FormInfo is updated and saved before the view is told, so the view sees the well in
            // the saved section.
            formInfo.ShowSectionWell(wellCode, wellName);
            _projectInterface.SaveContrastSection();
            _viewEventInterface.CheckWell(wellCode);
        }

        private void HideWell(string wellCode, ref FormInfo formInfo)
        {
            // Order: remove the well from the section, save, drop its Guid from the tags, then
            // hide it in the view. The well code must resolve to a well property, or reading Guid
            // throws.
            formInfo.HideSectionWell(wellCode);
            _projectInterface.SaveContrastSection();
            var wellGuid = _projectInterface.GetWellPropertyByWellCode(wellCode).Guid;
            // Every tag entry for this well's Guid is removed, so a hidden well stays untagged.
            formInfo.BindTagList.CheckTagDataGuidList.RemoveAll(d => d == wellGuid);
            _viewEventInterface.HideWell(wellCode);
        }
        //层面
        protected virtual void CheckLayer(CheckTreeNodeArgs args, List<string> templateList, ref FormInfo formInfo)
        {
            // Checking adds the node Guid and each sub-node Guid only if absent; unchecking
            // removes every copy of them. For example, [A, B] with C checked and subs [B, D]
            // becomes [A, B, C, D], and unchecking C with subs [B, D] then gives [A].
            if (args.Checked)
            {
                if (!formInfo.LayerMarkItemList.Contains(args.DataProperty.Guid))
                {
                    formInfo.LayerMarkItemList.Add(args.DataProperty.Guid);
                }
                foreach (var args_sub in args.DataPropertys)
                {
                    if (!formInfo.LayerMarkItemList.Contains(args_sub.Guid))
                    {
                        formInfo.LayerMarkItemList.Add(args_sub.Guid);
                    }
                }
            }
            else
            {
                formInfo.LayerMarkItemList.RemoveAll(d => d == args.DataProperty.Guid);
                foreach (var args_sub in args.DataPropertys)
                {
                    formInfo.LayerMarkItemList.RemoveAll(d => d == args_sub.Guid);
                }
            }

            foreach (var templateName in templateList)
            {
                // The layer column is toggled in this template first. The sync then copies the
                // updated LayerMarkItemList into the template and saves it.
                CheckNodeWrapper.CheckLayer(args, _projectInterface.Project(), templateName);

                SyncFormInfo_Tempalte_SmallLayerNodeCheckState(templateName, ref formInfo);
            }
        }

        protected virtual void CheckLayerNameLable(CheckTreeNodeArgs args, ref FormInfo formInfo)
        {
            // Same list maintenance as CheckLayer. The difference is below: templates are
            // re-rendered through RefreshTemplate instead of toggling a column.
            if (args.Checked)
            {
                if (!formInfo.LayerMarkItemList.Contains(args.DataProperty.Guid))
                {
                    formInfo.LayerMarkItemList.Add(args.DataProperty.Guid);
                }
                foreach (var args_sub in args.DataPropertys)
                {
                    if (!formInfo.LayerMarkItemList.Contains(args_sub.Guid))
                    {
                        formInfo.LayerMarkItemList.Add(args_sub.Guid);
                    }
                }
            }
            else
            {
                formInfo.LayerMarkItemList.RemoveAll(d => d == args.DataProperty.Guid);
                foreach (var args_sub in args.DataPropertys)
                {
                    formInfo.LayerMarkItemList.RemoveAll(d => d == args_sub.Guid);
                }
            }

            // Template names come from formInfo here, not from the list CheckTreeNode built.
            foreach (var templateName in formInfo.SectionUseTemlateNames())
            {
                _projectInterface.Project().GetTemplateManager().RefreshTemplate?.Invoke(templateName);

                SyncFormInfo_Tempalte_SmallLayerNodeCheckState(templateName, ref formInfo);
            }
        }

        protected virtual void CheckLayerName(CheckTreeNodeArgs args, ref FormInfo formInfo)
        {
            // Identical to CheckLayerNameLable, including refreshing each template before syncing
            // its layer state.
            if (args.Checked)
            {
                if (!formInfo.LayerMarkItemList.Contains(args.DataProperty.Guid))
                {
                    formInfo.LayerMarkItemList.Add(args.DataProperty.Guid);
                }
                foreach (var args_sub in args.DataPropertys)
                {
                    if (!formInfo.LayerMarkItemList.Contains(args_sub.Guid))
                    {
                        formInfo.LayerMarkItemList.Add(args_sub.Guid);
                    }
                }
            }
            else
            {
                formInfo.LayerMarkItemList.RemoveAll(d => d == args.DataProperty.Guid);
                foreach (var args_sub in args.DataPropertys)
                {
                    formInfo.LayerMarkItemList.RemoveAll(d => d == args_sub.Guid);
                }
            }
            foreach (var templateName in formInfo.SectionUseTemlateNames())
            {
                _projectInterface.Project().GetTemplateManager().RefreshTemplate?.Invoke(templateName);

                SyncFormInfo_Tempalte_SmallLayerNodeCheckState(templateName, ref formInfo);
            }
        }

        protected void SyncFormInfo_Tempalte_SmallLayerNodeCheckState(string templateName, ref FormInfo formInfo)
        {
            // Every LayerTemplateData in the template's mark data gets its SubItemNodeCodes
            // replaced by the elements of the whole LayerMarkItemList; other mark data types are
            // left alone. A null list is created first, and the template is saved once after the
            // loop.
            TemplateData templateData = _projectInterface.TemplateManagerInstance().GeTemplateData(templateName);
            foreach (var markTemplateData in templateData.MarkTemplateDatas)
            {
                if (markTemplateData is BELNEZA.Template.LayerTemplate.LayerTemplateData)
                {
                    BELNEZA.Template.LayerTemplate.LayerTemplateData layerData = markTemplateData as BELNEZA.Template.LayerTemplate.LayerTemplateData;
                    if (layerData.SubItemNodeCodes == null)
                        layerData.SubItemNodeCodes = new List<string>();
                    layerData.SubItemNodeCodes.Clear();
                    // AddRange copies the elements into the template's own list, so later edits to
                    // FormInfo do not reach the template until the next sync.
                    layerData.SubItemNodeCodes.AddRange(formInfo.LayerMarkItemList);
                }                
            }
            _projectInterface.TemplateManagerInstance().SaveTemplate(templateName, templateData);
        }

        protected void CheckConfigUnit(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The configuration unit is toggled in every template the section uses.
                CheckNodeWrapper.CheckConfigUnit(args, _projectInterface.Project(), templateName);
            }
        }

        protected void CheckWellMark(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The well-mark folder column is toggled in every template the section uses.
                CheckNodeWrapper.CheckWellMark(args, _projectInterface.Project(), templateName);
            }
        }

        //曲线
        protected void CheckCurve(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // Curve, log and square-curve item nodes all go through this same per-template
                // toggle.
                CheckNodeWrapper.CheckCurve(args, _projectInterface.Project(), templateName);
            }
        }
        //岩性
        protected void CheckLithCol(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The lithology column is toggled in every template the section uses.
                CheckNodeWrapper.CheckLithCol(args, _projectInterface.Project(), templateName);
            }
        }

        protected void CheckFluidCol(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The fluid column is toggled in every template the section uses.
                CheckNodeWrapper.CheckFluidCol(args, _projectInterface.Project(), templateName);
            }
        }

        protected void CheckWellSideCol(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The well-side column is toggled in every template the section uses.
                CheckNodeWrapper.CheckWellSideCol(args, _projectInterface.Project(), templateName);
            }
        }

        protected void CheckWellHoleCol(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The well-hole column is toggled in every template the section uses.
                CheckNodeWrapper.CheckWellHoleCol(args, _projectInterface.Project(), templateName);
            }
        }
        protected void CheckFluorCol(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The fluor column is toggled in every template the section uses.
                CheckNodeWrapper.CheckFluorCol(args, _projectInterface.Project(), templateName);
            }
        }

        protected void CheckSquareCurve(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The square-curve column is toggled in every template the section uses.
                CheckNodeWrapper.CheckSquareCurve(args, _projectInterface.Project(), templateName);
            }
        }

        //物理属性
        protected void CheckCfgAttribute(CheckTreeNodeArgs args, List<string> templateList, ref FormInfo formInfo)
        {
            // AttributeList is keyed by the node Guid and maps to the folder Guid. Checking adds
            // the key only if it is absent, and then the property must be a DataFieldProperty.
            // Unchecking removes the key.
            if (null == args || null == args.DataProperty)
                return;

            if (args.Checked)
            {
                if (!formInfo.AttributeList.ContainsKey(args.DataProperty.Guid))
                {
                    formInfo.AttributeList.Add(args.DataProperty.Guid, (args.DataProperty as DataFieldProperty).FolderGuid);
                }
            }
            else
            {
                formInfo.AttributeList.Remove(args.DataProperty.Guid);
            }
            // The refresh is raised for every template even when the list did not change.
            foreach (var template in templateList)
            {
                RefreshAttributeEvent(template);
            }
        }

        //图片曲线
        protected void CheckImageCurve(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // Image-curve nodes use the global image-curve toggle for each template.
                CheckNodeWrapper.CheckGlobalImageCurve(args, _projectInterface.Project(), templateName);
            }
        }

        //图片列
        protected void CheckImageCol(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // Image columns are toggled through CheckImageData in each template.
                CheckNodeWrapper.CheckImageData(args, _projectInterface.Project(), templateName);
            }
        }

        /// <summary>
        /// 更新倾角解释状态
        /// </summary>
        /// <param name="pro"></param>
        /// <param name="check"></param>
        /// <param name="formInfo"></param>
        private void UpdateDipExpainStatus(BELNEZA.ModuleInterface.PropertyManager.Property.ImageExplainProperty pro, bool check, ref FormInfo formInfo)
        {
            // Nothing happens if the property is null or its ImageLogGuid does not resolve to a 2D
            // log. Checking a new explain E whose log is L turns [] into [E, L] and tags E.
            // Unchecking E then gives [L] and untags E, but L stays. Checking an E already listed,
            // or unchecking one not listed, changes nothing.
            if (null == pro) return;
            BELNEZA.ModuleInterface.PropertyManager.Property.Log2DProperty globalLog = _projectInterface.GetPropertyInfo().GetGlobal2DLogProperty(pro.ImageLogGuid);
            if (null == globalLog) return;
            if (!formInfo.ImageExplainLst.Contains(pro.Guid) & check)
            {
                formInfo.ImageExplainLst.Add(pro.Guid);
                if (!formInfo.ImageExplainLst.Contains(globalLog.Guid))
                    formInfo.ImageExplainLst.Add(globalLog.Guid);

                if (!formInfo.BindTagList.CheckTagDataGuidList.Contains(pro.Guid))
                    formInfo.BindTagList.CheckTagDataGuidList.Add(pro.Guid);
            }
            else if (formInfo.ImageExplainLst.Contains(pro.Guid) && !check)
            {
                formInfo.ImageExplainLst.Remove(pro.Guid);

                if (formInfo.BindTagList.CheckTagDataGuidList.Contains(pro.Guid))
                    formInfo.BindTagList.CheckTagDataGuidList.Remove(pro.Guid);
            }
        }

        protected void CheckImageExplation(CheckTreeNodeArgs args, List<string> templateList, ref FormInfo formInfo)
        {
            // The selection lists are updated before the view is told. If the property is not an
            // ImageExplainProperty, the status update returns early but the loop still runs.
            ImageExplainProperty pro = args.DataProperty as ImageExplainProperty;
            UpdateDipExpainStatus(pro, args.Checked, ref formInfo);
            foreach (var templateName in templateList)
            {
                // Each template yields its own converted column property, so the view gets one
                // CheckDipExplain call per template.
                ColumnPropertyBase property =
                    CheckNodeWrapper.ConvertImageExplainToTemplate(args, _projectInterface.Project(), templateName);
                _viewEventInterface.CheckDipExplain(property);
            }
        }

        //数据属性
        protected void CheckDataAttrib(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // Both data-attribute folders and items are toggled per template through the same
                // call.
                CheckNodeWrapper.CheckDataAttrib(args, _projectInterface.Project(), templateName);
            }
        }

        //BedAttribute原大
        protected void CheckOtherTable(CheckTreeNodeArgs args, List<string> templateList)
        {
            foreach (var templateName in templateList)
            {
                // The other-table column is toggled in every template the section uses.
                CheckNodeWrapper.CheckOtherTable(args, _projectInterface.Project(), templateName);
            }
        }

        //地震数据
        protected void CheckSeismicData(CheckTreeNodeArgs args, List<string> templateList)
        {
            // The property must be a SesmicProperty. Its Guid finds the SEG-Y file path, and its
            // depth type goes both into FieldType as an int and into the slice's BasicInfo. The
            // slice is never reversed horizontally and is clipped with SliceClipTypeAll.
            var seismic = args.DataProperty as SesmicProperty;
            string path = _projectInterface.GetSeismicPath(seismic.Guid);
            var param = new SegySliceParamData();
            param.FilePath = path;
            param.ProjectPath = _projectInterface.ProjectPath();
            param.SegyGuid = seismic.Guid;
            param.HorReverse = false;
            var sliceParam = new SliceLineDataParam();
            sliceParam.ColorData = _projectInterface.GetColorBarData(seismic);
            param.FieldType = (int)seismic.DepthType;
            param.ClipType = SliceClipType.SliceClipTypeAll;
            var basicInfo = new SeismicGlobalData
            {
                FieldType = seismic.DepthType
            };
            sliceParam.BasicInfo = basicInfo;
            param.SliceParam = sliceParam;
            // The progress box stays open while the seismic background loads, and closes even if
            // the call throws.
            UIFrame.StartProgress("提示", "正在加载地震数据...");
            try
            {
                _viewEventInterface.AddSeismicBackgroud(param);
            }
            finally
            {
                UIFrame.EndProgress("");
            }
        }

        #endregion

        #region 删除节点

        protected void RefreshContrastSectionProperty(DataProperty dataProp, ref FormInfo formInfo)
        {
            // Only a contrast-section property that is the section currently in formInfo is saved
            // and synced; edits to other sections are ignored here.
            ContrastSectionProperty sectionProp = dataProp as ContrastSectionProperty;
            if (null != sectionProp && formInfo.SectionGuid==dataProp.Guid)
            {
                formInfo.SaveContrastSectionProperty(sectionProp);
                SyncContrastSection(sectionProp);
            }
        }

        protected void DeleteContrastSection(DataProperty dataProp, ref FormInfo formInfo)
        {
            // The property is assumed to be a ContrastSectionProperty. FormInfo is not changed
            // here; the event handler receives the Guid and the sub-directory type.
            ContrastSectionProperty sectionProp = dataProp as ContrastSectionProperty;
            DeleteContrastSectionEvent(sectionProp.Guid, _proSubDirType);
        }

        protected void DeleteWellName(DataProperty dataProp, ref FormInfo formInfo)
        {
            // Properties that are not wells are ignored.
            WellProperty wellProp = dataProp as WellProperty;
            if (null != wellProp)
            {
                DeleteWell(wellProp.WellCode, ref formInfo);
            }
        }

        protected void DeleteWellMark(DataProperty dataProp)
        {
            // The property is assumed to be a MarkFolderProperty; the view removes the whole list
            // of tops for that folder's table.
            MarkFolderProperty markProp = dataProp as MarkFolderProperty;
            
            _viewEventInterface.RemoveWellTopList(markProp.TableName);
        }

        private void ChangeWellName(DataProperty dataProp)
        {
            // The view renames the well shown under this code to the property's ShowName.
            WellProperty wellProp = dataProp as WellProperty;
            _viewEventInterface.ChangeWellName(wellProp.WellCode, wellProp.ShowName);
        }

        private void DeleteWell(string wellCode, ref FormInfo formInfo)
        {
            // Same order as HideWell, except that the well is deleted from the section and from
            // the view rather than hidden.
            formInfo.DeleteSectionWell(wellCode);
            _projectInterface.SaveContrastSection();
            var wellGuid = _projectInterface.GetWellPropertyByWellCode(wellCode).Guid;
            formInfo.BindTagList.CheckTagDataGuidList.RemoveAll(d => d == wellGuid);
            _viewEventInterface.DeleteWell(wellCode);
        }
        #endregion
        #region 修改井属性
        private void Modify(KeyValuePair<int, List<ModifyParam>> modifykeyPair)
        {
            // Guard shared with RefreshDataProperty; while CheckWell has the flag cleared,
            // modification groups are dropped.
            if (!_projectInterface.IsInvokeDBModify())
            {
                return;
            }

            switch (modifykeyPair.Key)
            {
                case TreeNodeTypeData.NodeCurveItem:
                case TreeNodeTypeData.NodeLogItem:
                case TreeNodeTypeData.NodeFluidItem:
                case TreeNodeTypeData.NodeLithologyItem:
                case TreeNodeTypeData.NodeTableItem:
                case TreeNodeTypeData.NodeWellSideItem:
                case TreeNodeTypeData.NodeScatterGraphItem:
                case TreeNodeTypeData.NodeDataAttribItem:
                case TreeNodeTypeData.NodePointDataItem:
                case TreeNodeTypeData.NodeWellHoleItem:
                case TreeNodeTypeData.NodeOtherTableItem:
                case TreeNodeTypeData.NodeImageColItem:
                case TreeNodeTypeData.NodeFluorItem:
                case TreeNodeTypeData.NodeImageExplainItem:
                case TreeNodeTypeData.NodeConfigureUnitItem:

                    // One full well-data reload per group, however many items the group holds.
                    _viewEventInterface.RefreshWellData();
                    break;
                //显示井轨迹以及"北－东"图
                case TreeNodeTypeData.ShowTrackItem:
                    // Each item's Sign.InstanceID is used as the well whose trajectory is
                    // reloaded. The cross-section is re-applied once after all reloads.
                    foreach (var x in modifykeyPair.Value)
                    {
                        _viewEventInterface.RefreshWellTrajectoryFromDB(x.Sign.InstanceID);
                    }
                    RefreshWellDistance();
                    break;
                case TreeNodeTypeData.NodeWellMarkFolderItem:
                    // Each item's InstanceID is passed to RefreshWellMark, the same call
                    // CheckMarkLayer makes with a mark folder Guid.
                    foreach (var x in modifykeyPair.Value)
                    {
                        _viewEventInterface.RefreshWellMark(x.Sign.InstanceID);
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void RefreshWellDistance()
        {
            // The view's current cross-section settings are applied back unchanged, after the
            // trajectories above have been reloaded.
            var xSectionSettings = _viewEventInterface.GetXSectionSetting();
            _viewEventInterface.ApplyXSection(xSectionSettings);
        }
    }
}

// Stand-in for the host platform's event centre, tree node ids and arguments, tree node handlers and well-top business.
using System;
using System.Collections.Generic;
using System.Linq;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Template;
using BELNEZA.Template.LayerTemplate;
using BELNEZA.WellProperty;
using BELNEZA.WellTopWrapper;
using BELNEZAProjectManage;
using Google.Protobuf;
using ModuleInteropData;

namespace BELNEZA.ModuleInterface.EventCenter
{
    public interface IListener
    {
        int[] GetEventIDs();

        object Invoke(int key, object eArgs = null);
    }

    public static class EventIDDeclare
    {
        public const int ModifyEvent = 1001;
    }

    public enum EventDefine
    {
        SaveFormInfo = 2001,
    }

    /// <summary>Hands each event to the listeners registered for its id; answers with the last non-null result.</summary>
    public class EventHelper
    {
        public static readonly EventHelper Instance = new EventHelper();
        private readonly List<IListener> _listeners = new List<IListener>();

        public void AddListener(IListener listener)
        {
            _listeners.Add(listener);
        }

        public void RemoveListener(IListener listener)
        {
            _listeners.Remove(listener);
        }

        public object Invoke(int key, object eArgs)
        {
            object result = null;
            foreach (IListener listener in _listeners.Where(l => l.GetEventIDs().Contains(key)).ToList())
            {
                result = listener.Invoke(key, eArgs) ?? result;
            }
            return result;
        }
    }
}

namespace BELNEZA.TreeNodeType
{
    /// <summary>Ids of the data tree's node types.</summary>
    public static class TreeNodeTypeData
    {
        public const int NodeCSectionItem = 1;
        public const int NodeTypeCSectionItem = NodeCSectionItem;
        public const int NodeSectionItem = 2;
        public const int NodeSectionItemEx = 3;
        public const int NodeMarkLayerItem = 4;
        public const int NodeLayerItem = 5;
        public const int NodeLayerNameItem = 6;
        public const int NodeLayerNameLableItem = 7;
        public const int NodeWellSectionItem = 8;
        public const int NodeWellMarkFolderItem = 9;
        public const int NodeWellMarkItem = 10;
        public const int NodeWellMarkAllItem = 11;
        public const int NodeCurveItem = 12;
        public const int NodeLogItem = 13;
        public const int NodeSquareCurveItem = 14;
        public const int NodeImageCurveItem = 15;
        public const int NodeLithologyItem = 16;
        public const int NodeFluidItem = 17;
        public const int NodeWellSideItem = 18;
        public const int NodeWellHoleItem = 19;
        public const int NodeFluorItem = 20;
        public const int NodeDataAttribFolderItem = 21;
        public const int NodeDataAttribItem = 22;
        public const int NodeOtherTableItem = 23;
        public const int NodeImageColItem = 24;
        public const int NodeImageExplainItem = 25;
        public const int NodeSeismicDataItem = 26;
        public const int NodeRTCurveItem = 27;
        public const int NodeSquareCurveColItem = 28;
        public const int NodeAttributeItem = 29;
        public const int NodeConfigureUnitItem = 30;
        public const int NodeExplainLayerColItem = 31;
        public const int NodeSectionsLineItem = 32;
        public const int NodeAttributeFolderItem = 33;
        public const int NodePointDataItem = 34;
        public const int NodeTableItem = 35;
        public const int NodeScatterGraphItem = 36;
        public const int NodeImageCurveColItem = 37;
        public const int NodeImageExplainColItem = 38;
        public const int NodeSquareCurveAndGraphColItem = 39;
        public const int ShowTrackItem = 40;
    }
}

namespace ModuleInteropData
{
    public enum EventType
    {
        Check_Tree_Node = 3001,
    }

    public class CheckTreeNodeArgs
    {
        public CheckTreeNodeArgs(int nodeTypeId, bool isChecked, DataProperty dataProperty)
        {
            NodeTypeId = nodeTypeId;
            Checked = isChecked;
            DataProperty = dataProperty;
            DataPropertys = new List<DataProperty> { dataProperty };
        }

        public int NodeTypeId;
        public bool Checked;
        public DataProperty DataProperty;
        public List<DataProperty> DataPropertys;
    }

    public class DataPropertyArgs
    {
        public DataPropertyArgs(string guid, int nodeTypeId, DataProperty dataProperty)
        {
            Guid = guid;
            NodeTypeId = nodeTypeId;
            DataProperty = dataProperty;
        }

        public string Guid;
        public int NodeTypeId;
        public DataProperty DataProperty;
    }

    public class ObjectSign
    {
        public string InstanceID;
    }

    public class ModifyParam
    {
        public int NodeTypeId;
        public ObjectSign Sign = new ObjectSign();
    }

    public class ImageExplainArgs
    {
        public string wellCode;
        public string explainGuid;
    }
}

namespace BELNEZA.BaseWellUI.DataModifyEvent
{
    public static class DataModifyEventWrapper
    {
        /// <summary>Groups the changes by node type, in the order each type first appears.</summary>
        public static List<KeyValuePair<int, List<ModifyParam>>> SortModifyParam(IList<ModifyParam> modifyDatas)
        {
            return modifyDatas.GroupBy(m => m.NodeTypeId)
                .Select(g => new KeyValuePair<int, List<ModifyParam>>(g.Key, g.ToList())).ToList();
        }
    }
}

namespace BELNEZA.BaseWellUI.CheckNodeEvent
{
    /// <summary>A checked data node adds a column showing it to the template; unchecking removes it.</summary>
    public static class CheckNodeWrapper
    {
        public static void CheckExplainLayerCol(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "ExplainLayer"); }
        public static void CheckConfigUnit(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "ConfigUnit"); }
        public static void CheckWellMark(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "WellMark"); }
        public static void CheckCurve(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "Curve"); }
        public static void CheckLithCol(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "Lith"); }
        public static void CheckFluidCol(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "Fluid"); }
        public static void CheckWellSideCol(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "WellSide"); }
        public static void CheckWellHoleCol(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "WellHole"); }
        public static void CheckFluorCol(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "Fluor"); }
        public static void CheckSquareCurve(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "SquareCurve"); }
        public static void CheckGlobalImageCurve(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "ImageCurve"); }
        public static void CheckImageData(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "Image"); }
        public static void CheckDataAttrib(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "DataAttrib"); }
        public static void CheckOtherTable(CheckTreeNodeArgs args, BELNEZAProject project, string template) { Toggle(args, project, template, "OtherTable"); }

        /// <summary>Adds (or removes) the layer folder's layer data in the template.</summary>
        public static void CheckLayer(CheckTreeNodeArgs args, BELNEZAProject project, string template)
        {
            TemplateManager manager = project.GetTemplateManager();
            TemplateData data = manager.GeTemplateData(template);
            LayerFolderProperty folder = args.DataProperty as LayerFolderProperty;
            if (data == null || folder == null)
            {
                return;
            }
            data.MarkTemplateDatas.RemoveAll(m => m is LayerTemplateData && m.TableName == folder.TableName);
            if (args.Checked)
            {
                data.MarkTemplateDatas.Add(new LayerTemplateData { TableName = folder.TableName });
            }
            manager.SaveTemplate(template, data);
        }

        /// <summary>Adds (or removes) the dip column of an image explanation and gives its column property.</summary>
        public static BELNEZA.ColumnProperty.ColumnPropertyBase ConvertImageExplainToTemplate(CheckTreeNodeArgs args, BELNEZAProject project, string template)
        {
            Toggle(args, project, template, "Dip");
            return new BELNEZA.ColumnProperty.ColumnPropertyBase { SourceGuid = args.DataProperty.Guid, Name = args.DataProperty.ShowName, Visible = args.Checked };
        }

        private static void Toggle(CheckTreeNodeArgs args, BELNEZAProject project, string template, string kind)
        {
            TemplateManager manager = project.GetTemplateManager();
            TemplateData data = manager.GeTemplateData(template);
            if (data == null || args.DataProperty == null)
            {
                return;
            }
            data.WellTemplateDatas.RemoveAll(c => c.SourceGuid == args.DataProperty.Guid && c.Kind == kind);
            if (args.Checked)
            {
                data.WellTemplateDatas.Add(new TemplateItem { SourceGuid = args.DataProperty.Guid, Name = args.DataProperty.ShowName, Kind = kind });
            }
            manager.SaveTemplate(template, data);
        }
    }
}

namespace BELNEZA.BaseWellUI.DeleteNodeEvent
{
    public static class DeleteNodeWrapper
    {
        /// <summary>Hides the template's columns that showed the deleted data.</summary>
        public static void HideConfigUnit(DataPropertyArgs args, BELNEZAProject project, string template)
        {
            TemplateManager manager = project.GetTemplateManager();
            TemplateData data = manager.GeTemplateData(template);
            if (data == null)
            {
                return;
            }
            foreach (TemplateItem item in data.WellTemplateDatas.Where(c => c.SourceGuid == args.Guid))
            {
                item.Visible = false;
            }
            manager.SaveTemplate(template, data);
        }
    }
}

namespace BELNEZA.BaseWellUI.WellTops
{
    /// <summary>Well tops of the marker folders: their order and display properties.</summary>
    public class WellTopsBussiness
    {
        private readonly BELNEZAProject _project;

        public WellTopsBussiness(BELNEZAProject project)
        {
            _project = project;
        }

        private PropertyInfo Props
        {
            get { return PropertyHelper.Instance.GetPropertyInfo(_project.getProjectPath()); }
        }

        public List<string> GetMarkItemPostion(string folderGuid)
        {
            return Props.GetPropertyList<MarkItemProperty>(PropertyType.MarkItem).Where(m => m.MarkFolderGuid == folderGuid).Select(m => m.ShowName).ToList();
        }

        public string GetPropGuidByTableName(string tableName)
        {
            MarkFolderProperty folder = Props.GetMarkFolderPropertyByTableName(tableName);
            return folder == null ? null : folder.Guid;
        }

        /// <summary>The display of one top; a top whose guid is not in the checked list draws no lines.</summary>
        public PropertyWellTop GetWellTopProperty(string folderGuid, List<string> markItemList, string showName, string template)
        {
            MarkItemProperty item = Props.GetMarkItemProperty(folderGuid, showName);
            if (item == null)
            {
                return null;
            }
            PropertyWellTop top = BELNEZA.BaseWellUI.ProtoAdapter.PropertyWellTopInit.NewPropertyWellTop((uint)item.MarkType);
            top.Name = item.ShowName;
            top.PropId = item.Guid;
            top.HorzLine.LineStyle.Color = (uint)item.ColorArgb;
            top.InterWellLine.LineStyle.Color = (uint)item.ColorArgb;
            top.ZoomStyle.PureColor = (uint)item.ZoneColorArgb;
            if (!markItemList.Contains(item.Guid))
            {
                top.HorzLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
                top.InterWellLine.LineStyle.Type = BELNEZA.Rendering.LineType.None;
            }
            return top;
        }

        public UpdatePropertyWellTopInfo MakeUpdateWellTopInfo(DataProperty dataProperty, bool isChecked)
        {
            MarkItemProperty item = dataProperty as MarkItemProperty;
            MarkFolderProperty folder = item == null ? null : Props.GetMarkFolderProperty(item.MarkFolderGuid);
            return folder == null ? null : new UpdatePropertyWellTopInfo { SuitName = folder.TableName };
        }
    }
}

namespace BELNEZA.BaseWellUI.TemplateColumnHandle
{
    public class GetColumnDataEvent
    {
        private readonly BELNEZAProject _project;

        public GetColumnDataEvent(BELNEZAProject project)
        {
            _project = project;
        }

        /// <summary>Replaces the request (a ColumnDataSource) with the display of every top of its marker table.</summary>
        public bool GetWellTopsProperty(BELNEZA.InteropEventArgs param, List<string> markItemList, string template)
        {
            var source = BELNEZA.WellData.ColumnDataSource.Parser.ParseFrom(param.DataArray);
            var business = new BELNEZA.BaseWellUI.WellTops.WellTopsBussiness(_project);
            string folderGuid = business.GetPropGuidByTableName(source.TableName);
            if (folderGuid == null)
            {
                return false;
            }
            WellTopsPropList list = new WellTopsPropList { SuitName = source.TableName };
            foreach (string name in business.GetMarkItemPostion(folderGuid))
            {
                list.Props.Add(business.GetWellTopProperty(folderGuid, markItemList, name, template));
            }
            param.DataArray = list.ToByteArray();
            return true;
        }
    }
}

namespace BELNEZA.Profile
{
    /// <summary>Whether a message field is present: set and not its default.</summary>
    public static class MessagePresenceExtensions
    {
        public static bool HasSectionDefinition(this SectionWndSetting m) { return m.SectionDefinition != null; }
        public static bool HasLevelMode(this SectionDefinition m) { return m.LevelMode != null; }
        public static bool HasSync(this SectionDefinition m) { return m.Sync != null; }
        public static bool HasYScale(this SectionDefinition m) { return m.YScale != 0; }
        public static bool HasDomain(this SectionDefinition m) { return m.Domain != 0; }
        public static bool HasHorLayout(this SectionDefinition m) { return m.HorLayout != null; }
        public static bool HasHeadSetting(this SectionDefinition m) { return m.HeadSetting != null; }
        public static bool HasShowDepthLine(this SectionDefinition m) { return m.ShowDepthLine; }
        public static bool HasXSecDefinition(this X_SectionSetting m) { return m.XSecDefinition != null; }
        public static bool HasSechorzLayout(this X_SectionDefinition m) { return m.SechorzLayout != null; }
        public static bool HasWellDistLabel(this X_SectionDefinition m) { return m.WellDistLabel != null; }
    }
}

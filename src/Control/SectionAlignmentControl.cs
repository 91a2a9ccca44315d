/*
 * Edits the alignment settings of a well section and the font of its well-distance label. The
 * constructor copies a SectionAlignmentData into the controls and into private fields, and
 * SaveData builds a new one from them. The two arrow buttons ask the project tree, through
 * EventHelper, for the current surface or layer node. They then resolve it through PropertyInfo,
 * and for a surface also through the project's entity table, to fill the cached guid, path, type
 * and table name. Only the radio that picks an alignment mode decides which inputs are enabled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using BELNEZAProjectManage;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.EventCenter;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.DataInterface;
using BELNEZA.Controls.Cotrol;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using BELNEZA.DataInterface.DataModel.Entity;
namespace WellSectionUI.Control
{
    public partial class SectionAlignmentControl : UserControl
    {
        /// <summary>
        /// Event ids handed to EventHelper.Instance.Invoke; the layer and layer-arc lookups share
        /// id 27 and differ only by the LayerType argument.
        /// </summary>
        private const int GetSurfaceTreeNodeEvent = 42;
        private const int GetTreeCurrentNodeEvent = 27;

        /// <summary>
        /// Maps each radio to its alignment type; the constructor uses it to check the stored type
        /// and GetSectionAlignmentType to read it back.
        /// </summary>
        private Dictionary<RadioButton, SectionAlignmentType> _radioButtons;
        private int surfaceType;
        private BELNEZAProject _project;
        private string layerName = string.Empty;
        private string tableName = string.Empty;
        private string surfaceGuid = string.Empty;
        private string surfacePath = string.Empty;

        public SectionAlignmentControl(BELNEZAProject project, SectionAlignmentData data)
        {
            // Must run first: it creates the radios and wires radio_CheckedChanged, so the Checked
            // assignments below also set which inputs are enabled.
            InitializeComponent();
            _project = project;

            _radioButtons = new Dictionary<RadioButton, SectionAlignmentType>()
            {
                {radio_AppointSurface,SectionAlignmentType.APPOINTSURFACE},
                {radio_AppointLayer,SectionAlignmentType.APPOINTLAYER},
                {radio_AppointDepth,SectionAlignmentType.APPOINTDEPTH},
                {radio_WellBot,SectionAlignmentType.WELLBOT},
                {radio_WellTop,SectionAlignmentType.WELLTOP}
            };
            check_ShowDistance.Checked=data.ShowDistance;
            foreach (var radio in _radioButtons)
            {
                // If data.Type matches no entry, no radio is checked and SaveData later reports
                // WELLBOT.
                radio.Key.Checked = data.Type == radio.Value;
            }
            // Written with the invariant culture so SaveData's invariant parse reads it back; for
            // example 1234.5 stays "1234.5" under any locale.
            appointDepth_TextEdit.Text = data.Depth.ToString(System.Globalization.CultureInfo.InvariantCulture);
            appointLayer_ComboxEdit.Text = data.LayerName;
            appointSurface_ComboxEdit.Text=data.SurfaceName;
            tableName = data.TableName;
            surfaceGuid = data.SurfaceGuid;
            surfacePath = data.SurfacePath;
            surfaceType = data.SurfaceType;

            wellDisLabelFontSize.EditValue = data.FontSize;
            wellDisLabelFontStyle.EditValue = data.FontName;
            wellDisLabelFontWidth.Checked = data.FontBold;
            wellDisLabelIalic.Checked = data.FontItalic;
            wellDisLabelUnderLine.Checked = data.FontFlag;
        }

        /// <summary>
        /// Runs for any radio whose Checked flips, on or off, and acts on the sender alone. It
        /// disables all three inputs and re-enables only the one paired with the sender. WellTop
        /// and WellBot leave all three disabled, and the layer and surface combo boxes are
        /// read-only, so they change only through their arrow buttons.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            var radio = (RadioButton) sender;
            if (radio == null)
            {
                return;
            }
            appointDepth_TextEdit.Enabled = false;
            appointLayer_Btn.Enabled = false;
            appointSurface_Btn.Enabled = false;
            if (radio == radio_AppointDepth)
            {
                appointDepth_TextEdit.Enabled = true;
                return;
            }
            if (radio == radio_AppointLayer)
            {
                appointLayer_Btn.Enabled = true;
                return;
            }
            if (radio == radio_AppointSurface)
            {
                appointSurface_Btn.Enabled = true;
                return;
            }
        }

        /// <summary>
        ///  指定层面
        /// </summary>
        private void AppointSurface_Btn_Click(object sender, EventArgs e)
        {
            // A cancelled pick or a missing tree node keeps the previous surface. Both fields are
            // cleared only once a surface node is found.
            var node = GetSurfaceNode();
            if (node == null)
            {
                return;
            }
            surfacePath = string.Empty;
            surfaceGuid = string.Empty;
            var guid = (node.Tag as BELNEZA.Controls.Tree.NodeTag.NodeTagData).TagGuid;
            var surface = GetPropertyInfo().GetProperty(PropertyType.SURFACEOBJECT, guid) as SurfaceProperty;
            // The guid is stored before the entity lookup, so if the lookup finds nothing the guid
            // is kept, the path stays empty and the type stays as it was.
            surfaceGuid = surface.Guid;
            var surfaceData = GetSurfaceData(surfaceGuid);
            if (surfaceData == null)
            {
                return;
            }
            surfaceType = surfaceData.DataType;
            surfacePath = _project.getProjectPath() + surfaceData.FilePath;
            appointSurface_ComboxEdit.EditValue = surface.ShowName;
        }

        /// <summary>
        /// 根据surfaceGuid获取表面对象
        /// </summary>
        private SurfaceEntity GetSurfaceData(string guid)
        {
            // Single quotes are doubled and a null guid becomes empty, so guid a'b gives
            // guid='a''b'.
            var where = string.Format("guid='{0}'", (guid ?? string.Empty).Replace("'", "''"));
            List<SurfaceEntity> list;
            // A failed query and an empty result both give null; with several matches the first
            // one wins.
            if (!_project.getEntityList<SurfaceEntity>(where, out list))
            {
                return null;
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list[0];
        }
        /// <summary>
        /// 指定地层
        /// </summary>
        private void AppointLayer_Btn_Click(object sender, EventArgs e)
        {
            var node = GetLayerNode();
            if (node == null)
            {
                return;
            }
            // The layer's tree node must carry a NodeTagData tag; its guid selects the MARK_LAYER
            // property.
            var guid = (node.Tag as BELNEZA.Controls.Tree.NodeTag.NodeTagData).TagGuid;
            var layer = GetPropertyInfo().GetProperty(PropertyType.MARK_LAYER, guid) as MarkItemProperty;
            layerName = layer.ShowName;
            appointLayer_ComboxEdit.EditValue = layerName;
            var curLayerSet = GetPropertyInfo().GetMarkFolderProperty(layer.MarkFolderGuid);
            // The table name comes from the mark folder that owns the chosen layer, not from the
            // layer itself.
            tableName = curLayerSet.TableName;
        }

        private TreeListNode GetSurfaceNode()
        {
            return
                (TreeListNode)EventHelper.Instance.Invoke(GetSurfaceTreeNodeEvent,
                    new[] { (int)LayerType.SURFACE });
        }

        private TreeListNode GetLayerNode()
        {
            return
                (TreeListNode)EventHelper.Instance.Invoke(GetTreeCurrentNodeEvent,
                    new[] { (int)LayerType.LAYER });
        }

        private TreeListNode GetLayerArcNode()
        {
            return
                (TreeListNode)EventHelper.Instance.Invoke(GetTreeCurrentNodeEvent,
                    new[] { (int)LayerType.LAYER_ARC });
        }

        private SectionAlignmentType GetSectionAlignmentType()
        {
            foreach (var radio in _radioButtons)
            {
                if (radio.Key.Checked)
                {
                    return radio.Value;
                }
            }
            // Fallback used only when no radio is checked.
            return SectionAlignmentType.WELLBOT;
        }

        private PropertyInfo GetPropertyInfo()
        {
            // Fetched on each call, keyed by the project's path.
            return PropertyHelper.Instance.GetPropertyInfo(_project.getProjectPath());
        }

        /// <summary>
        /// Returns a new object each time and leaves the controls and fields unchanged.
        /// double.Parse throws if the depth text is not an invariant-culture number, including when
        /// the text is empty. LayerName is read from the combo box text, not from the layerName
        /// field. FontSize is read as Text, while the constructor set it through EditValue.
        /// </summary>
        public SectionAlignmentData SaveData()
        {
            var data = new SectionAlignmentData
            {
                Type = GetSectionAlignmentType(),
                Depth = double.Parse(appointDepth_TextEdit.Text, System.Globalization.CultureInfo.InvariantCulture),
                TableName = tableName,
                LayerName = appointLayer_ComboxEdit.Text,
                SurfacePath = surfacePath,
                SurfaceGuid = surfaceGuid,
                SurfaceName=appointSurface_ComboxEdit.Text,
                SurfaceType = surfaceType,
                ShowDistance=check_ShowDistance.Checked,
                FontName=wellDisLabelFontStyle.Text,
                FontSize=wellDisLabelFontSize.Text,
                FontBold=wellDisLabelFontWidth.Checked,
                FontItalic=wellDisLabelIalic.Checked,
                FontFlag=wellDisLabelUnderLine.Checked 
            };
            return data;
        }
    }
}

// Stand-in for the host platform's property store (PropertyHelper / PropertyInfo) and its property classes, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using BELNEZA.ModuleInterface.PropertyManager.Property;

namespace BELNEZA.ModuleInterface.PropertyManager
{
    public enum PropertyType
    {
        WellProp, MarkFolderProp, MarkItem, MARK_LAYER, LayerFolder, LayerItem, ContrastSectionProp,
        WellDataFieldProp, SURFACEOBJECT, Seismic, TrackProp, ImageExplain, Log2D, SectionsLine, RtLog
    }

    [Serializable]
    public class DataProperty
    {
        public string Guid = System.Guid.NewGuid().ToString();
        public string ShowName = "";
        public virtual PropertyType Type { get { return PropertyType.WellProp; } }
    }

    public class PropertyHelper
    {
        public static readonly PropertyHelper Instance = new PropertyHelper();
        private readonly Dictionary<string, PropertyInfo> _infos = new Dictionary<string, PropertyInfo>();

        public PropertyInfo GetPropertyInfo(string projectPath)
        {
            PropertyInfo info;
            if (!_infos.TryGetValue(projectPath ?? "", out info))
            {
                info = new PropertyInfo();
                _infos[projectPath ?? ""] = info;
            }
            return info;
        }
    }

    /// <summary>Properties of one project, by type; SaveData counts the saves of each type.</summary>
    public class PropertyInfo
    {
        private readonly List<DataProperty> _props = new List<DataProperty>();
        public readonly Dictionary<PropertyType, int> SaveCount = new Dictionary<PropertyType, int>();

        public T Add<T>(T prop) where T : DataProperty
        {
            _props.Add(prop);
            return prop;
        }

        public DataProperty GetProperty(PropertyType type, string guid)
        {
            PropertyType t = type == PropertyType.MARK_LAYER ? PropertyType.MarkItem : type;
            return _props.FirstOrDefault(p => p.Type == t && p.Guid == guid);
        }

        public List<T> GetPropertyList<T>(PropertyType type) where T : DataProperty
        {
            return _props.Where(p => p.Type == type).OfType<T>().ToList();
        }

        public void SaveData(PropertyType type)
        {
            int n;
            SaveCount.TryGetValue(type, out n);
            SaveCount[type] = n + 1;
        }

        public ContrastSectionProperty GetSectionPropertyByGuid(string guid)
        {
            return GetPropertyList<ContrastSectionProperty>(PropertyType.ContrastSectionProp).FirstOrDefault(p => p.Guid == guid);
        }

        public ContrastSectionProperty GetSectionPropertyByName(string name)
        {
            return GetPropertyList<ContrastSectionProperty>(PropertyType.ContrastSectionProp).FirstOrDefault(p => p.ShowName == name);
        }

        public MarkFolderProperty GetMarkFolderProperty(string guid)
        {
            return GetPropertyList<MarkFolderProperty>(PropertyType.MarkFolderProp).FirstOrDefault(p => p.Guid == guid);
        }

        public MarkFolderProperty GetMarkFolderPropertyByTableName(string tableName)
        {
            return GetPropertyList<MarkFolderProperty>(PropertyType.MarkFolderProp).FirstOrDefault(p => p.TableName == tableName);
        }

        public MarkItemProperty GetMarkItemProperty(string markFolderGuid, string name)
        {
            return GetPropertyList<MarkItemProperty>(PropertyType.MarkItem).FirstOrDefault(p => p.MarkFolderGuid == markFolderGuid && p.ShowName == name);
        }

        public LayerFolderProperty GetLayerFolderProperty(string guid)
        {
            return GetPropertyList<LayerFolderProperty>(PropertyType.LayerFolder).FirstOrDefault(p => p.Guid == guid);
        }

        public LayerFolderProperty GetLayerFolderPropByGUID(string guid)
        {
            return GetLayerFolderProperty(guid);
        }

        public List<string> GetAllLayerFolderName()
        {
            return GetPropertyList<LayerFolderProperty>(PropertyType.LayerFolder).Select(p => p.TableName).ToList();
        }

        public Dictionary<string, string> GetAllMarkItemGuidAndName()
        {
            return GetPropertyList<MarkItemProperty>(PropertyType.MarkItem).ToDictionary(p => p.Guid, p => p.ShowName);
        }

        public Dictionary<string, string> GetAllSmallLayerItemGuidAndName()
        {
            return GetPropertyList<LayerItemProperty>(PropertyType.LayerItem).ToDictionary(p => p.Guid, p => p.ShowName);
        }

        public Property.WellProperty GetWellProperty(string wellCode)
        {
            return GetWellPropertyByWellCode(wellCode);
        }

        public Property.WellProperty GetWellPropertyByWellCode(string wellCode)
        {
            return GetPropertyList<Property.WellProperty>(PropertyType.WellProp).FirstOrDefault(p => p.WellCode == wellCode);
        }

        public Log2DProperty GetGlobal2DLogProperty(string guid)
        {
            return GetProperty(PropertyType.Log2D, guid) as Log2DProperty;
        }

        public bool GetActivationTrack(string wellCode, ref TrackProperty track)
        {
            track = GetPropertyList<TrackProperty>(PropertyType.TrackProp).FirstOrDefault(p => p.WellCode == wellCode && p.IsActive);
            return track != null;
        }

        public string GetActivationTrackTabName(string wellCode)
        {
            TrackProperty track = null;
            return GetActivationTrack(wellCode, ref track) ? track.TableName : null;
        }
    }
}

namespace BELNEZA.ModuleInterface.PropertyManager.Property
{
    [Serializable]
    public class WellProperty : DataProperty
    {
        public string WellCode;
        public override PropertyType Type { get { return PropertyType.WellProp; } }
    }

    [Serializable]
    public class WellRtLogProperty : DataProperty
    {
        public string WellCode;
        public override PropertyType Type { get { return PropertyType.RtLog; } }
    }

    [Serializable]
    public class TrackProperty : DataProperty
    {
        public string WellCode;
        public string TableName;
        public bool IsActive = true;
        public override PropertyType Type { get { return PropertyType.TrackProp; } }
    }

    [Serializable]
    public class MarkFolderProperty : DataProperty
    {
        public string TableName;
        public List<string> WellCodeList = new List<string>();
        public override PropertyType Type { get { return PropertyType.MarkFolderProp; } }
    }

    public enum MarkType { Normal = 0, TopBottom = 1, Fault = 2 }

    public enum SurfaceLineType { NormalPath, VisiblePath, InvisiblePath }

    [Serializable]
    public class MarkItemProperty : DataProperty
    {
        public string MarkFolderGuid;
        public MarkType MarkType;
        public SurfaceLineType LineType;
        public int ColorArgb;
        public int ZoneColorArgb;
        public override PropertyType Type { get { return PropertyType.MarkItem; } }
    }

    [Serializable]
    public class LayerFolderProperty : DataProperty
    {
        public string TableName;
        public override PropertyType Type { get { return PropertyType.LayerFolder; } }
    }

    [Serializable]
    public class LayerItemProperty : DataProperty
    {
        public string LayerFolderGuid;
        public override PropertyType Type { get { return PropertyType.LayerItem; } }
    }

    [Serializable]
    public class DataFieldProperty : DataProperty
    {
        public string FieldName;
        public string FolderGuid;
        public override PropertyType Type { get { return PropertyType.WellDataFieldProp; } }
    }

    [Serializable]
    public class SurfaceProperty : DataProperty
    {
        public override PropertyType Type { get { return PropertyType.SURFACEOBJECT; } }
    }

    [Serializable]
    public class SesmicProperty : DataProperty
    {
        public string ColorTagName;
        public bool CustomizeColorTag;
        public string TemplateName;
        public double AmpMaxVal;
        public double AmpMinVal;
        public BELNEZA.SegyProc.SeismicFieldType DepthType;
        public override PropertyType Type { get { return PropertyType.Seismic; } }

        public string GetSesmicConfigPath(string projectPath)
        {
            return projectPath + "Seismic\\" + Guid + "\\";
        }

        public string GetCustomizeColorName()
        {
            return ColorTagName + "_" + Guid;
        }
    }

    [Serializable]
    public class ImageExplainProperty : DataProperty
    {
        public string WellCode;
        public string ImageLogGuid;
        public override PropertyType Type { get { return PropertyType.ImageExplain; } }
    }

    [Serializable]
    public class Log2DProperty : DataProperty
    {
        public override PropertyType Type { get { return PropertyType.Log2D; } }
    }

    [Serializable]
    public class SectionsLineProperty : DataProperty
    {
        public string TableName;
        public override PropertyType Type { get { return PropertyType.SectionsLine; } }
    }

    [Serializable]
    public class ContrastSectionProperty : DataProperty
    {
        public SectionWellSetting WellSetting = new SectionWellSetting("");
        public override PropertyType Type { get { return PropertyType.ContrastSectionProp; } }
    }

    [Serializable]
    public class SectionWell
    {
        public SectionWell(string wellCode, bool useDefaultTemplate, string templateName)
        {
            WellCode = wellCode;
            UseDefaultTemplate = useDefaultTemplate;
            TemplateName = templateName;
            IsShow = true;
        }

        public string WellCode;
        public string WellName;
        public string TemplateName;
        public bool UseDefaultTemplate;
        public bool IsShow;
        public double StartDepth;
    }

    /// <summary>The wells of a contrast section, in display order, with their templates.</summary>
    [Serializable]
    public class SectionWellSetting
    {
        public SectionWellSetting(string defaultTemplateName)
        {
            DefaultTemplateName = defaultTemplateName;
        }

        public string DefaultTemplateName;
        public List<SectionWell> SectionWells = new List<SectionWell>();

        public void ShowSectionWell(string wellCode, string wellName)
        {
            SectionWell well = SectionWells.FirstOrDefault(w => w.WellCode == wellCode);
            if (well == null)
            {
                well = new SectionWell(wellCode, true, DefaultTemplateName) { WellName = wellName };
                SectionWells.Add(well);
            }
            well.IsShow = true;
        }

        public void HideSectionWell(string wellCode)
        {
            foreach (SectionWell well in SectionWells.Where(w => w.WellCode == wellCode))
            {
                well.IsShow = false;
            }
        }

        public void DeleteSectionWell(string wellCode)
        {
            SectionWells.RemoveAll(w => w.WellCode == wellCode);
        }
    }

    public enum SectionAlignmentType
    {
        WELLTOP,
        WELLBOT,
        APPOINTDEPTH,
        APPOINTLAYER,
        APPOINTSURFACE,
        AlignDepth = WELLTOP,
        AppointElev = APPOINTDEPTH,
        AlignLayerLine = APPOINTLAYER,
        AlignElevationSurface = APPOINTSURFACE,
    }

    /// <summary>How the wells of a cross-section are laid out and labelled.</summary>
    public class SectionAlignmentData
    {
        public SectionAlignmentType Type = SectionAlignmentType.WELLBOT;
        public double Depth;
        public string TableName = "";
        public string LayerName = "";
        public string SurfacePath = "";
        public string SurfaceGuid = "";
        public string SurfaceName = "";
        public int SurfaceType;
        public bool ShowDistance = true;
        public string FontName = "宋体";
        public string FontSize = "五号";
        public bool FontBold;
        public bool FontItalic;
        public bool FontFlag;
        public int disPrecision = 2;
    }
}

// Stand-in for the host platform's template manager, template data, colour templates and template conversion.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using BELNEZA.ModuleInterface.ObjectManager.Tag.WellTag;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.Rendering;
using BELNEZA.Template;
using BELNEZA.Template.ProperTemplate.GradienTemplate;
using BELNEZA.Template.ProperTemplate.GradienTemplate.GradienColorTemp;
using BELNEZA.Template.WellColumn;
using BELNEZA.WellTemplate;
using BELNEZAProjectManage;

namespace BELNEZA.Template
{
    public enum TemplateModule { WellTemplate, ColorTemplate }

    public enum TemplateModifyType { ClearType, AddType, ModifyType }

    public enum ModifyType { None, Added, Modifyed, Deleted }

    /// <summary>A column of a well template; SourceGuid is the data it shows.</summary>
    [Serializable]
    public class TemplateItem
    {
        public string ColGuid = Guid.NewGuid().ToString();
        public string SourceGuid;
        public string Name;
        public string Kind;
        public bool Visible = true;
        public ModifyType ModifyType;
    }

    [Serializable]
    public class MarkTemplateData
    {
        public string TableName;
    }

    [Serializable]
    public class TemplateData
    {
        public string Name;
        public float HeadHeight = 15;
        public List<TemplateItem> WellTemplateDatas = new List<TemplateItem>();
        public List<MarkTemplateData> MarkTemplateDatas = new List<MarkTemplateData>();

        public TemplateData Clone()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, this);
                ms.Position = 0;
                return (TemplateData)formatter.Deserialize(ms);
            }
        }
    }

    public class UpdateTemplateData
    {
        public TemplateModifyType ModifyType;
        public List<TemplateItem> UpdateItems = new List<TemplateItem>();
    }

    /// <summary>Well templates by name (each read gives a copy; SaveTemplate stores it) and the colour templates.</summary>
    public class TemplateManager
    {
        private readonly Dictionary<string, TemplateData> _templates = new Dictionary<string, TemplateData>();
        private readonly ColorTemplateManager _colorManager = new ColorTemplateManager();
        private readonly GradienTemplateManager _gradienManager = new GradienTemplateManager();

        public Action<string> RefreshTemplate;

        public TemplateData GeTemplateData(string name)
        {
            TemplateData data;
            return name != null && _templates.TryGetValue(name, out data) ? data.Clone() : null;
        }

        public void SaveTemplate(string name, TemplateData data)
        {
            data.Name = name;
            _templates[name] = data.Clone();
        }

        public string AddNewTemplate(TemplateModule module)
        {
            int n = 1;
            while (_templates.ContainsKey("新建模板" + n))
            {
                n++;
            }
            string name = "新建模板" + n;
            SaveTemplate(name, new TemplateData());
            return name;
        }

        public List<string> GetaAllTemplateNames(TemplateModule module)
        {
            return _templates.Keys.ToList();
        }

        public ColorTemplateManager GetColorTemplateManager()
        {
            return _colorManager;
        }

        public GradienTemplateManager GetGradienProTemplateManager()
        {
            return _gradienManager;
        }
    }
}

namespace BELNEZA.Template.WellColumn
{
    [Serializable]
    public class TextColumn : TemplateItem
    {
        public List<string> AttributeNames = new List<string>();
    }
}

namespace BELNEZA.Template.LayerTemplate
{
    [Serializable]
    public class LayerTemplateData : MarkTemplateData
    {
        public List<string> SubItemNodeCodes;
    }
}

namespace BELNEZA.Template.ProperTemplate.GradienTemplate
{
    /// <summary>The part of the colour bar (positions 0..1) that a gradient spreads the amplitudes over.</summary>
    public class GradienData
    {
        public double StartPos = 0;
        public double EndPos = 1;
    }

    public class GradienTemplateManager
    {
        public readonly Dictionary<string, GradienData> Templates = new Dictionary<string, GradienData>();

        public GradienData GetGradienTempData(string name)
        {
            GradienData data;
            return name != null && Templates.TryGetValue(name, out data) ? data : null;
        }
    }
}

namespace BELNEZA.Template.ProperTemplate.GradienTemplate.GradienColorTemp
{
    public class TagData
    {
        public double FPos;
        public int ColorArgb;
        public int NewColorArgb;
        public double? AxisValue;
    }

    public class ColorTagData
    {
        public string Name;
        public double OpacityPercent;
        public List<TagData> TagList = new List<TagData>();

        /// <summary>Gives each tag inside the gradient's range its amplitude, spread linearly from min to max.</summary>
        public static void CalNewAxisValue(ref ColorTagData colorTag, double maxVal, double minVal, GradienData gradien)
        {
            ColorTagData result = new ColorTagData { Name = colorTag.Name, OpacityPercent = colorTag.OpacityPercent };
            double start = gradien == null ? 0 : gradien.StartPos;
            double end = gradien == null ? 1 : gradien.EndPos;
            foreach (TagData tag in colorTag.TagList)
            {
                TagData t = new TagData { FPos = tag.FPos, ColorArgb = tag.ColorArgb, NewColorArgb = tag.ColorArgb };
                if (tag.FPos >= start && tag.FPos <= end && end > start)
                {
                    t.AxisValue = minVal + (tag.FPos - start) / (end - start) * (maxVal - minVal);
                }
                result.TagList.Add(t);
            }
            colorTag = result;
        }
    }

    public class ColorTemplateManager
    {
        public readonly Dictionary<string, ColorTagData> Tags = new Dictionary<string, ColorTagData>();

        public ColorTagData GetColorTagData(string name)
        {
            ColorTagData tag;
            return name != null && Tags.TryGetValue(name, out tag) ? tag : null;
        }

        public ColorTagData GetColorTagData(string configPath, string name)
        {
            return GetColorTagData(configPath + name);
        }
    }
}

namespace BELNEZA.BaseWellUI.TemplageConvert
{
    public enum WellType { Single = 0, Section = 1 }

    /// <summary>Turns a template into the message the engine draws from, and lists the data it shows.</summary>
    public class WellTemplateConvert
    {
        private readonly BELNEZAProject _project;
        private readonly WellType _type;

        public WellTemplateConvert(BELNEZAProject project, WellType type)
        {
            _project = project;
            _type = type;
        }

        public UpdateTemplateData NewUpdateTemplateData()
        {
            return new UpdateTemplateData { ModifyType = TemplateModifyType.ClearType };
        }

        public WellTemplateInfo ConvertTemplateInfo(TemplateData data, List<string> wellCodes, UpdateTemplateData update)
        {
            WellTemplateInfo info = new WellTemplateInfo
            {
                TemplateName = data.Name ?? "",
                Wellproperty = new BELNEZA.WellProperty.PropertyTemplate { HeadHeight = data.HeadHeight, Name = data.Name ?? "" }
            };
            info.WellCodes.AddRange(wellCodes ?? new List<string>());
            foreach (TemplateItem item in data.WellTemplateDatas.Where(c => c.Visible))
            {
                TemplateColumn col = new TemplateColumn { ColGuid = item.ColGuid, ShowName = item.Name ?? "", SourceGuid = item.SourceGuid ?? "" };
                TextColumn text = item as TextColumn;
                if (text != null)
                {
                    col.AttributeNames.AddRange(text.AttributeNames);
                }
                col.Modified = update != null && update.UpdateItems.Any(u => u.ColGuid == item.ColGuid);
                info.Columns.Add(col);
            }
            return info;
        }

        public void UpdateCheckTags(TemplateData data, List<string> showWells, ref BindTagList tags)
        {
            if (data == null)
            {
                return;
            }
            PropertyInfo props = PropertyHelper.Instance.GetPropertyInfo(_project.getProjectPath());
            foreach (string code in showWells)
            {
                var well = props.GetWellPropertyByWellCode(code);
                if (well != null && !tags.CheckTagDataGuidList.Contains(well.Guid))
                {
                    tags.CheckTagDataGuidList.Add(well.Guid);
                }
            }
            foreach (TemplateItem item in data.WellTemplateDatas.Where(c => c.Visible && c.SourceGuid != null))
            {
                if (!tags.CheckTagDataGuidList.Contains(item.SourceGuid))
                {
                    tags.CheckTagDataGuidList.Add(item.SourceGuid);
                }
            }
        }
    }

    public static class ColorTemplateConvert
    {
        public static ColorBarData GetColorBarData(BELNEZAProject project, string colorTagName)
        {
            ColorTagData tag = project.GetTemplateManager().GetColorTemplateManager().GetColorTagData(colorTagName);
            if (tag == null)
            {
                return LoadClrFile();
            }
            ColorBarData bar = new ColorBarData();
            foreach (TagData t in tag.TagList)
            {
                bar.Pos.Add((float)t.FPos);
                bar.Clr.Add((uint)t.ColorArgb);
            }
            return bar;
        }

        /// <summary>The default bar: blue, white, red.</summary>
        public static ColorBarData LoadClrFile()
        {
            ColorBarData bar = new ColorBarData();
            bar.Pos.Add(0f);
            bar.Clr.Add(0xFF0000FF);
            bar.Pos.Add(0.5f);
            bar.Clr.Add(0xFFFFFFFF);
            bar.Pos.Add(1f);
            bar.Clr.Add(0xFFFF0000);
            return bar;
        }
    }
}

namespace BELNEZA.BaseWellUI.ProtoAdapter
{
    public static class RenderPropertyInit
    {
        public static FontInfo initFontInfo()
        {
            return new FontInfo { FtName = "宋体", FtHeight = 3.7f };
        }

        public static LineStyle initSyleLine()
        {
            return new LineStyle { Type = LineType.Solid, Color = 0xFF000000 };
        }
    }

    public static class PropertyWellTopInit
    {
        /// <summary>A well top's display: fault tops (type 2) dashed, others solid.</summary>
        public static BELNEZA.WellProperty.PropertyWellTop NewPropertyWellTop(uint markType)
        {
            LineType type = markType == 2 ? LineType.Dash : LineType.Solid;
            return new BELNEZA.WellProperty.PropertyWellTop
            {
                HorzLine = new LineProperty { LineStyle = new LineStyle { Type = type } },
                InterWellLine = new LineProperty { LineStyle = new LineStyle { Type = type } },
                ZoomStyle = new FillStyle()
            };
        }
    }
}

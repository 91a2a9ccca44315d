/*
 * Builds the sample project in a folder and lists its tree items. Build registers every property
 * through the PropertyHelper instance for the project path. It also adds well basics with survey
 * and tops tables, entity rows for a surface grid and a seismic cube, a seismic color tag and two
 * templates. TreeItems later reads the same PropertyInfo back by property type. The section's
 * wells, the markers folder's well codes and the tops tables all use the same three well codes,
 * and the default template that the section and its wells name is the one saved at the end.
 */
using System.Collections.Generic;
using System.Data;
using BELNEZA.DataInterface.DataModel.Entity;
using BELNEZA.ModuleInterface.PropertyManager;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Template;
using BELNEZA.Template.ProperTemplate.GradienTemplate.GradienColorTemp;
using BELNEZAProjectManage;

namespace SectionHost
{
    /// <summary>A small sample project in the host stand-in: three wells with surveys and tops, markers, layers, a section, a surface, a seismic entry and two templates.</summary>
    public static class SampleProject
    {
        public const string TopsTable = "WellTops";
        public const string SurveyTable = "Survey";
        /// <summary>
        /// The section's default, each section well's template and the first saved template share
        /// this name.
        /// </summary>
        public const string DefaultTemplate = "地层对比（默认）";

        public static BELNEZAProject Build(string folder)
        {
            // Property guids are fixed strings, so each run over the same folder gives the same
            // ids; only the top rows get new guids each time.
            BELNEZAProject project = new BELNEZAProject(folder);
            PropertyInfo props = PropertyHelper.Instance.GetPropertyInfo(project.getProjectPath());
            MarkFolderProperty markers = props.Add(new MarkFolderProperty { Guid = "markers", ShowName = "标志层", TableName = TopsTable });
            string[] tops = { "T1", "T2", "T3" };
            foreach (string top in tops)
            {
                props.Add(new MarkItemProperty { Guid = "marker-" + top, ShowName = top, MarkFolderGuid = markers.Guid, ColorArgb = unchecked((int)0xFF3366CC), ZoneColorArgb = unchecked((int)0xFFCCDDEE) });
            }
            LayerFolderProperty layers = props.Add(new LayerFolderProperty { Guid = "layers", ShowName = "小层", TableName = "SmallLayer" });
            props.Add(new LayerItemProperty { Guid = "layer-S1", ShowName = "S1", LayerFolderGuid = layers.Guid });
            ContrastSectionProperty section = props.Add(new ContrastSectionProperty { Guid = "section-1", ShowName = "对比剖面1" });
            section.WellSetting.DefaultTemplateName = DefaultTemplate;

            string[] codes = { "W1", "W2", "W3" };
            for (int i = 0; i < codes.Length; i++)
            {
                // Well i sits at KB 100+10i and (1000i, 500i); W3, for instance, gets KB 120 at
                // (2000, 1000).
                double kb = 100 + 10 * i, x = 1000 * i, y = 500 * i;
                project.AddWell(new WellBasic { Code = codes[i], Name = "井" + (i + 1), ElevKB = kb, X = x, Y = y });
                props.Add(new WellProperty { Guid = "well-" + codes[i], WellCode = codes[i], ShowName = "井" + (i + 1) });
                props.Add(new TrackProperty { Guid = "track-" + codes[i], WellCode = codes[i], TableName = SurveyTable, ShowName = "轨迹" });
                // W1 is vertical; below 1000 m the others drop 0.9 m and move (300, 200) m per 1000 m of MD.
                double slope = i == 0 ? 1 : 0.9;
                DataTable survey = project.CreateWellTable(codes[i], SurveyTable, "depth", "tvd", "x", "y");
                // Each survey row leaves its three leading columns as null, "" and "" before
                // depth, tvd, x and y.
                survey.Rows.Add(null, "", "", 0, 0, x, y);
                survey.Rows.Add(null, "", "", 1000, 1000, x, y);
                // At MD 2000 a deviated well reaches TVD 1900 and has moved by (300i, 200i).
                survey.Rows.Add(null, "", "", 2000, 1000 + 1000 * slope, x + 300 * i, y + 200 * i);
                DataTable table = project.CreateWellTable(codes[i], TopsTable, "depth", "tvd", "tvdss", "x", "y", "dip_angle", "dip_azimuth", "TVT", "TST", "twt");
                for (int t = 0; t < tops.Length; t++)
                {
                    // Tops are 100 m apart, with each later well 20 m deeper; for W2 and T2, md
                    // 1320 gives tvd 1288, f 0.32, position (1096, 564) and tvdss 110 − 1288 =
                    // −1178, which places each top on the survey's second leg.
                    double md = 1200 + 100 * t + 20 * i, tvd = 1000 + (md - 1000) * slope, f = (md - 1000) / 1000;
                    // After the guid, the top name and "Horizon", the values follow the table's
                    // columns: dip angle 5+t, azimuth 90, TVT 90(t+1), TST 89(t+1) and twt 0.
                    table.Rows.Add(System.Guid.NewGuid().ToString(), tops[t], "Horizon", md, tvd, kb - tvd, x + 300 * i * f, y + 200 * i * f, 5 + t, 90, 90 * (t + 1), 89 * (t + 1), 0);
                }
                section.WellSetting.SectionWells.Add(new SectionWell(codes[i], true, DefaultTemplate) { WellName = "井" + (i + 1) });
            }
            markers.WellCodeList.AddRange(codes);

            SurfaceProperty surface = props.Add(new SurfaceProperty { Guid = "surface", ShowName = "顶面构造" });
            project.EntityTable<SurfaceEntity>().Rows.Add(surface.Guid, "Surface\\top.grd", 1);
            // ColorTagName matches both the Name and the key of the color tag stored below.
            SesmicProperty seismic = props.Add(new SesmicProperty { Guid = "seismic", ShowName = "地震体", ColorTagName = "地震", AmpMinVal = -100, AmpMaxVal = 100 });
            project.EntityTable<SesmicEntity>().Rows.Add(seismic.Guid, "Seismic\\cube.sgy");
            ColorTagData colors = new ColorTagData { Name = "地震", OpacityPercent = 0.5 };
            colors.TagList.Add(new TagData { FPos = 0, ColorArgb = unchecked((int)0xFF0000FF) });
            colors.TagList.Add(new TagData { FPos = 1, ColorArgb = unchecked((int)0xFFFF0000) });
            project.GetTemplateManager().GetColorTemplateManager().Tags["地震"] = colors;

            TemplateManager templates = project.GetTemplateManager();
            TemplateData main = new TemplateData();
            main.WellTemplateDatas.Add(new TemplateItem { Name = "深度", Kind = "Depth" });
            main.WellTemplateDatas.Add(new BELNEZA.Template.WellColumn.TextColumn { Name = "岩性描述", Kind = "Text", SourceGuid = markers.Guid });
            templates.SaveTemplate(DefaultTemplate, main);
            TemplateData simple = new TemplateData();
            simple.WellTemplateDatas.Add(new TemplateItem { Name = "深度", Kind = "Depth" });
            templates.SaveTemplate("简单模板", simple);
            return project;
        }

        /// <summary>
        /// Returns sections, wells, marker items, layer folders, surfaces and seismic in that
        /// order, which becomes the tree's node order; marker folders and layer items are not
        /// listed.
        /// </summary>
        public static List<DataProperty> TreeItems(BELNEZAProject project)
        {
            PropertyInfo props = PropertyHelper.Instance.GetPropertyInfo(project.getProjectPath());
            List<DataProperty> items = new List<DataProperty>();
            items.AddRange(props.GetPropertyList<ContrastSectionProperty>(PropertyType.ContrastSectionProp));
            items.AddRange(props.GetPropertyList<WellProperty>(PropertyType.WellProp));
            items.AddRange(props.GetPropertyList<MarkItemProperty>(PropertyType.MarkItem));
            items.AddRange(props.GetPropertyList<LayerFolderProperty>(PropertyType.LayerFolder));
            items.AddRange(props.GetPropertyList<SurfaceProperty>(PropertyType.SURFACEOBJECT));
            items.AddRange(props.GetPropertyList<SesmicProperty>(PropertyType.Seismic));
            return items;
        }
    }
}

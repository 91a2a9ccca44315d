/*
 * Converts section property data into X_Section settings. ConvertXSectionWellSetting copies each
 * section well's code, template choice and visibility into an X_SectionWellList.
 * ConvertXSectionSetting starts from the defaults built by the New methods and overlays the
 * well-distance label, whose font comes from ConvertFontInfo, and the horizontal layout from
 * ConvertHorzMode, which maps the alignment type to a distance type plus the extra fields that
 * type needs.
 */
using System;
using BELNEZA.XSection;
using BELNEZA.Profile;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.BaseWellUI.ProtoAdapter;
using BELNEZA.Rendering;
using BELNEZA.Utility.FontConvert;
using BELNEZAProjectManage;
using BELNEZA.BaseWellUI.TemplageConvert;
using BELNEZA.WellData;


namespace WellSectionUI.ProtoAdapter
{
    public class XSectionSettingAdapter
    {
        /// <summary>
        /// Wells are added in the same order as secWells.SectionWells; ShowTop is not set here,
        /// unlike FormInfoAdapater.GetSectionWellList.
        /// </summary>
        public static X_SectionWellList ConvertXSectionWellSetting(SectionWellSetting secWells, BELNEZAProject project)
        {
            X_SectionWellList xsecWells = new X_SectionWellList();
            WellTemplateConvert convert = new WellTemplateConvert(project, WellType.Section);
            xsecWells.DefaultTemplate = secWells.DefaultTemplateName;
            foreach (BELNEZA.ModuleInterface.PropertyManager.Property.SectionWell sectionWell in secWells.SectionWells)
            {
                X_SectionWell xSecWell = new BELNEZA.XSection.X_SectionWell();
                xSecWell.WellCode = sectionWell.WellCode;
                xSecWell.DefaultTemplate = sectionWell.UseDefaultTemplate;
                xSecWell.Show = sectionWell.IsShow;
                xSecWell.TemplateName = sectionWell.TemplateName;
                xsecWells.XSecWell.Add(xSecWell);
            }
            return xsecWells;
        }

        public static X_SectionSetting ConvertXSectionSetting(SectionAlignmentData sectionAlign)
        {
            X_SectionSetting xSecSetting = NewXSectionSetting();
            // The font is merged into the default font from NewWellDistanceLabel, while visibility
            // and precision overwrite the defaults of true and 2.
            xSecSetting.XSecDefinition.WellDistLabel.Font.MergeFrom(ConvertFontInfo(sectionAlign));
            xSecSetting.XSecDefinition.WellDistLabel.Visible = sectionAlign.ShowDistance;
            xSecSetting.XSecDefinition.WellDistLabel.Precision = sectionAlign.disPrecision;
            // The converted layout is merged into the default one, whose DistType is Actual.
            xSecSetting.XSecDefinition.SechorzLayout.MergeFrom(ConvertHorzMode(sectionAlign));
            return xSecSetting;
        }
        #region New

        public static X_SectionSetting NewXSectionSetting()
        {
            return new X_SectionSetting()
            {
                XSecDefinition = NewXSectionDefinition()
            };
        }

        public static X_SectionDefinition NewXSectionDefinition()
        {
            X_SectionDefinition xSecDefinition = new X_SectionDefinition();
            xSecDefinition.SechorzLayout = new SectionHorzLayout();
            xSecDefinition.SechorzLayout.DistType = HorzContraMode.Types.WellDistType.Actual;
            xSecDefinition.WellDistLabel = NewWellDistanceLabel();
            xSecDefinition.XSecWells = new X_SectionWellList();
            return xSecDefinition;
        }

        /// <summary>
        /// Starts from the renderer's initial font and replaces name, height and style. The size
        /// goes through FontTransformer to a point size, then PoundTomm returns millimetres as a
        /// string that is parsed back into a float.
        /// </summary>
        public static FontInfo ConvertFontInfo(SectionAlignmentData sectionAlign)
        {
            FontInfo font = RenderPropertyInit.initFontInfo();
            font.FtName = sectionAlign.FontName;
            var transformtoNm = new FontTransformer().GetFontSize(sectionAlign.FontSize);
            string fontsize = PoundMMConvert.PoundTomm(transformtoNm);
            font.FtHeight = Convert.ToSingle(fontsize);
            // Flag is reset first, then bit value 1 marks bold and 2 marks italic; bold and italic
            // together give 3, neither gives 0.
            font.Flag = 0;
            if (sectionAlign.FontBold)
            {
                font.Flag |= 1u;
            }
            if(sectionAlign.FontItalic)
            {
                font.Flag |= 2u;
            }
            return font;
        }

        /// <summary>
        /// Unlike ConvertXSectionSetting, this replaces the font outright instead of merging it
        /// into the default.
        /// </summary>
        public static WellDistanceLabelProperty ConvertWellDistanceLabel(SectionAlignmentData secAlignMent)
        {
            WellDistanceLabelProperty well = NewWellDistanceLabel();
            well.Font = ConvertFontInfo(secAlignMent);
            well.Visible = secAlignMent.ShowDistance;
            well.Precision = secAlignMent.disPrecision;
            return well;
        }

        /// <summary>
        /// Defaults are visible, precision 2, and the renderer's initial font and line style.
        /// </summary>
        public static WellDistanceLabelProperty NewWellDistanceLabel()
        {
            return new WellDistanceLabelProperty()
            {
                Font = RenderPropertyInit.initFontInfo(),
                LineStyle = RenderPropertyInit.initSyleLine(),
                Visible = true,
                Precision = 2
            };
        }

        /// <summary>
        /// Each alignment type selects one distance type and fills only the fields that type uses;
        /// any type not listed falls to Actual with no extra fields. For example AppointElev with
        /// Depth 1500 gives DepthAppoint and AppointDepth 1500f.
        /// </summary>
        public static SectionHorzLayout ConvertHorzMode(SectionAlignmentData sectionAlign)
        {
            SectionHorzLayout horzMode = new SectionHorzLayout();
            switch (sectionAlign.Type)
            {
                case SectionAlignmentType.AlignDepth:
                    horzMode.DistType = HorzContraMode.Types.WellDistType.Depth;
                    break;
                case SectionAlignmentType.AppointElev:
                    horzMode.DistType = HorzContraMode.Types.WellDistType.DepthAppoint;
                    horzMode.AppointDepth = Convert.ToSingle(sectionAlign.Depth);
                    break;
                case SectionAlignmentType.AlignLayerLine:
                    horzMode.DistType = HorzContraMode.Types.WellDistType.PlaneLayer;
                    horzMode.TableName = sectionAlign.TableName;
                    horzMode.LayerName = sectionAlign.LayerName;
                    break;
                case SectionAlignmentType.AlignElevationSurface:
                    horzMode.DistType = HorzContraMode.Types.WellDistType.ReferSurface;
                    // The surface source holds three fields at fixed positions: path first, GUID
                    // second, name third.
                    horzMode.SurfaceDs = new ColumnDataSource();
                    //Surface文件绝对路径
                    horzMode.SurfaceDs.Fields.Add(sectionAlign.SurfacePath);
                    //ElevationSurfaceGUID
                    horzMode.SurfaceDs.Fields.Add(sectionAlign.SurfaceGuid);
                    //ElevationSurface对象的名称，解决切换工程问题
                    horzMode.SurfaceDs.Fields.Add(sectionAlign.SurfaceName);
                    break;
                default:
                    horzMode.DistType = HorzContraMode.Types.WellDistType.Actual;
                    break;
            }
            return horzMode;
        }
        #endregion

    }
}

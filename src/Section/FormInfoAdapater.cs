/*
 * Holds the ContrastSectionProperty of one section window and answers queries over its well
 * settings. A well belongs to a template either by naming it directly or by using the default
 * template when the requested name is the default; the code-list methods use this rule, and
 * GetShowWellCodeList also requires the well to be shown. The show, hide, delete and
 * template-change methods write into the held property's WellSetting, and
 * ChangeWellSectionTemplate then saves through the project interface it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELNEZA.ModuleInterface.PropertyManager.Property;
using BELNEZA.Profile;
using BELNEZA.XSection;
using WellSectionUI.Interface;

namespace WellSectionUI.Section
{
    public class FormInfoAdapater
    {
        public FormInfoAdapater()
        {
            _contrastSectionProperty = null;
        }

        private ContrastSectionProperty _contrastSectionProperty;


        public ContrastSectionProperty WellSectionProperty
        {
           get{return _contrastSectionProperty;}
        }
        
        public void SetContrastSectionProperty(ContrastSectionProperty prop)
        {
            _contrastSectionProperty = prop;
        }

        /// <summary>
        /// Returns an empty list for a null or empty name or when no property is set. Example: with
        /// default template A, a well using the default whose TemplateName is A and a well naming
        /// B, asking for A returns only the first and asking for B only the second.
        /// </summary>
        public List<string> GetWellCodeList(string templateName)
        {
            List<string> codeList = new List<string>();
            if (string.IsNullOrEmpty(templateName) || _contrastSectionProperty == null)
                return codeList;
            foreach (SectionWell well in _contrastSectionProperty.WellSetting.SectionWells)
            {
                if (well.TemplateName == templateName || (well.UseDefaultTemplate && templateName == _contrastSectionProperty.WellSetting.DefaultTemplateName))
                {
                    codeList.Add(well.WellCode);
                }
            }
            return codeList;
        }

        public List<string> GetShowWellCodeList(string templateName)
        {
            List<string> codeList = new List<string>();
            if (string.IsNullOrEmpty(templateName) || _contrastSectionProperty == null)
                return codeList;
            foreach (SectionWell wellProp in _contrastSectionProperty.WellSetting.SectionWells)
            {
                if (wellProp.IsShow)
                {
                    if (wellProp.TemplateName == templateName
                        || (wellProp.UseDefaultTemplate && templateName == _contrastSectionProperty.WellSetting.DefaultTemplateName))
                    {
                        codeList.Add(wellProp.WellCode);
                    }
                }
            }
            return codeList;
        }
        /// <summary>
        /// Empty string when no property or well setting is held.
        /// </summary>
        public string SectionTemplate{
            get
            {
                if (WellSectionProperty != null && WellSectionProperty.WellSetting!=null)
                {
                    return WellSectionProperty.WellSetting.DefaultTemplateName;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Requires a property to be set. ShowTop comes from each well's StartDepth, narrowed to
        /// float.
        /// </summary>
        public BELNEZA.Profile.X_SectionWellList GetSectionWellList()
        {
            BELNEZA.Profile.X_SectionWellList xsecWells = new X_SectionWellList();
            xsecWells.DefaultTemplate = _contrastSectionProperty.WellSetting.DefaultTemplateName;
            foreach (BELNEZA.ModuleInterface.PropertyManager.Property.SectionWell sectionWell in _contrastSectionProperty.WellSetting.SectionWells)
            {
                X_SectionWell xSecWell = new BELNEZA.XSection.X_SectionWell();
                xSecWell.DefaultTemplate = sectionWell.UseDefaultTemplate;
                xSecWell.Show = sectionWell.IsShow;
                xSecWell.TemplateName = sectionWell.TemplateName;
                xSecWell.WellCode = sectionWell.WellCode;
                xSecWell.ShowTop = (float)sectionWell.StartDepth;
                xsecWells.XSecWell.Add(xSecWell);
            }
            return xsecWells;
        }

        /// <summary>
        /// The default template comes first even when it is an empty string; each shown well with
        /// its own template adds that name once. Example: default A, shown wells both naming B and
        /// a hidden well naming C give [A, B]. Needs a property with a well setting.
        /// </summary>
        public List<string> SectionUseTemlateNames()
        {
           List<string> templates  = new List<string>();
           templates.Add(this.SectionTemplate);
           foreach (SectionWell tps in this.WellSectionProperty.WellSetting.SectionWells)
           {
               if (tps.IsShow && !tps.UseDefaultTemplate && !templates.Contains(tps.TemplateName))
               {
                   templates.Add(tps.TemplateName);
               }
           }
           return templates;
        }

        public void ShowSectionWell(string wellCode,string wellName)
        {
            _contrastSectionProperty.WellSetting.ShowSectionWell(wellCode, wellName);
        }

        public void HideSectionWell(string wellCode)
        {
            _contrastSectionProperty.WellSetting.HideSectionWell(wellCode);
        }

        public void DeleteSectionWell(string wellCode)
        {
            _contrastSectionProperty.WellSetting.DeleteSectionWell(wellCode);
        }

        /// <summary>
        /// When a property is held, the new name becomes the default and also every well's own
        /// template; the save runs whether or not a property is held.
        /// </summary>
        public void ChangeWellSectionTemplate(string templateName, WellSectionProjectInterface projectInterface)
        {
            if (_contrastSectionProperty != null)
            {
                _contrastSectionProperty.WellSetting.DefaultTemplateName = templateName;
                foreach (SectionWell sectionWell in _contrastSectionProperty.WellSetting.SectionWells)
                {
                    sectionWell.TemplateName = templateName;
                }
            }
            projectInterface.SaveContrastSection();
        }
    }
}

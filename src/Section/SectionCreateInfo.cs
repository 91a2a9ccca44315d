/*
 * Plain data holder for a section name, a template name, and flags marking the section and the
 * template as new; IsNewSection starts false.
 */
namespace WellSectionUI.Section
{
    public class SectionCreateInfo
    {
        public bool IsNewSection = false;
        /// <summary>
        /// 剖面名称
        /// </summary>
        public string SectionName;
        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName;

        public bool IsNewTemplate;
    }
}

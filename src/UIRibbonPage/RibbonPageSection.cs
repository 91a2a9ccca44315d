/*
 * Builds the strata comparison ribbon page with ten groups and pushes profile-wide settings into
 * them. CreatePageControl creates the groups and adds them in display order, hides the window-set
 * group's caption button, then calls AddEvent. UpdateUI passes the message to the contrast, scale
 * and template groups, refreshes export with no message, and gives the window-set group the
 * depth-line flag. stratumLayerGroup is declared here but created only by RibbonPageArcSection, so
 * on this page StratumlayerGroup returns null. The properties expose the groups so callers can
 * subscribe to their events.
 */
using System.Collections.Generic;
using DevExpress.XtraBars.Ribbon;
using BELNEZA.BaseWellUI;
using BELNEZA.BaseWellUI.UIRibbonPage.CommonPage;
using BELNEZAProjectManage;
using BELNEZA.ModuleInterface;
using UIRibbonPage.UIBase;
using UIRibbonPage.WellPageGroup;
using WellSectionUI.UIRibbonGroup;



namespace WellSectionUI.UIRibbonPage
{
    public class RibbonPageSection : UIRibbonPageControl
    {
        protected PageGroupTemplate templatePageGroup;
        protected PageGroupContrastSection contrastSectionGroup;
        protected PageGroupVerticalScale verticalScaleGroup;
        protected PageGroupHorizonScale horzScaleGroup;
        protected PageGroupExport exportGroup;
        protected PageGroupWindowView sectionViewGroup;
        protected PageGroupWindowSet windoSetGroup;
        protected BELNEZA.BaseWellUI.UIRibbonPage.CommonPage.PageGroupColumnStatis pgstaticscol;
        protected BELNEZA.BaseProfileUI.UIRibbonGroup.PageGroupStratumLayer stratumLayerGroup;
        protected BELNEZA.BaseWellUI.UIRibbonPage.CommonPage.PageGroupLayerSet layerSetGroup;
        protected BELNEZA.BaseWellUI.UIRibbonPage.IPASPage.PageGroupAnnotation pgAnnotationManager;

        public RibbonPageSection(RibbonControl ribbon)
            : base(ribbon)
        {          
        }

        protected override void AddEvent()
        {
            
        }

        protected override void RemoveEvent()
        {
            
        }

        protected override void CreatePageControl(RibbonControl ribbon)
        {
            this.Name = "RibbonPageSection";
            this.Text = "地层对比";

            templatePageGroup = new PageGroupTemplate(ribbon);
            contrastSectionGroup = new PageGroupContrastSection(ribbon);
            verticalScaleGroup = new PageGroupVerticalScale(ribbon);
            horzScaleGroup = new PageGroupHorizonScale(ribbon);
            exportGroup = new PageGroupExport(ribbon);
            // The field type is PageGroupWindowView but the instance is PageGroupIPASSectionView,
            // so SectionViewGroup returns that subclass.
            sectionViewGroup = new PageGroupIPASSectionView(ribbon);
            windoSetGroup = new BELNEZA.BaseWellUI.UIRibbonPage.CommonPage.PageGroupWindowSet(ribbon);
            pgstaticscol = new BELNEZA.BaseWellUI.UIRibbonPage.CommonPage.PageGroupColumnStatis(ribbon);
            layerSetGroup = new BELNEZA.BaseWellUI.UIRibbonPage.CommonPage.PageGroupLayerSet(ribbon);
            pgAnnotationManager = new BELNEZA.BaseWellUI.UIRibbonPage.IPASPage.PageGroupAnnotation(ribbon);
            // This order is the display order and fixes indices: RibbonPageArcSection inserts its
            // layer group at index 4, just before exportGroup.
            this.Groups.AddRange(new RibbonPageGroup[] {
                templatePageGroup, contrastSectionGroup, verticalScaleGroup, horzScaleGroup,
                exportGroup, sectionViewGroup,windoSetGroup,pgstaticscol,layerSetGroup, pgAnnotationManager
            });
            (WindowSetGroup as RibbonPageGroup).ShowCaptionButton = false;
            // Called after all groups exist so that an override can subscribe to any of them.
            AddEvent();
        }

       
        public override void UpdateUI(Google.Protobuf.IMessage message, bool isPorperty = true)
        {
            // Callers pass a ProfileGlobalInfo, because the cast result is read directly for
            // ShowDepthLine at the end.
            BELNEZA.Profile.ProfileGlobalInfo profileGlobalInfo = message as BELNEZA.Profile.ProfileGlobalInfo;

            contrastSectionGroup.UpdateUI(message, true);
            verticalScaleGroup.UpdateUI(message, true);
            horzScaleGroup.UpdateUI(message, true);
            templatePageGroup.UpdateUI(message, true);
            // Export is refreshed with no message at all.
            exportGroup.UpdateUI(null, true);
            
            windoSetGroup.UpdateUI(profileGlobalInfo.ShowDepthLine);
        }

        /// <summary>
        /// Layer info comes from the project rather than the message, so it is refreshed separately
        /// from UpdateUI.
        /// </summary>
        public void UpdateLayerInfo(BELNEZAProject project)
        {
            layerSetGroup.SetLayerInfo(project);
        }

        public void UpdateScrollingInfo(bool sync)
        {
            verticalScaleGroup.SyncScrollItem(sync);
        }

        public PageGroupTemplate TemplateGroup { get { return templatePageGroup; } }

        public PageGroupContrastSection ContrastGroup { get { return contrastSectionGroup; } }

        public PageGroupVerticalScale VerticalScaleGroup { get { return verticalScaleGroup; } }

        public PageGroupHorizonScale HorzScaleGroup { get { return horzScaleGroup; } }

        public PageGroupExport ExportGroup { get { return exportGroup; } }

        public PageGroupWindowView SectionViewGroup { get { return sectionViewGroup; } }

        public PageGroupWindowSet WindowSetGroup { get { return windoSetGroup; } }

        public BELNEZA.BaseWellUI.UIRibbonPage.CommonPage.PageGroupColumnStatis PGStaticsCol { get { return pgstaticscol; } }

        public BELNEZA.BaseProfileUI.UIRibbonGroup.PageGroupStratumLayer StratumlayerGroup { get { return stratumLayerGroup; } }

        public BELNEZA.BaseWellUI.UIRibbonPage.CommonPage.PageGroupLayerSet LayerSetGroup { get { return layerSetGroup; } }

        public BELNEZA.BaseWellUI.UIRibbonPage.IPASPage.PageGroupAnnotation PGAnnotationManager { get { return pgAnnotationManager; } }

        /// <summary>
        /// The log map items are always hidden, whatever the value of show; only the PREMS profile
        /// items follow the argument.
        /// </summary>
        public void setPREMSShowItems(bool show)
        {
            pgAnnotationManager.setPREMSProfileProjectShowItems(show);
            pgAnnotationManager.setLogMapProjectShowItems(false);
        }
    }
}

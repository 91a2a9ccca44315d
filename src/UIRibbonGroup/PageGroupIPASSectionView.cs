/*
 * Reuses the base window-view ribbon group and, after the base builds its controls, disables
 * barCheck_adjustHeight and barCheck_adjustWindow.
 */
using BELNEZA.BaseWellUI.UIRibbonPage.CommonPage;
using DevExpress.XtraBars.Ribbon;


namespace WellSectionUI.UIRibbonGroup
{
    public class PageGroupIPASSectionView : PageGroupWindowView
    {
        public PageGroupIPASSectionView(RibbonControl ribbon) : base(ribbon)
        {
        }

        protected override void CreateGroupControl(RibbonControl ribbon)
        {
            base.CreateGroupControl(ribbon);
            barCheck_adjustHeight.Enabled = false;
            barCheck_adjustWindow.Enabled = false;
        }

    }
}

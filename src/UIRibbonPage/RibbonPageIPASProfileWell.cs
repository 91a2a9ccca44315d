/*
 * Builds the well tool ribbon page and routes well updates to its groups. CreatePageControl
 * constructs five groups but places only the template, column scale, frame and font groups on the
 * page; the head group can be reached only through GroupWellHead. UpdateUI sends a PropertyWell's
 * template info to the four placed groups. It sends a SingleWellInfo to the template and column
 * scale groups after applying batch mode. Messages of any other type are ignored.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Google.Protobuf;
using System.Collections.Generic;
using BELNEZA.BaseWellUI;
using BELNEZA.BaseWellUI.UIRibbonPage.CommonPage;
using BELNEZA.WellData;
using BELNEZA.WellProperty;
using UIRibbonPage;
using UIRibbonPage.UIBase;
using UIRibbonPage.WellPageGroup;
using WellSectionUI.UIRibbonGroup;
using WellSectionUI.Dialog;

namespace WellSectionUI.UIRibbonPage
{
    /// <summary>
    /// 井界面中的工具页面
    /// </summary>
    public class RibbonPageIPASProfileWell : UIRibbonPageControl
    {
        protected PageGroupWellTemplate wellTemplatePageGroup;
        protected PageGroupColumnScale columnScalePageGroup;
        protected PageGroupWellHead wellHeadPageGroup;
        protected PageGroupWellFrame wellFramePageGroup;
        protected PageGroupWellFont wellFontPageGroup;
        protected bool _IsBatch;

        public RibbonPageIPASProfileWell(RibbonControl ribbon)
            : base(ribbon)
        {

        }

        protected override void CreatePageControl(RibbonControl ribbon)
        {
            this.Name = "RibbonPageIPASProfileWell";
            this.Text = "工具";

            wellTemplatePageGroup = new PageGroupWellTemplate(ribbon);
            columnScalePageGroup = new PageGroupColumnScale(ribbon);
            wellHeadPageGroup = new PageGroupWellHead(ribbon);
            wellFramePageGroup = new PageGroupWellFrame(ribbon);
            wellFontPageGroup = new PageGroupWellFont(ribbon);
            // Batch mode starts on, so the first data update hides the template and column scale
            // groups.
            _IsBatch = true;
            this.Groups.AddRange(new RibbonPageGroup[] {
                wellTemplatePageGroup, columnScalePageGroup, wellFramePageGroup, wellFontPageGroup
            });
            AddEvent();
        }

        public override void UpdateUI(IMessage message, bool isPoperty = true)
        {
            if (isPoperty)
            {
                UpdatePropertyUI(message);
            }
            else
            {
                UpdateDataUI(message);
            }
        }

        private void UpdateDataUI(IMessage data)
        {
            if (data == null)
            {
                return;
            }

            // Data that is not a single well is ignored, which leaves the groups as they were.
            SingleWellInfo well = data as SingleWellInfo;
            if (well == null)
            {
                return;
            }

            // Visibility follows _IsBatch only here: with IsBatch true, both groups get Visible =
            // false. A change to IsBatch takes effect at the next data update, and property
            // updates never change it.
            UpdateBatchUI();
            wellTemplatePageGroup.UpdateUI(well, false);
            columnScalePageGroup.UpdateUI(well, false);
        }

        private void UpdateBatchUI()
        {
            wellTemplatePageGroup.Visible = !_IsBatch;
            columnScalePageGroup.Visible = !_IsBatch;
        }

        private void UpdatePropertyUI(IMessage property)
        {
            PropertyWell well = property as PropertyWell;
            if (well == null)
            {
                return;
            }

            // All four placed groups read the same TempalteInfo; the head group is not updated.
            wellTemplatePageGroup.UpdateUI(well.TempalteInfo, true);
            columnScalePageGroup.UpdateUI(well.TempalteInfo, true);
            wellFramePageGroup.UpdateUI(well.TempalteInfo, true);
            wellFontPageGroup.UpdateUI(well.TempalteInfo, true);
        }

        protected override void AddEvent()
        {
        }

        protected override void RemoveEvent()
        {
        }

        public PageGroupWellTemplate GroupWellTemplate { get { return wellTemplatePageGroup; } }

        public PageGroupColumnScale GroupColumnScale { get { return columnScalePageGroup; } }

        public PageGroupWellHead GroupWellHead { get { return wellHeadPageGroup; } }

        public PageGroupWellFrame GroupWellFrame { get { return wellFramePageGroup; } }

        public PageGroupWellFont GroupWellFont { get { return wellFontPageGroup; } }

        /// <summary>
        /// Setting this does not refresh visibility on its own; UpdateDataUI applies it.
        /// </summary>
        public bool IsBatch
        {
            get
            {
                return _IsBatch;
            }
            set
            {
                this._IsBatch = value;
            }
        }
    }
}

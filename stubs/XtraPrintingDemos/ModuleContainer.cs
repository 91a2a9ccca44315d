// Stand-in for the XtraPrintingDemos module container (ribbon, module control, status text), written on System.Windows.Forms.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace XtraPrintingDemos
{
    // Holds a module control under its own ribbon, whose paging check item and export buttons
    // raise the three events, and a status line at the bottom.
    public class ModuleContainer : Panel
    {
        private readonly BarCheckItem pagingItem = new BarCheckItem { Caption = "分页预览", RibbonStyle = RibbonItemStyles.Large };
        private readonly BarButtonItem exportPictureItem = new BarButtonItem { Caption = "导出图片", RibbonStyle = RibbonItemStyles.Large };
        private readonly BarButtonItem exportPdfItem = new BarButtonItem { Caption = "导出PDF", RibbonStyle = RibbonItemStyles.Large };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private Control moduleControl;

        public ModuleContainer()
        {
            RibbonPageGroup group = new RibbonPageGroup { Text = "打印" };
            group.ItemLinks.Add(pagingItem);
            group.ItemLinks.Add(exportPictureItem, true);
            group.ItemLinks.Add(exportPdfItem);
            RibbonPage page = new RibbonPage { Text = "打印预览" };
            page.Groups.Add(group);
            RibbonControl = new RibbonControl();
            RibbonControl.Items.AddRange(new BarItem[] { pagingItem, exportPictureItem, exportPdfItem });
            RibbonControl.Pages.Add(page);

            pagingItem.CheckedChanged += (s, e) => CustomMultyPageEvent?.Invoke(s, e);
            exportPictureItem.ItemClick += (s, e) => ExportPictureEvent?.Invoke();
            exportPdfItem.ItemClick += (s, e) => ExportPDFEvent?.Invoke();

            Controls.Add(status);
            Controls.Add(RibbonControl);
        }

        public RibbonControl RibbonControl { get; }

        public RibbonControl PrintRibbonController
        {
            get { return RibbonControl; }
        }

        public Control ModuleControl
        {
            get { return moduleControl; }
            set
            {
                if (moduleControl != null)
                {
                    Controls.Remove(moduleControl);
                }
                moduleControl = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                    value.BringToFront();
                }
            }
        }

        public event ItemClickEventHandler CustomMultyPageEvent;

        public event Action ExportPictureEvent;

        public event Action ExportPDFEvent;

        public void SetStatusBarSizeText(string text)
        {
            status.Text = text;
        }
    }
}

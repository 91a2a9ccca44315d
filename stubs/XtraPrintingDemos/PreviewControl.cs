// Stand-in for the XtraPrintingDemos print preview control and its page data, written on System.Windows.Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Tutorials.Controls;
using DevExpress.XtraBars.Ribbon;

namespace XtraPrintingDemos.HierarchicalReport
{
    public class PageMarginData
    {
        public float pageWidth;
        public float pageHeight;
        public bool paging;
    }

    // Keeps the picture size and page data it is given (an A4 page, 210 x 297 mm, until told
    // otherwise). Once activated it draws the page with the picture fitted in it and both sizes
    // as text.
    public class PreviewControl : Control, IPreviewControl
    {
        private readonly PageMarginData page = new PageMarginData { pageWidth = 210, pageHeight = 297 };
        private int pictureWidth;
        private int pictureHeight;
        private bool active;

        public PreviewControl(int pictureWidth, int pictureHeight)
        {
            this.pictureWidth = pictureWidth;
            this.pictureHeight = pictureHeight;
            BackColor = Color.DimGray;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        void IPreviewControl.Activate(RibbonControl printRibbonController)
        {
            active = true;
            RefreshDocument();
        }

        public void SetDrawImageRange(int width, int height)
        {
            pictureWidth = width;
            pictureHeight = height;
        }

        public void SetIspaging(bool paging)
        {
            page.paging = paging;
        }

        public void GetPageMargins(ref PageMarginData data)
        {
            data = new PageMarginData { pageWidth = page.pageWidth, pageHeight = page.pageHeight, paging = page.paging };
        }

        public void RefreshDocument()
        {
            Invalidate();
        }

        public void Dispos()
        {
            Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!active)
            {
                return;
            }
            string text = string.Format("图片 {0} x {1} 像素    页面 {2} x {3} mm    {4}",
                pictureWidth, pictureHeight, page.pageWidth, page.pageHeight, page.paging ? "分页" : "单页");
            TextRenderer.DrawText(e.Graphics, text, Font, new Point(8, 8), Color.White);

            int top = 8 + Font.Height + 8;
            float scale = Math.Min((Width - 16) / page.pageWidth, (Height - top - 8) / page.pageHeight);
            if (scale <= 0)
            {
                return;
            }
            RectangleF sheet = new RectangleF((Width - page.pageWidth * scale) / 2, top, page.pageWidth * scale, page.pageHeight * scale);
            e.Graphics.FillRectangle(Brushes.White, sheet);
            if (pictureWidth <= 0 || pictureHeight <= 0)
            {
                return;
            }
            // Paging fits the picture to the page width and lets it run over the page bottom;
            // otherwise the whole picture is fitted on the page.
            float fit = page.paging
                ? sheet.Width / pictureWidth
                : Math.Min(sheet.Width / pictureWidth, sheet.Height / pictureHeight);
            RectangleF picture = new RectangleF(sheet.X, sheet.Y, pictureWidth * fit, Math.Min(pictureHeight * fit, sheet.Height));
            e.Graphics.FillRectangle(Brushes.LightSteelBlue, picture);
            e.Graphics.DrawRectangle(Pens.SteelBlue, picture.X, picture.Y, picture.Width, picture.Height);
        }
    }
}

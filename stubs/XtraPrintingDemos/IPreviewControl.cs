// Stand-in for the DevExpress tutorials' IPreviewControl interface, written on System.Windows.Forms.
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.Tutorials.Controls
{
    public interface IPreviewControl
    {
        void Activate(RibbonControl printRibbonController);
    }
}
